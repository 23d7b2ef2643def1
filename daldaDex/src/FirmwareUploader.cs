/*
 * Turns a firmware file, zipped or not, into a device update on top of FileUploader's transfer.
 * StartFirmwareUpdate checks and unzips the file and hands it to the FTP or message path. On FTP,
 * the callbacks chain a directory change, the put, a wait for the put to be confirmed and the
 * flash write; the message path reaches the flash write or success through FileUploadReceived. Two
 * half-second WinForms timers turn elapsed time into progress and enforce time limits. Error paths
 * stop the timers before the base handler sets the state to None, which later callbacks check so
 * they do nothing after a failure.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using daldaDex.Annotations;

namespace daldaDex
{
    /// <summary>
    /// Firmware-specific upload. DorvaNia devices also get the firmware folder cleared, a flash
    /// write with a timeout and motor status forwarding; other devices finish once the file is
    /// received.
    /// </summary>
    class FirmwareUploader : FileUploader
    {
        /// <summary>
        /// Public texts for the owner's dialogs and status display; the private ones become the
        /// title or detail passed to the success and error callbacks or HandleError.
        /// </summary>
        public const string kFirmwareUpdateTitle = "Update Firmware";
        public const string kFirmwareUpdateCurrentVersion = "Current Firmware Version";
        public const string kFirmwareUpdateRequiredVersion = "Required Firmware Version";
        const string kFirmwareUpdateSuccess = "The firmware update was successful!";
        const string kFirmwareUpdateSuccess2 = "The new firmware is identical to the previous version.";
        const string kFirmwareUpdateFailure = "The firmware update was NOT successful!";
        const string kFirmwareUpdateFailure2 = "DorvaNia was unable to load the new firmware.";
        const string kFirmwareUpdateNoConfirm = "Confirmation was not received from DorvaNia.";
        const string kFirmwareUpdateNotCompleted = "Update aborted because the FTP transfer could not be completed.";

        public const string kFileUploadStateConnecting = "Connecting...";
        public const string kFileUploadStateSending = "Sending firmware...";
        public const string kFileUploadStateWaitingFTP = "Waiting for FTP transfer to finish...";
        public const string kFileUploadStateWriteFlash = "Writing to flash...";

        private const string kDorvaNiaFirmwareFolder = "VELBELIO/DORVANIA/FIRMWARE";

        /// <summary>
        /// Time spent waiting for the flash write, updated on each timer tick and when the result
        /// arrives.
        /// </summary>
        public TimeSpan WriteFlashElapsed { get; private set; }
        /// <summary>
        /// True only for DorvaNia while axes are online.
        /// </summary>
        public bool WaitingForMotors { get { return IsDorvaNia && AxisList.AxesOnline; } }
        public string RequiredFirmwareFileName
        {
            get
            {
                var version = Brain.RequiredFirmwareVersion;
                var device = IsDorvaNia ? "DorvaNia" : "SecondShooter+";
                return $"{device}_{version.Major}_{version.Minor}_{version.Build}_{version.Revision}.zip";
            }
        }

        string fileToSend;

        /// <summary>
        /// Limits in seconds; both timers tick every 500 ms and compare elapsed time against them.
        /// </summary>
        const int kFTPCompletionTimeout = 90;
        DateTime ftpCompletionStart;
        System.Windows.Forms.Timer ftpCompletionTimer;

        const int kWriteFlashTimeout = 210;
        DateTime writeFlashStart;
        System.Windows.Forms.Timer writeFlashTimer;
        
        NotificationCenterManager.NotificationDelegate motorStatusDelegate;
        public Action MotorStatusReceived;

        public override void InitUploader()
        {
            LogHelper.SendMsg($"FirmwareUpload: opening...");
            
            base.InitUploader();

            // Clear the firmware files on the device before transferring the firmware
            if (IsDorvaNia)
            {
                Network.SendDeleteBrainFiles(BrainFileType.Firmware, 0);

                motorStatusDelegate = NotificationCenterManager.Instance.AddObserver(notification =>
                {
                    MotorStatusReceived?.Invoke();
                }, "MotorStatusChanged");

                Network.WriteFlashCompletedHandler = WriteFlashCompletedReceived;
                // The flash timer exists for every DorvaNia upload, but the FTP completion timer
                // only when FTP is used, which is why some later code calls it through ?.
                writeFlashTimer = new System.Windows.Forms.Timer { Enabled = false, Interval = 500 };
                writeFlashTimer.Tick += WriteFlashTimerTick;

                if (UseFTP)
                {
                    ftpCompletionTimer = new System.Windows.Forms.Timer { Enabled = false, Interval = 500 } ;
                    ftpCompletionTimer.Tick += FtpCompletionTimerTick;
                }
            }
        }

        public override void CloseUploader()
        {
            base.CloseUploader();

            if (IsDorvaNia)
            {
                // Re-enables the keep-alive that WriteFirmwareToFlash turned off, and clears the
                // write-flash handler so a late reply is no longer routed here.
                Network.KeepAliveEnabled = true;
                writeFlashTimer.Stop();
                ftpCompletionTimer?.Stop();
                NotificationCenterManager.Instance.RemoveObserver(motorStatusDelegate, "MotorStatusChanged");
                Network.WriteFlashCompletedHandler = null;
            }

            LogHelper.SendMsg($"FirmwareUpload: closed");
        }

        protected override void HandleSuccess(string successMsg = "")
        {
            // The base sets the state to None first, so callbacks that check for None stop acting.
            base.HandleSuccess(successMsg);
            LogHelper.SendMsg($"FirmwareUpload: {kFirmwareUpdateSuccess}");
            OnFileUploaderSuccess?.Invoke(kFirmwareUpdateSuccess, successMsg);

            if (IsDorvaNia)
            {
                Brain.CheckForcedMotorProfileUpdateNeeded();
            }

            // FTP uploads end with a network restart, and message uploads with a device reset
            // command.
            if (UseFTP)
                Network.RestartNetwork();
            else
                Brain.SendResetDevice();
        }

        protected override void HandleError(string errorMsg)
        {
            // Stopping both timers keeps a later tick from calling HandleError a second time.
            if (IsDorvaNia)
            {
                writeFlashTimer?.Stop();
                ftpCompletionTimer?.Stop();
            }

            base.HandleError(errorMsg);
            LogHelper.SendError($"FirmwareUpload: {kFirmwareUpdateFailure}-{errorMsg}");
            OnFileUploaderError?.Invoke(kFirmwareUpdateFailure, errorMsg);
        }

        string UnzipFirmware(string fileName)
        {
            LogHelper.SendMsg($"FirmwareUpload: Extracting from {fileName}...");

            // The using covers the whole loop, so the archive is closed on either return. Entries
            // ending in txt are skipped, and only the first other entry is extracted, under its
            // bare file name in the temp folder. An archive with no such entry returns the zip
            // path itself.
            using (var zipFile = new ZipFile(fileName))

            foreach (ZipEntry unzippedFile in zipFile)
            {
                if (unzippedFile.Name.EndsWith("txt"))
                    continue;
                
                var tempFileName = Path.Combine(Path.GetTempPath(), Path.GetFileName(unzippedFile.Name));
                
                LogHelper.SendMsg($"FirmwareUpload: Extracting to {tempFileName}...");

                var buffer = zipFile.GetInputStream(unzippedFile);
                var file = File.Create(tempFileName);
                StreamUtils.Copy(buffer, file, new byte[4096]);
                file.Close();

                return tempFileName;
            }

            return fileName;
        }

        public void StartFirmwareUpdate(string aFileName)
        {
            if (aFileName == null || (! File.Exists(aFileName)))
            {
                HandleError("The requested file does not exist.");
                return;
            }

            // The comparison is case-sensitive, so only a lower-case .zip is unpacked.
            if (System.IO.Path.GetExtension(aFileName).Equals(".zip"))
                aFileName = UnzipFirmware(aFileName);

            // FTP sends the file later, from the directory-change callback, so the path is kept in
            // fileToSend.
            if (UseFTP)
            {
                fileToSend = aFileName;
                StartFTPUpload();
            }
            else
            {
                StartFileUpload(aFileName);
            }
        }

        protected override void FileUploadReceived()
        {
            base.FileUploadReceived();

            // DorvaNia still has to write the received file to flash before the update counts as
            // done.
            if (IsDorvaNia)
                WriteFirmwareToFlash();
            else
                HandleSuccess();
        }

        protected override void FTPClientConnected(DorvaNiaFTPClient client)
        {
            base.FTPClientConnected(client);
            // FTP order: connect, change to the firmware folder, then put the file once the
            // directory change succeeds.
            ftpClient.ChangeDirectory(kDorvaNiaFirmwareFolder);
        }

        protected override void FTPClientChangeDirectoryCompleted(DorvaNiaFTPClient client, string directory)
        {
            base.FTPClientChangeDirectoryCompleted(client, directory);
            UploaderState = FileUploaderState.Sending;
            ftpClient.PutFile(fileToSend);
        }

        protected override void FTPClientDataConnectionClosed(DorvaNiaFTPClient client)
        {
            base.FTPClientDataConnectionClosed(client);
            // Client progress is dropped here because the completion timer now drives progress. An
            // upload that already failed is at None and stops.
            ftpClient.OnProgress = null;
            
            if (UploaderState == FileUploaderState.None)
                return;

            WaitForFTPToComplete();
        }

        protected override void FTPClientPutFileCompleted(DorvaNiaFTPClient client, string directory)
        {
            base.FTPClientPutFileCompleted(client, directory);
            // Reached only in FTP mode, where the completion timer always exists. If the base has
            // just reported a 426 error, the state is None and the flash write is skipped.
            ftpCompletionTimer.Stop();
            ftpClient.Close();
            
            if (UploaderState == FileUploaderState.None)
                return;

            WriteFirmwareToFlash();
        }

        void WaitForFTPToComplete()
        {
            UploaderState = FileUploaderState.WaitingFTP;
            ftpCompletionStart = DateTime.Now;
            ftpCompletionTimer.Start();
        }

        void FtpCompletionTimerTick(object sender, EventArgs e)
        {
            // Despite its name, this holds elapsed seconds; 45 of 90 gives progress 0.5, and
            // passing 90 fails the upload.
            var timeRemaining = (float)DateTime.Now.Subtract(ftpCompletionStart).TotalSeconds;
            var progress = timeRemaining / kFTPCompletionTimeout;
            OnFileUploaderProgress(progress);

            if (timeRemaining > kFTPCompletionTimeout)
            {
                LogHelper.SendError($"FirmwareUpload: FTP completion timer expired");
                ftpCompletionTimer.Stop();
                HandleError(kFirmwareUpdateNotCompleted);
            }
        }

        void WriteFirmwareToFlash()
        {
            UploaderState = FileUploaderState.WritingFlash;
            WriteFlashElapsed = TimeSpan.Zero;
            writeFlashStart = DateTime.Now;
            writeFlashTimer.Start();
            // Keep-alive stays off until CloseUploader. Only FTP mode sends the write command, one
            // second after this; the message path sends nothing here.
            Network.KeepAliveEnabled = false;

            if (!UseFTP)
                return;

            Global.Perform(TimeSpan.FromSeconds(1), _ =>
            {
                Network.SendStartWriteFlash();
            });
        }

        void WriteFlashTimerTick(object sender, EventArgs e)
        {
            WriteFlashElapsed = DateTime.Now.Subtract(writeFlashStart);
            var timeRemaining = (float)WriteFlashElapsed.TotalSeconds;
            // Elapsed time over 210 seconds; for example, 105 gives 0.5, and passing the limit
            // fails with the missing-confirmation message.
            var progress = timeRemaining / kWriteFlashTimeout;
            OnFileUploaderProgress(progress);

            if (timeRemaining > kWriteFlashTimeout)
            {
                LogHelper.SendError($"FirmwareUpload: write flash timer expired");
                writeFlashTimer.Stop();
                HandleError(kFirmwareUpdateNoConfirm);
            }
        }

        void WriteFlashCompletedReceived(WriteFlashStatus statusCode)
        {
            // A result that arrives after a failure or close is ignored.
            if (UploaderState == FileUploaderState.None)
                return;

            WriteFlashElapsed = DateTime.Now.Subtract(writeFlashStart);
            var intervalAsString = Global.TimeIntervalString(WriteFlashElapsed);
            LogHelper.SendMsg($"FirmwareUpload: write flash time={intervalAsString}");

            writeFlashTimer.Stop();

            // Failure and CRCError are errors, with CRCError tagged in the message.
            // SuccessSameVersion and any other status count as success, and only
            // SuccessSameVersion adds the identical-version text.
            if (statusCode == WriteFlashStatus.Failure || statusCode == WriteFlashStatus.CRCError)
            {
                string failureMsg = kFirmwareUpdateFailure2;
                if (statusCode == WriteFlashStatus.CRCError)
                    failureMsg = failureMsg + " (CRC Error)";

                HandleError(failureMsg);
            }
            else
            {
                var successMsg = statusCode == WriteFlashStatus.SuccessSameVersion ? kFirmwareUpdateSuccess2 : "";
                HandleSuccess(successMsg);
            }
        }
    }
}
