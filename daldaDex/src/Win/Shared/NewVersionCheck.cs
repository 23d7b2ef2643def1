/*
 * New version check "routine"
 * 
 *  This query is done in a thread.  Normally when an exception occurs in a thread, it just crashes.
 *  In this case we do not need to crash, so we use a delegate to call ReportNewVersion back in the UI thread.
 *
 *  This will check for the existence of a file which will contain the most recent version number.
 *  This routine checks that file, and then asks for the webbrowser to open the download path.
 *  
 */

using daldaDex.Resources;
using daldaDex.Shared;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace daldaDex.Win.Shared
{
    /// <summary>
    /// Compares the assembly version with a version string fetched from CheckLocation +
    /// CheckFileName. A forced check reports every outcome in a dialog, while an unforced one
    /// reports errors only to the log.
    /// </summary>
    internal static class NewVersionCheck
    {
        /* Update message 1 */
        const String kCheckVersionSameVersion = "The latest version is installed.";
        /* Update message 2 */
        const String kCheckVersionNewAvailable1 = "A new version is available!";
        /* Update message 3 */
        const String kCheckVersionNewAvailable2 = "Your current version is {0}\r\nThe latest version available is {1}";
        /* Update message 4 */
        const String kCheckVersionNewAvailable3 = "Would you like to visit the website to download the new version?";
        /* Update message 5 */
        const String kCheckVersionError = "Unable to check for new version at this time.\r\n{0}";

        private static Version ourVersion;
        private static Version webVersion;

        public static string CheckLocation { private get; set; }
        public static string DownloadLocation { private get; set; }
        public static string CheckFileName { private get; set; }
        public static ISynchronizeInvoke SyncObject { private get; set; }

        private delegate void ReportNewVersionDelegate(Boolean forceCheck);
        /// <summary>
        /// Reads ourVersion and webVersion, so it must run only after CheckForNewVersion has set
        /// both.
        /// </summary>
        private static void ReportNewVersion(Boolean forceCheck)
        {
            String updateString;
            updateString = String.Format(kCheckVersionNewAvailable2, ourVersion, webVersion);
            updateString = String.Format("{0}\r\n{1}\r\n{2}", kCheckVersionNewAvailable1, updateString, kCheckVersionNewAvailable3);
            if (ZaldaTix.DisplayConfirm(updateString))
            {
                try
                {
                    Process.Start(DownloadLocation);
                }
                catch (Exception ex)
                {
                    // A browser failure is shown only for a forced check, but it is always logged.
                    if (forceCheck)
                    {
                        ZaldaTix.DisplayError(String.Format(Strings.kNoWebBrowserAvailable, ex.Message));
                    }
                    LogHelper.SendError("New version check failed: {0}", ex.Message);
                }
            }
        }

        public static void CheckForNewVersion(Boolean forceCheck)
        {
            if (!forceCheck)
            {
                /* Check to see if we have previously checked within the last day */
                if (DateTime.Now < Global.LastNewVersionCheck.AddDays(1.0))
                {
                    return;
                }
            }
            /* Use the wait cursor */
            Cursor.Current = Cursors.WaitCursor;
            ReportNewVersionDelegate reportNewVersion = new ReportNewVersionDelegate(ReportNewVersion);
            String webData = "";
            LogHelper.SendMsg("New version check started...");
            try
            {
                // The two strings are joined directly, so CheckLocation must end with "/" for the
                // file name to form its own path segment.
                String versionFile = Path.Combine(new String[] { CheckLocation + CheckFileName });
                WebRequest webRequest;
                webRequest = WebRequest.Create(versionFile);
                WebResponse webResponse = webRequest.GetResponse();
                Stream webStream = webResponse.GetResponseStream();
                if (webStream != null)
                {
                    webData = (new StreamReader(webStream, Encoding.UTF8)).ReadToEnd();
                    if (webData.Length < 7)
                    {
                        throw new Exception("Bad response data");
                    }
                    webVersion = new Version(webData);
                }
            }
            catch (Exception ex)
            {
                webData = "";
                LogHelper.SendError("New version check failed: {0}", ex.Message);
                if (forceCheck)
                {
                    ZaldaTix.DisplayError(String.Format(kCheckVersionError, ex.Message));
                }
            }
            // False after any exception, since webData is then empty or too short.
            if (webData.Length >= 7)
            {
                ourVersion = Assembly.GetExecutingAssembly().GetName().Version;
                webVersion = new Version(webData);
                if (ourVersion < webVersion)
                {
                    LogHelper.SendFmtMsg("New version check succeeded: new version is available");
                    // A background call runs on a worker thread, so the dialog is invoked on
                    // SyncObject's thread. SyncObject must be set before a newer version can be
                    // reported.
                    if (SyncObject.InvokeRequired)
                    {
                        SyncObject.Invoke(reportNewVersion, new object[] { forceCheck });
                    }
                    else
                    {
                        ReportNewVersion(forceCheck);
                    }
                }
                else
                {
                    LogHelper.SendFmtMsg("New version check succeeded (new={0}): user has latest version", webVersion);
                    if (forceCheck)
                    {
                        ZaldaTix.DisplayMessage(kCheckVersionSameVersion);
                    }
                }
                // Recorded only after a version was read and compared.
                Global.LastNewVersionCheck = DateTime.Now;
            }
            Cursor.Current = Cursors.Default;
        }

        public static void CheckForNewVersionInBackground()
        {
            // The thread is not marked IsBackground, so the process stays alive until the check
            // finishes.
            Thread t = new Thread(
                    new ParameterizedThreadStart((obj) =>
                    {
                        /* Check for new version in background */
                        CheckForNewVersion(false);
                    }
                )
            );
            t.Start(null);
        }
    }
}
