/*
 * Reads the Windows version from the registry once, when the type is first used, and uses it to
 * decide whether to add a wireless profile through netsh. AddWirelessProfile checks the version
 * and the SSID, has CreateWirelessProfile write an ad hoc profile XML named after the SSID under
 * the app data path, then asks netsh to add that file. ConnectToDorvaNia asks netsh to connect by
 * SSID. Execute runs each command, logs its output, and reports success only for exit code zero
 * within 15 seconds.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Text;
using System.Xml;
using Microsoft.Win32;
using daldaDex.Shared;
using daldaDex.Resources;

namespace daldaDex
{
    static class Windows81Helper
    {
        /// <summary>
        /// These empty defaults remain when the registry key cannot be opened, so the version
        /// checks then return false.
        /// </summary>
        static readonly string currentVersion = "";
        static readonly string productName = "";

        static Windows81Helper()
        {
            var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");

            if (key != null)
            {
                currentVersion = (string)key.GetValue("CurrentVersion");
                productName = (string)key.GetValue("ProductName");
            }
        }

        public static bool IsAdministrator()
        {
            return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }

        static bool IsWindows80()
        {
            return currentVersion.Equals("6.2");
        }

        public static bool IsWindows81()
        {
            // Both this and IsWindows10 require "6.3", so only the product name prefix tells them
            // apart.
            return currentVersion.Equals("6.3") && !productName.StartsWith("Windows 10");
        }

        static bool IsWindows10()
        {
            return currentVersion.Equals("6.3") && productName.StartsWith("Windows 10");
        }

        public static bool IsWindows8OrGreater()
        {
            return IsWindows80() || IsWindows81OrGreater();
        }

        public static bool IsWindows81OrGreater()
        {
            // Unlike IsWindows81, this accepts any "6.3" system, including one whose product name
            // starts with "Windows 10".
            return currentVersion.Equals("6.3");
        }

        public static string WindowsVersion()
        {
            // This returns the correct version even when compatibility mode reports an older one.
            // These registry keys are new in Windows 10.
            
            var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");

            if (key != null)
            {
                // A missing value defaults to 0, so a key without the major and minor numbers
                // yields a string like "0.0.<build>".
                var majVersion = Convert.ToString(key.GetValue("CurrentMajorVersionNumber", 0));
                var minVersion = Convert.ToString(key.GetValue("CurrentMinorVersionNumber", 0));
                var bldVersion = Convert.ToString(key.GetValue("CurrentBuildNumber", 0));

                return String.Format("{0}.{1}.{2}", majVersion, minVersion, bldVersion);
            }
            return "";
        }

        static string QuoteArgument(string value)
        {
            // Embedded quotes are removed rather than escaped, so ab"c becomes "abc", and null
            // becomes "".
            return "\"" + (value ?? "").Replace("\"", "") + "\"";
        }

        static bool Execute(string exeName, string parameters)
        {
            LogHelper.SendFmtMsg(String.Format("Executing {0} {1}", Path.GetFileName(exeName), parameters));

            var p = new Process
            {
                StartInfo =
                {
                    FileName = exeName,
                    Arguments = parameters,
                    ErrorDialog = true,
                    WindowStyle = ProcessWindowStyle.Minimized,
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                }
            };
            p.Start();
            // Reading all of the redirected output before waiting avoids a block when the output
            // pipe fills. ReadToEnd only returns once the process closes its output, so the 15
            // second limit applies after that point.
            var outString = p.StandardOutput.ReadToEnd();
            if (!p.WaitForExit(15000))
            {
                LogHelper.SendError(String.Format("{0} did not exit", Path.GetFileName(exeName)));
                // On timeout the process is left running and the call counts as failed.
                return false;
            }
            var fSuccess = (p.ExitCode == 0);
            var assemblyLabel = String.Format("{0} ({1})", Path.GetFileName(exeName), p.ExitCode);
            if (fSuccess)
            {
                LogHelper.Send(assemblyLabel, outString);
            }
            else
            {
                LogHelper.SendError(assemblyLabel, outString);
            }
            return fSuccess;
        }

        static void CreateWirelessProfile()
        {
            var document = new XmlDocument();
            document.AppendChild(document.CreateXmlDeclaration("1.0", null, null));
            var profile = document.AppendChild(document.CreateElement("WLANProfile"));
            profile.AppendAttribute("xmlns", "http://www.microsoft.com/networking/WLAN/profile/v1");
            profile.AppendString("name", WiFiSettings.SSID);

            var ssidConfig = profile.AppendNode("SSIDConfig");
            var ssid = ssidConfig.AppendNode("SSID");
            // It's possible that the textual representation of the ssid doesn't match the hex
            // representation exactly, but this seems to work for ASCII values.
            var hexssid = Encoding.ASCII.GetBytes(WiFiSettings.SSID);
            string hexOut = "";
            foreach (var c in hexssid)
            {
                // Each byte becomes two uppercase hex digits, so an SSID of "AB" gives "4142".
                hexOut += c.ToString("X2");
            }
            ssid.AppendString("hex", hexOut);
            ssid.AppendString("name", WiFiSettings.SSID);
            ssidConfig.AppendString("nonBroadcast", "false");

            // IBSS together with open authentication and no encryption below describes an ad hoc
            // network that has no key.
            profile.AppendString("connectionType", "IBSS");
            profile.AppendString("connectionMode", "manual");

            var authEncryption = profile.AppendNode("MSM").AppendNode("security").AppendNode("authEncryption");
            authEncryption.AppendString("authentication", "open");
            authEncryption.AppendString("encryption", "none");
            authEncryption.AppendString("useOneX", "false");

            // This path must match the one AddWirelessProfile builds, because netsh is given that
            // path.
            var filename = Path.ChangeExtension(Path.Combine(Platform.AppDataPath, WiFiSettings.SSID), "xml");
            document.Save(filename);
        }

        public static void AddWirelessProfile(bool silent)
        {
            if (!IsWindows81OrGreater())
                return;

            // A missing SSID can result in strange filenames which may cause unexpected behavior
            if (String.IsNullOrEmpty(WiFiSettings.SSID))
                return;

            var filename = Path.ChangeExtension(Path.Combine(Platform.AppDataPath, WiFiSettings.SSID), "xml");

            // An existing file counts as a profile that was added before. Silent calls stop here,
            // while other calls delete the netsh profile and create it again.
            if (File.Exists(filename))
            {
                if (silent)
                    return;

                Execute("netsh", String.Format("wlan delete profile {0}", QuoteArgument(WiFiSettings.SSID)));
            }

            CreateWirelessProfile();

            // The filename is quoted directly rather than through QuoteArgument, so its quotes are
            // not stripped.
            var result = Execute("netsh", String.Format("wlan add profile filename=\"{0}\"", filename));

            // In silent mode the outcome of the add is only logged by Execute.
            if (silent)
                return;

            if (result)
            {
                ZaldaTix.DisplayMessage("The wireless profile was successfully added.");
            }
            else
            {
                ZaldaTix.DisplayError("Unable to add the wireless profile.");
            }
        }

        public static void ConnectToDorvaNia()
        {
            // Success means only that netsh accepted the command, which is why the message says
            // the connection is being established.
            if (Execute("netsh", "wlan connect " + QuoteArgument(WiFiSettings.SSID)))
            {
                ZaldaTix.DisplayMessage("A wireless connection to DorvaNia is being established.");
            }
            else
            {
                ZaldaTix.DisplayError("Unable to make a wireless connection to DorvaNia.");
            }
        }

    }
}   
