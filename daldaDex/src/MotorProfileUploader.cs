/*
 * StartProfileTasks builds the send list. A lone file is uploaded at once; otherwise both profile
 * types are first deleted through Network, and the upload waits for two delete notes. Uploads go
 * either one file at a time through the base StartFileUpload, advancing in FileUploadReceived, or
 * over FTP, where each connect, make-directory, change-directory and put-file completion starts
 * the next step. Apart from FTP uploads without UploadAllFiles, which finish with HandleSuccess,
 * the chain ends with a refresh request, and its reply or timeout becomes HandleSuccess or
 * HandleError. networkTimer is shared by the delete and refresh waits, so each wait attaches its
 * own Elapsed handler and detaches it when it ends.
 */
using daldaDex.Shared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Timers;

namespace daldaDex
{
    /// <summary>
    /// Deletes, uploads and refreshes motor profile files on DorvaNia. Each phase is started from
    /// the completion callback of the one before it.
    /// </summary>
    class MotorProfileUploader : FileUploader
    {
        /// <summary>
        /// Entries alternate M32P and FAULHABER names. The FTP path sends even sendList indices to
        /// the MP32 folder and odd ones to FAULHABER, so it depends on this alternation still
        /// holding after filtering.
        /// </summary>
        private readonly List<string> fileList = new List<string> {
            "PIM2401M32PEN512POS_v2.sw",
            "PIM2401FAULHABEREN512POS_v2.sw",
            "PIM2401M32PEN512POS_v3.sw",
            "PIM2401FAULHABEREN512POS_v3.sw",
            "IPOS3606M32PEN512POS_v4.sw",
            "IPOS3606FAULHABEREN512POS_v4.sw",
            "IPOS3606M32PEN512POS_v5.sw",
            "IPOS3606FAULHABEREN512POS_v5.sw"
        };

        /// <summary>
        /// Rebuilt by BuildSendList on each StartProfileTasks call; sendIndex points into it.
        /// </summary>
        private readonly List<string> sendList = new List<string>();
        private readonly Timer networkTimer = new Timer();

        public bool DeleteMode { get; set; }
        public bool UploadAllFiles { get; set; }
        public string SingleFileName { private get; set; }

        /// <summary>
        /// Index of the file being sent: it steps by one on the direct path and by two on the FTP
        /// path.
        /// </summary>
        private int sendIndex;
        private int deleteFilesCount;

        public const string kMotorProfilesUploadWaiting = "Please wait while new motor profile files are uploaded to DorvaNia...";
        public const string kMotorProfilesUploadWaiting2 = "(This may take several minutes)";
        public const string kMotorProfilesDeleteWaiting = "Please wait while existing motor profile files are deleted from DorvaNia...";

        const string kMotorProfilesUploadSuccess = "The motor profile files were successfully uploaded.";
        const string kMotorProfilesUploadSuccess2 = "Make sure DorvaNia is reset after all profile files have been uploaded.";
        const string kMotorProfilesDeleteSuccess = "The motor profile files were successfully deleted.";
        const string kMotorProfilesUploadFailure = "The motor profile files were NOT successfully uploaded.";
        const string kMotorProfilesDeleteFailure = "The motor profile files were NOT successfully deleted.";
        const string kMotorProfileRefreshFailure = "Motor profile refresh failed (error={0}).";
        const string kMotorProfileRefreshTimeout = "Timed out waiting for motor profiles to refresh.";
        /// <summary>
        /// Values are in seconds and are multiplied by 1000 for the timer interval: 150 s for
        /// refresh and 20 s for delete.
        /// </summary>
        const int kRefreshProfilesWaitTime = 150;
        const int kDeleteProfilesWaitTime = 20;

        /// <summary>
        /// Indexed by folderIndex; index 0 takes the even sendList entries and index 1 the odd
        /// ones.
        /// </summary>
        private readonly List<string> folderList = new List<string>() { "/SETUPDATA/MP32", "/SETUPDATA/FAULHABER" };
        private int folderIndex;


        public override void InitUploader()
        {
            LogHelper.SendMsg("ProfileUpload: opening...");
            base.InitUploader();
        }

        public override void CloseUploader()
        {
            base.CloseUploader();
            LogHelper.SendMsg("ProfileUpload: closed");
        }
        protected override void HandleSuccess(string successMsg = "")
        {
            base.HandleSuccess(successMsg);
            string success = DeleteMode ? kMotorProfilesDeleteSuccess : kMotorProfilesUploadSuccess;
            // The reset reminder is only shown after an upload, so delete mode passes an empty
            // second line.
            string success2 = DeleteMode ? "" : kMotorProfilesUploadSuccess2;
            LogHelper.SendFmtMsg($"ProfileUpload: {success}");
            OnFileUploaderSuccess(success, success2);
        }

