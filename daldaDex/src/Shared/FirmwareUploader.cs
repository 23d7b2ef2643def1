/*
 * Extends the uploader for firmware: it takes the file (unzipping the first entry not ending in
 * "txt"), sends it by FTP or in blocks, then runs a timed post-upload step. On a DorvaNia, the FTP
 * path may wait up to 90 s after the data connection closes for the put to be confirmed, then
 * waits up to 210 s for the device's write-flash result. Other devices with a slave controller are
 * reset and given 120 s to come back online; without one the update succeeds as soon as the device
 * reports Received. Two 500 ms timers run on SyncObject, report progress as elapsed time over the
 * timeout, and are stopped by HandleError on every failure. Success ends with a network restart
 * (FTP) or a device reset.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Timers;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

namespace daldaDex.Shared
{
    internal class FirmwareUploader : FileUploader
    {
        public const String kFirmwareUpdateTitle = "Update Firmware";
        public const String kFirmwareUpdateCurrentVersion = "Current Firmware Version";
        public const String kFirmwareUpdateRequiredVersion = "Required Firmware Version";
        private const String kFirmwareUpdateSuccess = "The firmware update was successful!";
        private const String kFirmwareUpdateSuccess2 = "The new firmware is identical to the previous version.";
        private const String kFirmwareUpdateFailure = "The firmware update was NOT successful!";
        private const String kFirmwareUpdateFailure2 = "DorvaNia was unable to load the new firmware.";
        private const String kFirmwareUpdateNoConfirm = "Confirmation was not received from DorvaNia.";
        private const String kFirmwareUpdateNotCompleted = "Update aborted because the FTP transfer could not be completed.";
        public const String kFileUploadStateConnecting = "Connecting...";
        public const String kFileUploadStateSending = "Sending firmware...";
        public const String kFileUploadStateWaitingFTP = "Waiting for FTP transfer to finish...";
        public const String kFileUploadStateWriteFlash = "Writing to flash...";
        public const String kFileUploadStateUpdatingSlave = "Updating firmware on slave controller...";

        /// <summary>
        /// Folder on the device's FTP server; the firmware is put there after FTPClientConnected
        /// changes into it.
        /// </summary>
        private const string kDorvaNiaFirmwareFolder = "VELBELIO/DORVANIA/FIRMWARE";

        private String fileToSend;

        private const Int32 kFTPCompletionTimeout = 90; // seconds
        private DateTime ftpCompletionStart;
        private Timer ftpCompletionTimer;

        private const Int32 kWriteFlashTimeout = 210; // seconds
        private const Int32 kSlaveUpdateTimeout = 120; // seconds
        /// <summary>
        /// Set to 210 or 120 by whichever post-upload step runs; it is the divisor for progress and
        /// the limit checked on each tick.
        /// </summary>
        private Int32 postUpdateTimeout;
        private DateTime postUpdateStart;
        private Timer postUpdateTimer;

        private NotificationCenterManager.NotificationDelegate motorStatusDelegate;
        public Action MotorStatusReceived;
        private AxisList axisList {get {return MoveManager.CurrentMove.AxisList;}}

        //
        // Public properties
        //
        public TimeSpan PostUpdateElapsed {get; private set;}

        /// <summary>
        /// True only on a DorvaNia while the current move's axes are online.
        /// </summary>
        public Boolean WaitingForMotors
        {
            get {return (IsDorvaNia && axisList.AxesOnline);}
        }

        public String RequiredFirmwareFileName
        {
            get {
                var ver = Brain.RequiredFirmwareVersion;
                string prefix = IsDorvaNia ? "DorvaNia" : "SecondShooter+";
                return String.Format("{0}_{1}_{2}_{3}_{4}.zip", prefix,
                                        ver.Major, ver.Minor, ver.Build, ver.Revision);
            }
        }

        //
        // Initializer & Finalizer
        //

        public override void InitUploader()
        {
            LogHelper.SendMsg("FirmwareUpload: opening...");
            // The base subscribes to device status first, so block-mode notifications reach the
            // overrides below.
            base.InitUploader();
            if (IsDorvaNia)
            {
                // Firmware files already on the device are deleted before a new one is sent.
                Network.SendDeleteBrainFiles(BrainFileType.Firmware, 0);
                motorStatusDelegate = NotificationCenterManager.Instance.AddObserver(notification => {
                                                                                         if (MotorStatusReceived != null) MotorStatusReceived();
                }, "MotorStatusChanged");
                Network.WriteFlashCompletedHandler = WriteFlashCompletedReceived;
                if (UseFTP) {
                    // Created only for FTP uploads, which is why other members check it for null.
                    ftpCompletionTimer = new Timer {
                        Enabled = false,
                        Interval = 500,
                        SynchronizingObject = SyncObject
                    };
                    ftpCompletionTimer.Elapsed += FtpCompletionTimerTick;
                }
            }
            // SynchronizingObject makes Elapsed run on SyncObject's thread, the same thread the
            // other handlers use.
            postUpdateTimer = new Timer {
                Enabled = false,
                Interval = 500,
                SynchronizingObject = SyncObject
            };
            postUpdateTimer.Elapsed += PostUpdateTimerTick;
        }

        public override void CloseUploader()
        {
            base.CloseUploader();

            if (IsDorvaNia) {
                // Turns back on the keep-alive that WriteFirmwareToFlash switched off.
                Network.KeepAliveEnabled = true;
                postUpdateTimer.Stop();
                if (ftpCompletionTimer != null) ftpCompletionTimer.Stop();
                NotificationCenterManager.Instance.RemoveObserver(motorStatusDelegate, "MotorStatusChanged");
                Network.WriteFlashCompletedHandler = null;
            }
            LogHelper.SendMsg("FirmwareUpload: closed");
        }

        public override void AbortUploader()
        {
            // Stopping first keeps a timeout tick from firing after the abort; the base then
            // reports the user abort at once, since the state is not Sending.
            if (UploaderState == FileUploaderState.PostUploadTasks) postUpdateTimer.Stop();
            base.AbortUploader();
        }

        protected override void HandleSuccess(String successMsg = "")
        {
            // The state goes to None first, so a later write-flash result or timer tick is
            // ignored.
            base.HandleSuccess(successMsg);
            LogHelper.SendMsg(String.Format("FirmwareUpload: {0}", kFirmwareUpdateSuccess));
            if (OnFileUploaderSuccess != null) OnFileUploaderSuccess(kFirmwareUpdateSuccess, successMsg);
            if (IsDorvaNia) Brain.CheckForcedMotorProfileUpdateNeeded();
            // A block-mode upload ends with a device reset; an FTP upload ends with a network
            // restart instead.
            if (UseFTP) Network.RestartNetwork();
            else Brain.SendResetDevice();
        }

        protected override void HandleError(String errorMsg)
        {
            if (IsDorvaNia) {
                // Checked for null because HandleError can run before InitUploader has created the
                // timers, e.g. for a missing file.
                if (postUpdateTimer != null) postUpdateTimer.Stop();
                if (ftpCompletionTimer != null) ftpCompletionTimer.Stop();
            }
            base.HandleError(errorMsg);
            LogHelper.SendError(String.Format("FirmwareUpload: {0}-{1}", kFirmwareUpdateFailure, errorMsg));
            if (OnFileUploaderError != null) OnFileUploaderError(kFirmwareUpdateFailure, errorMsg);
        }

        private String UnzipFirmware(String fileName)
        {
            LogHelper.SendMsg(String.Format("FirmwareUpload: Extracting from {0}...", fileName));
            String path = null;
            // Only the first entry whose name does not end in "txt" is extracted, into the temp
            // folder under its own file name; File.Create overwrites an existing file there.
            using (var zipFile = new ZipFile(fileName))
            foreach (ZipEntry entry in zipFile) {
                if (!entry.Name.EndsWith("txt")) {
                    path = Path.Combine(Path.GetTempPath(), Path.GetFileName(entry.Name));
                    LogHelper.SendMsg(String.Format("FirmwareUpload: Extracting to {0}...", path));
                    var stream = zipFile.GetInputStream(entry);
                    var fileStream = File.Create(path);
                    StreamUtils.Copy(stream, fileStream, new byte[4096]);
                    fileStream.Close();
                    break;
                }
            }
            // A zip with no such entry falls back to the zip path itself.
            return (path ?? fileName);
        }

        public void StartFirmwareUpdate (String aFileName)
        {
            if ((aFileName == null) || !File.Exists(aFileName)) {
                HandleError("The requested file does not exist.");
                return;
            }

            // The test is case-sensitive, so ".ZIP" is sent as it is.
            if (Path.GetExtension(aFileName).Equals(".zip"))
                aFileName = UnzipFirmware(aFileName);

            if (UseFTP) {
                // Kept for FTPClientChangeDirectoryCompleted, which puts it once the client is in
                // the firmware folder.
                fileToSend = aFileName;
                StartFTPUpload();
            }
            else
                StartFileUpload(aFileName);
        }

        /// <summary>
        /// Reached in block mode only; the FTP path goes from FTPClientPutFileCompleted straight to
        /// WriteFirmwareToFlash.
        /// </summary>
        protected override void FileUploadReceived()  // called by base when file upload completes
        {
            base.FileUploadReceived();
            if (IsDorvaNia)
                WriteFirmwareToFlash();
            else if (Brain.SlaveControllerPresent)
                WaitForSlaveUpdate();
            else
                HandleSuccess();
        }

        /// <summary>
        /// Enters PostUploadTasks, starts the 210 s wait and turns keep-alive off; only the FTP
        /// path asks the device to start the write, one second later.
        /// </summary>
        private void WriteFirmwareToFlash()
        {
            UploaderState = FileUploaderState.PostUploadTasks;
            PostUpdateElapsed = TimeSpan.Zero;
            postUpdateStart = DateTime.Now;
            postUpdateTimeout = kWriteFlashTimeout;
            postUpdateTimer.Start();
            Network.KeepAliveEnabled = false;
            if (UseFTP) Global.Perform(TimeSpan.FromSeconds(1.0), (b) => Network.SendStartWriteFlash());
        }

        /// <summary>
        /// Resets the device, then gives it 120 s; HandleOnlineStatusChanged ends the wait when the
        /// device comes back online.
        /// </summary>
        private void WaitForSlaveUpdate()
        {
            UploaderState = FileUploaderState.PostUploadTasks;
            Brain.SendResetDevice();
            PostUpdateElapsed = TimeSpan.Zero;
            postUpdateTimeout = kSlaveUpdateTimeout;
            postUpdateStart = DateTime.Now;
            postUpdateTimer.Start();
            Brain.SlaveUpdateResultRequested = true;
        }

        //
        // Device network status change handler
        //
        protected override void HandleOnlineStatusChanged()
        {
            // The base runs first: on a non-DorvaNia, going offline during PostUploadTasks is not
            // treated as an abort.
            base.HandleOnlineStatusChanged();

            // Only non-DorvaNia devices finish the slave update by coming back online; DorvaNia
            // waits for the write-flash result.
            if (Brain.Online && (!IsDorvaNia) && UploaderState == FileUploaderState.PostUploadTasks)
            {
                // enough time has passed for the master controller to perform a complete
                // reset, so consider the firmware/slave update as successful
                postUpdateTimer.Stop();
                PostUpdateElapsed = DateTime.Now.Subtract(postUpdateStart);
                var str = Global.TimeIntervalString(PostUpdateElapsed, 0);
                LogHelper.SendMsg(String.Format("FirmwareUpload: update slave time={0}", str));
                UploaderState = FileUploaderState.None;
                LogHelper.SendMsg(String.Format("FirmwareUpload: {0}", kFirmwareUpdateSuccess));
                if (OnFileUploaderSuccess != null) OnFileUploaderSuccess(kFirmwareUpdateSuccess, "");
            }
        }

        //
        // Common write flash timer tick
        //
        private void PostUpdateTimerTick(Object sender, EventArgs e)
        {
            if (!postUpdateTimer.Enabled) return; // a tick queued to the form before the timer stopped
            // Example: 105 s into a 210 s wait reports 0.5.
            PostUpdateElapsed = DateTime.Now.Subtract(postUpdateStart);
            var elapsed = (Single)PostUpdateElapsed.TotalSeconds;
            OnFileUploaderProgress(elapsed/postUpdateTimeout);
            // On a non-DorvaNia the timeout still counts as success, with a power-cycle
            // instruction in place of confirmation.
            if (elapsed > postUpdateTimeout) {
                postUpdateTimer.Stop();
                if (IsDorvaNia) {
                    LogHelper.SendError("FirmwareUpload: write flash timer expired");
                    HandleError(kFirmwareUpdateNoConfirm);
                }
                else {
                    UploaderState = FileUploaderState.None;
                    LogHelper.SendWarning("FirmwareUpload: slave update timer expired");
                    String msg2 = "Please close this window and power-cycle your master controller.";
                    if (OnFileUploaderSuccess != null) OnFileUploaderSuccess(kFirmwareUpdateSuccess, msg2);
                }
            }
        }

        //
        // Write flash completed handler
        //
        private void WriteFlashCompletedReceived(WriteFlashStatus statusCode)
        {
            // Ignored once an error, abort or success has set None.
            if (UploaderState == FileUploaderState.None) return;

            PostUpdateElapsed = DateTime.Now.Subtract(postUpdateStart);
            var str = Global.TimeIntervalString(PostUpdateElapsed, 0);
            LogHelper.SendMsg(String.Format("FirmwareUpload: write flash time={0}", str));
            postUpdateTimer.Stop();
            // Relies on the enum order: Failure and every value above it are failures, those above
            // Failure shown as a CRC error; Success gives no extra text, and any other value below
            // Failure is reported as identical firmware.
            if (statusCode >= WriteFlashStatus.Failure) {
                var detail = statusCode == WriteFlashStatus.Failure ? "" : " (CRC Error)";
                var errMsg = kFirmwareUpdateFailure2 + detail;
                HandleError(errMsg);
            }
            else {
                var statusMsg = statusCode == WriteFlashStatus.Success ? "" : kFirmwareUpdateSuccess2;
                HandleSuccess(statusMsg);
            }
        }

        ////
        //// FTP upload stuff
        ////

        protected override void FTPClientConnected(DorvaNiaFTPClient client)
        {
            base.FTPClientConnected(client);
            // Connect, then change directory, then put the file: each step starts from the
            // previous step's callback.
            ftpClient.ChangeDirectory(kDorvaNiaFirmwareFolder);
        }

        protected override void FTPClientChangeDirectoryCompleted(DorvaNiaFTPClient client, String directory)
        {
            base.FTPClientChangeDirectoryCompleted(client, directory);
            UploaderState = FileUploaderState.Sending;
            ftpClient.PutFile(fileToSend);
        }

        protected override void FTPClientDataConnectionClosed(DorvaNiaFTPClient client)
        {
            base.FTPClientDataConnectionClosed(client);
            // Detaching progress leaves the completion timer as the only source of progress while
            // waiting.
            ftpClient.OnProgress = null;
            // None here means an error was already reported, so no wait starts.
            if (UploaderState != FileUploaderState.None) WaitForFTPToComplete();
        }

        protected override void FTPClientPutFileCompleted(DorvaNiaFTPClient client, String directory)
        {
            base.FTPClientPutFileCompleted(client, directory);
            // If the base reported a stored 426 error, the state is now None and the flash write
            // is skipped.
            ftpCompletionTimer.Stop();
            ftpClient.Close();
            if (UploaderState != FileUploaderState.None) WriteFirmwareToFlash();
        }

        private void WaitForFTPToComplete()
        {
            UploaderState = FileUploaderState.WaitingFTP;
            ftpCompletionStart = DateTime.Now;
            ftpCompletionTimer.Start();
        }

        private void FtpCompletionTimerTick(Object sender, EventArgs e)
        {
            // Example: 45 s into the 90 s wait reports 0.5.
            var elapsed = (Single)DateTime.Now.Subtract(ftpCompletionStart).TotalSeconds;
            var progress = elapsed / kFTPCompletionTimeout;
            OnFileUploaderProgress(progress);
            if (elapsed > kFTPCompletionTimeout) {
                LogHelper.SendError("FirmwareUpload: FTP completion timer expired");
                ftpCompletionTimer.Stop();
                HandleError(kFirmwareUpdateNotCompleted);
            }
        }
    }
}
