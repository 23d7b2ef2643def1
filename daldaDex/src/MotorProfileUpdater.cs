/*
 * Uploads motor profile files from a local Firmware folder to DorvaNia over FTP, or deletes the
 * profiles there, and reports through SuccessHandler or ErrorHandler. Start builds the send list.
 * It then either uploads a single file directly or first asks DorvaNia to delete both profile
 * sets, waiting for two replies under a timeout. After the delete, DeleteMode goes straight to a
 * profile refresh. Otherwise an FTP chain runs: connect, make and change into a folder, then put
 * files one at a time with a short delay. All state is static, and SyncObject brings the callbacks
 * and timer events onto one thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Timer = System.Timers.Timer;

namespace daldaDex
{
    internal static class MotorProfileUpdater
    {
        /// <summary>
        /// Both handlers are called without a null check at the end of each run, so they must be
        /// set before Start.
        /// </summary>
        public static Action<string> SuccessHandler;
        public static Action<string> ErrorHandler;
        /// <summary>
        /// Must be set before Start: FTP callbacks are marshalled through it and both timers raise
        /// Elapsed on it.
        /// </summary>
        public static ISynchronizeInvoke SyncObject;

        public static bool DeleteMode { get; set; }
        public static bool UploadAllFiles { get; set; }
        /// <summary>
        /// Taken as a path as given, and used only when UploadAllFiles is false.
        /// </summary>
        public static string SingleFileName { private get; set; }

        private static void HandleSuccess()
        {
            Stop();
            LogHelper.SendFmtMsg(DeleteMode ? "Delete motor profiles successful" : "Upload motor profiles successful");
            string message;
            if (UploadAllFiles)
                message = DeleteMode ? "The motor profile files were successfully deleted!" : "The motor profile files were successfully uploaded!";
            else
                message = "The motor profile file was successfully uploaded!\nMake sure DorvaNia is reset after all profile files have been uploaded.";
            SuccessHandler(message);
        }

        private static void HandleError(string errorMsg)
        {
            Stop();

            string message;
            if (DeleteMode)
            {
                message = "The motor profile files were NOT successfully deleted!";
                LogHelper.SendError("Delete motor profiles: {0}", errorMsg);
            }
            else
            {
                message = "The motor profile files were NOT successfully uploaded!";
                LogHelper.SendError("Upload motor profiles: {0}", errorMsg);
            }

            ErrorHandler(message + "\n" + errorMsg);
        }

        #region Upload or Delete Motor Profiles

        /// <summary>
        /// Profile files are looked up in a Firmware folder beside the running assembly.
        /// </summary>
        static readonly string firmwareFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Firmware";

        /// <summary>
        /// Index 0 is the M32 folder and index 1 the FAULHABER folder; folderIndex picks between
        /// them.
        /// </summary>
        static readonly List<string> folderList = new List<string> { "/SETUPDATA/MP32", "/SETUPDATA/FAULHABER" };

        #region File List

        /// <summary>
        /// Names alternate M32 and FAULHABER. The upload steps through sendList two entries per
        /// folder, so this pairing has to hold.
        /// </summary>
        static readonly List<string> kFileList = new List<string>
                      {
                          "PIM2401M32PEN512POS_v2.sw",
                          "PIM2401FAULHABEREN512POS_v2.sw",
                          "IPOS3606M32PEN512POS_v2.sw",
                          "IPOS3606FAULHABEREN512POS_v2.sw",
                          "PIM2401M32PEN512POS_v3.sw",
                          "PIM2401FAULHABEREN512POS_v3.sw",
                          "IPOS3606M32PEN512POS_v3.sw",
                          "IPOS3606FAULHABEREN512POS_v3.sw"
                      };
        #endregion

        /// <summary>
        /// Rebuilt by each Start; entries are full paths.
        /// </summary>
        static readonly List<string> sendList = new List<string>();

        /// <summary>
        /// sendIndex is the sendList entry to upload next, and folderIndex is the folderList entry
        /// it goes into.
        /// </summary>
        static int sendIndex;
        static int folderIndex;
        static DorvaNiaFTPClient ftpClient;
        static int deleteFilesCount;

        /// <summary>
        /// networkTimer is shared by the delete and refresh phases, each adding and removing its
        /// own Elapsed handler. nextFileTimer delays each upload.
        /// </summary>
        static readonly Timer networkTimer = new Timer();
        static readonly Timer nextFileTimer = new Timer();

        static void BuildSendList()
        {
            sendList.Clear();
            if ((!UploadAllFiles) && (!string.IsNullOrEmpty(SingleFileName)))
            {
                sendList.Add(SingleFileName);
            }
            else
            {
                foreach (string filename in kFileList)
                {
                    // ChangeExtension leaves these names unchanged, since they already end in .sw.
                    string binaryFile = Path.Combine(firmwareFolder, Path.ChangeExtension(filename, ".sw"));
                    if (File.Exists(binaryFile))
                    {
                        // The test runs on the full path; v2 files are sent only when the
                        // developer option is on.
                        if (binaryFile.Contains("_v3") || Global.DeveloperHelper.UploadV2ProfileFiles)
                            sendList.Add(binaryFile);
                    }
                }
            }
        }

        const int kRefreshMotorProfilesWaitTime = 150;
        const int kDeleteMotorProfilesWaitTime = 20;

        public static void Start()
        {
            if (!DeleteMode)
            {
                // Outside DeleteMode only, matching Stop, which restores the same flags.
                Brain.PerformingFTPUpdate = true;
                Network.IgnoreKeepAliveExpired = true;
            }
            BuildSendList();
            // Nothing to upload: stop before the device's profiles are deleted.
            if (sendList.Count == 0 && !DeleteMode)
            {
                HandleError("No motor profile files were found.");
                return;
            }
            // Exactly one entry goes straight to FTP with no delete step, even with UploadAllFiles
            // when only one file was found. Any other count, including zero in DeleteMode, deletes
            // the device's profiles first.
            if (sendList.Count == 1)
                StartFTPUpdate();
            else
                SendDeleteMotorProfiles();
        }

        static void Stop()
        {
            // Only a non-delete run set these flags and opens an FTP client.
            if (!DeleteMode)
            {
                Brain.PerformingFTPUpdate = false;
                Network.IgnoreKeepAliveExpired = false;
                if (ftpClient != null) ftpClient.Close();
            }
        }

        #region Networking

        static void StartFTPUpdate()
        {
            sendIndex = 0;
            // A single file goes to the FAULHABER folder when its path contains FAULHABER;
            // otherwise the upload starts at entry 0 in the M32 folder.
            folderIndex = sendList.Count == 1 && sendList[0].Contains("FAULHABER") ? 1 : 0;
            ftpClient = new DorvaNiaFTPClient(Network.LocalIpAddress)
                        {
                            OnConnect = FTPClientConnected,
                            OnMakeDirectoryCompleted = FTPClientDirectoryMakeCompleted,
                            OnMakeDirectoryFailed = FTPClientDirectoryMakeFailed,
                            OnChangeDirectoryCompleted = FTPClientDirectoryChangeCompleted,
                            OnChangeDirectoryFailed = FTPClientDirectoryChangeFailed,
                            OnPutFileCompleted = FTPClientPutFileCompleted,
                            OnPutFileFailed = FTPClientPutFileFailed,
                            OnException = FTPClientException,
                            OnFTPError = FTPClientError
                        };
            // The one-shot Elapsed handler is attached only on the first run, so repeated Starts
            // don't add it twice. It reads ftpClient and sendIndex when it fires, so it uses the
            // current run's values.
            if (nextFileTimer.SynchronizingObject == null)
            {
                nextFileTimer.SynchronizingObject = SyncObject;
                // Each upload waits 2500 ms, 2.5 seconds, after the step before it.
                nextFileTimer.Interval = 2500;
                nextFileTimer.Elapsed += (sender, args) =>
                                         {
                                             nextFileTimer.Stop();
                                             ftpClient.PutFile(sendList[sendIndex]);
                                         };
            }
            ftpClient.Connect(Network.RemoteIpAddress);
        }

        static void FTPClientConnected(DorvaNiaFTPClient client)
        {
            if (SyncObject.InvokeRequired)
            {
                SyncObject.Invoke(new FTPDelegate(FTPClientConnected), new object[] { client });
                return;
            }
            ftpClient.MakeDirectory(folderList[folderIndex]);
        }

        static void FTPClientDirectoryMakeCompleted(DorvaNiaFTPClient client, string directory)
        {
            if (SyncObject.InvokeRequired)
            {
                SyncObject.Invoke(new FTPDirectoryDelegate(FTPClientDirectoryMakeCompleted), new object[] { client, directory });
                return;
            }
            ftpClient.ChangeDirectory(folderList[folderIndex]);
        }

        static void FTPClientDirectoryMakeFailed(DorvaNiaFTPClient client, string directory)
        {
            if (SyncObject.InvokeRequired)
            {
                SyncObject.Invoke(new FTPDirectoryDelegate(FTPClientDirectoryMakeFailed), new object[] { client, directory });
                return;
            }
            // A failed make-directory is handled like success, so a folder that already exists
            // does not stop the upload; only a failed change-directory ends the run.
            ftpClient.ChangeDirectory(folderList[folderIndex]);
        }

        static void FTPClientDirectoryChangeCompleted(DorvaNiaFTPClient client, string directory)
        {
            if (SyncObject.InvokeRequired)
            {
                SyncObject.Invoke(new FTPDirectoryDelegate(FTPClientDirectoryChangeCompleted), new object[] { client, directory });
                return;
            }
            nextFileTimer.Start();
        }

        static void FTPClientDirectoryChangeFailed(DorvaNiaFTPClient client, string directory)
        {
            if (SyncObject.InvokeRequired)
            {
                SyncObject.Invoke(new FTPDirectoryDelegate(FTPClientDirectoryChangeFailed), new object[] { client, directory });
                return;
            }
            HandleError("Cannot change directory to: " + directory);
        }

        static void FTPClientPutFileCompleted(DorvaNiaFTPClient client, string directory)
        {
            if (SyncObject.InvokeRequired)
            {
                SyncObject.Invoke(new FTPDirectoryDelegate(FTPClientPutFileCompleted), new object[] { client, directory });
                return;
            }
            // With four files (M32, FAULHABER, M32, FAULHABER), entries 0 and 2 go to the M32
            // folder. Then folderIndex becomes 1 and entries 1 and 3 go to the FAULHABER folder.
            // After entry 3 neither of the first two branches applies.
            if (sendIndex < (sendList.Count - 2))
            {
                sendIndex += 2;
                nextFileTimer.Start();
            }
            else if ((folderIndex < (folderList.Count - 1)) && (sendList.Count > 1))
            {
                // The second folder starts at entry 1, the first FAULHABER name, and gets its own
                // make and change directory step before its uploads.
                folderIndex++;
                sendIndex = 1;
                ftpClient.MakeDirectory(folderList[folderIndex]);
            }
            else if (UploadAllFiles)
            {
                // Refresh motor profiles on DorvaNia
                ftpClient.Close();
                SendRefreshMotorProfiles();
            }
            else
            {
                // No refresh is requested here; the success text instead asks the user to reset
                // DorvaNia.
                HandleSuccess();
            }
        }

        static void FTPClientPutFileFailed(DorvaNiaFTPClient client, string filename, string response)
        {
            if (SyncObject.InvokeRequired)
            {
                SyncObject.Invoke(new FTPFileFailedDelegate(FTPClientPutFileFailed), new object[] { client, filename, response });
                return;
            }
            HandleError(string.Format("Unable to upload: {0}\n{1}", filename, response));
        }

        static void FTPClientException(DorvaNiaFTPClient client, Exception ex)
        {
            if (SyncObject.InvokeRequired)
            {
                SyncObject.Invoke(new FTPExceptionDelegate(FTPClientException), new object[] { client, ex });
                return;
            }
            HandleError(ex.Message);
        }

        static void FTPClientError(DorvaNiaFTPClient client, string errorMsg)
        {
            if (SyncObject.InvokeRequired)
            {
                SyncObject.Invoke(new FTPErrorDelegate(FTPClientError), new object[] { client, errorMsg });
                return;
            }
            // Any other code ends the run through HandleError.
            if (!errorMsg.StartsWith("426")) // 426 Connection closed; transfer aborted.
                HandleError(errorMsg);
        }

        #endregion

        #region Profile Delete and Refresh

        static void SendDeleteMotorProfiles()
        {
            // Counts replies to the two delete requests below. The timer, 20 * 1000 ms, ends the
            // run if both have not arrived in 20 seconds.
            deleteFilesCount = 0;
            networkTimer.SynchronizingObject = SyncObject;
            networkTimer.Interval = kDeleteMotorProfilesWaitTime * 1000;
            networkTimer.Elapsed += DeleteMotorProfilesTimerTick;
            Network.DeleteBrainFilesHandler = DeleteBrainFilesHandler;
            Network.SendDeleteBrainFiles(KCBrainFileType.MP32Profiles, 0);
            Network.SendDeleteBrainFiles(KCBrainFileType.FaulhaberProfiles, 0);
            networkTimer.Start();
        }

        static void DeleteBrainFilesHandler(byte statusCode)
        {
            // The second reply moves on without looking at the status code: to a refresh in
            // DeleteMode, otherwise to the FTP upload.
            deleteFilesCount++;
            if (deleteFilesCount == 2)
            {
                networkTimer.Stop();
                // Detaching this handler leaves networkTimer free for the refresh phase, which
                // attaches its own.
                networkTimer.Elapsed -= DeleteMotorProfilesTimerTick;
                Network.DeleteBrainFilesHandler = null;
                if (DeleteMode)
                    SendRefreshMotorProfiles();
                else
                    StartFTPUpdate();
            }
        }

        static void DeleteMotorProfilesTimerTick(object sender, System.Timers.ElapsedEventArgs e)
        {
            networkTimer.Stop();
            networkTimer.Elapsed -= DeleteMotorProfilesTimerTick;
            Network.DeleteBrainFilesHandler = null;
            HandleError("Timed out removing existing profile files.");
        }

        static void SendRefreshMotorProfiles()
        {
            networkTimer.SynchronizingObject = SyncObject;
            // 150 * 1000 ms gives DorvaNia 150 seconds to report the refresh.
            networkTimer.Interval = kRefreshMotorProfilesWaitTime * 1000;
            networkTimer.Elapsed += MotorProfileRefreshTimerTick;
            Network.MotorProfilesRefreshedHandler = MotorProfilesRefreshedHandler;
            Network.SendRefreshMotorProfiles();
            networkTimer.Start();
        }

        static void MotorProfilesRefreshedHandler(byte statusCode)
        {
            networkTimer.Stop();
            networkTimer.Elapsed -= MotorProfileRefreshTimerTick;
            Network.MotorProfilesRefreshedHandler = null;
            // Zero means success; any other code goes into the error message.
            if (statusCode == 0)
                HandleSuccess();
            else
                HandleError(string.Format("Motor profile refresh failed (error={0}).", statusCode));
        }

        static void MotorProfileRefreshTimerTick(object sender, System.Timers.ElapsedEventArgs e)
        {
            networkTimer.Stop();
            networkTimer.Elapsed -= MotorProfileRefreshTimerTick;
            // Clearing the handler before reporting drops a refresh reply that arrives after the
            // timeout.
            Network.MotorProfilesRefreshedHandler = null;
            HandleError("Timed out waiting for motor profiles to refresh.");
        }
        #endregion

        #endregion
    }
}