        protected override void HandleError(string errorMsg)
        {
            base.HandleError(errorMsg);
            string failure = DeleteMode ? kMotorProfilesDeleteFailure : kMotorProfilesUploadFailure;
            LogHelper.SendError($"ProfileUpload: {failure}-{errorMsg}");
            OnFileUploaderError(failure, errorMsg);
        }

        private void StartProfileUpload()
        {
            LogHelper.SendMsg("ProfileUpload: motor profile upload starting...");
            sendIndex = 0;
            if (UseFTP)
            {
                // A lone FAULHABER file goes straight to the second folder; every other case
                // starts in MP32 at index 0.
                folderIndex = sendList.Count == 1 && sendList[0].Contains("FAULHABER") ? 1 : 0;
                StartFTPUpload();
            }
            else
            {
                // -1 means no error yet; once the code is 0 or more, UploadNextProfileFile sends
                // nothing further.
                uploadErrorCode = -1;
                UploadNextProfileFile();
            }
        }

        public void StartProfileTasks()
        {
            BuildSendList();
            // Nothing to upload: stop before the device's profiles are deleted.
            if (sendList.Count == 0 && !DeleteMode)
            {
                HandleError("No motor profile files were found.");
                return;
            }
            // A single file is uploaded without the delete phase, so the other profiles stay on
            // the device. An empty list (possible only in DeleteMode) and lists of two or more
            // deletes first.
            if (sendList.Count == 1)
            {
                StartProfileUpload();
            }
            else
            {
                SendDeleteMotorProfiles();
            }
        }

        private void UploadNextProfileFile()
        {
            if (uploadErrorCode >= 0)
            {
                return;
            }
            string fileName = sendList[sendIndex];
            StartFileUpload(fileName);
        }

        protected override void FileUploadReceived()
        {
            base.FileUploadReceived();
            // After the last file is acknowledged, the device is asked to refresh its profiles.
            if (sendIndex == sendList.Count - 1)
            {
                SendRefreshMotorProfiles();
            }
            else
            {
                sendIndex++;
                UploadNextProfileFile();
            }
        }

        private void FTPNextProfileFile()
        {
            string fileName = sendList[sendIndex];
            // Each put is started 2.5 seconds later through Global.Perform rather than straight
            // away.
            Global.Perform(TimeSpan.FromSeconds(2.5), b =>
            {
                ftpClient.PutFile(fileName);
            });
        }

        #region FTP Code

        protected override void FTPClientConnected(DorvaNiaFTPClient client)
        {
            base.FTPClientConnected(client);
            // Each folder visit starts by making the directory; its completion then changes into
            // it.
            ftpClient.MakeDirectory(folderList[folderIndex]);
        }

        protected override void FTPClientMakeDirectoryCompleted(DorvaNiaFTPClient client, string directory)
        {
            base.FTPClientMakeDirectoryCompleted(client, directory);
            ftpClient.ChangeDirectory(folderList[folderIndex]);
        }

        protected override void FTPClientChangeDirectoryCompleted(DorvaNiaFTPClient client, string directory)
        {
            base.FTPClientChangeDirectoryCompleted(client, directory);
            FTPNextProfileFile();
        }

        protected override void FTPClientPutFileCompleted(DorvaNiaFTPClient client, string directory)
        {
            
            base.FTPClientPutFileCompleted(client, directory);
            // An uploader that has failed or stopped (state back to None) must not start another transfer.
            if (UploaderState == FileUploaderState.None)
            {
                return;
            }
            // With four files: indices 0 and 2 go to MP32, then folderIndex becomes 1 and
            // sendIndex 1, then 3 is sent. At that point 3 < 2 fails and no folder is left, so the
            // upload finishes.
            if (sendIndex < sendList.Count - 2)
            {
                sendIndex += 2;
                FTPNextProfileFile();
            }
            else if (sendList.Count > 1 && folderIndex < folderList.Count - 1)
            {
                folderIndex++;
                // Odd indices hold the FAULHABER names for the second folder.
                sendIndex = 1;
                ftpClient.MakeDirectory(folderList[folderIndex]);
            }
            else if (UploadAllFiles)
            {
                // The FTP session is closed before the refresh is requested over Network.
                ftpClient.Close();
                SendRefreshMotorProfiles();
            }
            else
            {
                HandleSuccess();
            }
        }
        #endregion
        private void SendDeleteMotorProfiles()
        {
            deleteFilesCount = 0;
            // The SynchronizingObject makes Elapsed fire through SyncObject instead of on a
            // thread-pool thread.
            networkTimer.SynchronizingObject = SyncObject;
            networkTimer.Interval = kDeleteProfilesWaitTime * 1000;
            networkTimer.Elapsed += DeleteProfilesTimerTick;
            Network.BrainFilesDeletedNoteHandler = ProfilesDeletedReceived;
            // Two requests are sent, so two delete notes are expected before the next phase.
            Network.SendDeleteBrainFiles(BrainFileType.M32P);
            Network.SendDeleteBrainFiles(BrainFileType.Faulhaber);
            networkTimer.Start();
        }

        private void ProfilesDeletedReceived(byte statusCode)
        {
            deleteFilesCount++;
            // Each note counts whatever its status code; the second one ends the wait.
            if (deleteFilesCount == 2)
            {
                networkTimer.Stop();
                // Detaching the handler lets the refresh phase reuse networkTimer without this
                // tick firing.
                networkTimer.Elapsed -= DeleteProfilesTimerTick;
                Network.BrainFilesDeletedNoteHandler = null;
                // Delete mode skips the upload and goes straight to the refresh.
                if (DeleteMode)
                {
                    SendRefreshMotorProfiles();
                }
                else
                {
                    StartProfileUpload();
                }
            }
        }

        private void DeleteProfilesTimerTick(object sender, ElapsedEventArgs e)
        {
            // On timeout, the note handler is cleared so that a late delete note starts nothing.
            networkTimer.Stop();
            networkTimer.Elapsed -= DeleteProfilesTimerTick;
            Network.BrainFilesDeletedNoteHandler = null;
            HandleError("Timed out deleting existing profile files.");
        }

        private void SendRefreshMotorProfiles()
        {
            networkTimer.SynchronizingObject = SyncObject;
            // This overwrites the interval left by the delete phase, because both phases share the
            // timer.
            networkTimer.Interval = kRefreshProfilesWaitTime * 1000;
            networkTimer.Elapsed += RefreshProfilesTimerTick;
            Network.MotorProfilesRefreshedNoteHandler = ProfilesRefreshedReceived;
            Network.SendRefreshMotorProfiles();
            networkTimer.Start();
        }

        private void ProfilesRefreshedReceived(byte statusCode)
        {
            networkTimer.Stop();
            networkTimer.Elapsed -= RefreshProfilesTimerTick;
            Network.MotorProfilesRefreshedNoteHandler = null;
            // A status of 0 means success; any other value is put into the message, so a 3 gives
            // "Motor profile refresh failed (error=3)."
            if (statusCode == 0)
            {
                HandleSuccess();
            }
            else
            {
                HandleError(string.Format(kMotorProfileRefreshFailure, statusCode));
            }
        }

        private void RefreshProfilesTimerTick(object sender, ElapsedEventArgs e)
        {
            networkTimer.Stop();
            networkTimer.Elapsed -= RefreshProfilesTimerTick;
            Network.MotorProfilesRefreshedNoteHandler = null;
            HandleError(kMotorProfileRefreshTimeout);
        }


        private void BuildSendList()
        {
            sendList.Clear();
            if (!UploadAllFiles && !string.IsNullOrEmpty(SingleFileName))
            {
                // A single name is used as given: it is not joined to the firmware folder or
                // checked for its version.
                sendList.Add(SingleFileName);
            }
            else
            {
                foreach (string source in fileList)
                {
                    if (source == null) continue;
                    // Each name is looked up in Platform.FirmwareFolder with its extension set to
                    // .sw; files that are not there are skipped.
                    string fileName = Path.Combine(Platform.FirmwareFolder, Path.ChangeExtension(source, ".sw"));
                    if (File.Exists(fileName))
                    {
                        // "PIM2401M32PEN512POS_v2.sw" gives version 3 and previous version 2, so
                        // it is added only when UploadPrevProfileFiles is set; the _v3 copy is
                        // always added.
                        int version = source.StartsWith("PIM") ? 3 : 5;
                        int prevVersion = version - 1;
                        if (fileName.Contains($"_v{version}") || (DeveloperHelper.Instance.UploadPrevProfileFiles && fileName.Contains($"_v{prevVersion}")))
                        {
                            sendList.Add(fileName);
                        }
                    }
                }
            }
        }
    }
}
