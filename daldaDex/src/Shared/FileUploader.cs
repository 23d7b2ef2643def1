/*
 * Sends a file to the device either as numbered data blocks over the device link or, when the
 * device is a DorvaNia that cannot take block uploads, through an FTP client. In block mode,
 * StartFileUpload reads the whole file into memory and announces its name and length. The device's
 * "UploadFileStatusReceived" notifications then drive the rest: Ready starts a background loop
 * that sends blocks, Abort records the device's error code, and Received marks the transfer as
 * done. The shared uploadErrorCode lets the send loop, its completion step and the notification
 * handlers agree on whether to stop. Every state change goes through UploaderState, which calls
 * OnFileUploaderProgress and OnFileUploaderState directly, so both must be assigned and
 * InitUploader called before an upload starts.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;

namespace daldaDex.Shared
{
    /// <summary>
    /// Base class for file uploaders used by the device.
    /// </summary>
    internal class FileUploader
    {
        /// <summary>
        /// Local abort codes kept in uploadErrorCode; HandleUploadErrorCode gives them their own
        /// messages and treats any other non-negative value as an UploadFileAbortError from the
        /// device.
        /// </summary>
        private const byte kAbortedByUser = 10;
        private const byte kAbortedByNetwork = 11;
        protected bool IsDorvaNia {get { return LicenseManager.Manager.IsDorvaNia; }}

        /// <summary>
        /// Handles returned by AddObserver in block mode; CloseUploader needs them to unsubscribe.
        /// </summary>
        private NotificationCenterManager.NotificationDelegate onlineStatusHandler;
        private NotificationCenterManager.NotificationDelegate uploadFileStatusHandler;

        private DateTime uploadStartTime;

        /// <summary>
        /// Block counter and read position into fileBuffer; both are reset by StartFileUpload and
        /// advanced only by SendNextBlock.
        /// </summary>
        private ushort blockNr;
        private Int32 bufferIndex;
        private Byte[] fileBuffer;

        /// <summary>
        /// Fixed in the constructor: 1024 bytes every 350 ms on a DorvaNia, 1024 bytes (24 over
        /// USB) with no pause otherwise.
        /// </summary>
        private readonly Int32 uploadBlockSize;
        private readonly TimeSpan uploadBlockInterval;
        private BackgroundWorker worker;

        // new stuff
        private FileUploaderState _uploaderState;
        /// <summary>
        /// FileUploadReady sets this to -1; any value of 0 or more makes the send loop stop and
        /// turns the completion step into an error report.
        /// </summary>
        protected Int32 uploadErrorCode;

        // FTP stuff
        private string ftpError;
        /// <summary>
        /// Created by StartFTPUpload; CloseUploader and AbortUploader close it only if it exists.
        /// </summary>
        protected DorvaNiaFTPClient ftpClient;
        protected readonly Boolean UseFTP;

        // public callback properties
        public Action<String, String> OnFileUploaderSuccess;
        public Action<String, String> OnFileUploaderError;
        public Action<FileUploaderState> OnFileUploaderState;
        public Action<Single> OnFileUploaderProgress;
        public ISynchronizeInvoke SyncObject;

        //
        // Initializer & Finalizer
        //
        protected FileUploader()
        {

            // DorvaNia uses FTP when the device cannot take block uploads, and paces blocks at
            // 1024 bytes every 350 ms.
            if (IsDorvaNia)
            {
                UseFTP = !Brain.FileUploadsSupported;
                uploadBlockSize = 1024;
                uploadBlockInterval = TimeSpan.FromSeconds(0.350);
                return;
            }

            UseFTP = false;
            uploadBlockInterval = TimeSpan.Zero;
            // Non-DorvaNia devices get no pacing; a USB link takes only 24-byte blocks.
            uploadBlockSize = (Brain.IsUSB ? 24 : 1024);
        }

        /// <summary>
        /// Besides storing the value, the setter logs it (Received logs its own timing line
        /// instead), resets progress to 0, reports the state, and on Connecting stamps
        /// uploadStartTime so that Received can log how long the transfer took. Setting the same
        /// state again raises the callbacks again.
        /// </summary>
        protected FileUploaderState UploaderState
        {
            get { return (_uploaderState); }
            set {
                _uploaderState = value;
                if (_uploaderState != FileUploaderState.Received)
                    LogHelper.SendVerbose(String.Format("FileUpload: state={0}", value));
                // Completed skips the reset, so the last progress value reported by the send loop
                // is not overwritten.
                if (_uploaderState != FileUploaderState.Completed) OnFileUploaderProgress(0);
                OnFileUploaderState(_uploaderState);
                if (_uploaderState == FileUploaderState.Connecting) {
                    uploadStartTime = DateTime.Now;
                }
                else if (_uploaderState == FileUploaderState.Received) {
                    var elapsed = DateTime.Now.Subtract(uploadStartTime);
                    var str = Global.TimeIntervalString(elapsed, 0);
                    LogHelper.SendMsg(String.Format("FileUpload: state=Received time={0}", str));
                }
            }
        }

        public virtual void InitUploader()  // called during FileUploader controller ctor
        {
            if (UseFTP == false){
                uploadFileStatusHandler = NotificationCenterManager.Instance.AddObserver(notification => {
                                                                                             // The message packs two 16-bit halves: low half the
                                                                                             // abort error, high half the status. For example
                                                                                             // 0x00020005 gives status 2 and error 5.
                                                                                             var errorCode = (UploadFileAbortError)(((Int32)notification.Message) & 0xffff);
                                                                                             var fileStatus = (UploadFileStatus)((((Int32)notification.Message) >> 16) & 0xffff);
                                                                                             FileUploadStatus(fileStatus, errorCode);
                }, "UploadFileStatusReceived");
                onlineStatusHandler = NotificationCenterManager.Instance.AddObserver(notification => {
                                                                                         HandleOnlineStatusChanged();
                }, "OnlineStatusChanged");
            }
        }

        /// <summary>
        /// Undoes the three flags that FileUploadReady or FTPClientConnected set, whichever mode
        /// ran.
        /// </summary>
        public virtual void CloseUploader()  // called during FileUploader controller dtor
        {
            Brain.PerformingFileUpload = false;
            Platform.IdleTimerDisabled = false;
            Network.IgnoreKeepAliveExpired = false;
            if (UseFTP) {
                if (ftpClient != null) ftpClient.Close();
            }
            else {
                NotificationCenterManager.Instance.RemoveObserver(uploadFileStatusHandler, "UploadFileStatusReceived");
                NotificationCenterManager.Instance.RemoveObserver(onlineStatusHandler, "OnlineStatusChanged");
            }
        }

        public virtual void AbortUploader()  // called when user cancels the upgrade
        {
            // Set first, so a running send loop sees it on its next pass and stops.
            uploadErrorCode = kAbortedByUser;
            if (UseFTP) {
                if (ftpClient != null) ftpClient.Close();
                HandleUploadErrorCode();
            }
            else {
                // While Sending, the error is reported by the worker's completion step once the
                // loop breaks; in every other state it is reported here straight away.
                if (UploaderState == FileUploaderState.Sending)
                    // no response from device is expected, just return user to main menu
                    Brain.SendUploadFileState(UploadFileState.Abort, "", 0);
                else
                    HandleUploadErrorCode();
            }
        }

        protected virtual void HandleSuccess(String successMsg = "")  // called when the upgrade successfully completes
        {
            // None is the state the rest of the code reads as no upload in progress, so later
            // notifications are ignored.
            UploaderState = FileUploaderState.None;
        }

        protected virtual void HandleError (String errorMsg)
        {
            UploaderState = FileUploaderState.None;
        }

        protected virtual void HandleOnlineStatusChanged()
        {
            // Going offline while no upload is active (None) is ignored.
            if (!Brain.Online && UploaderState != FileUploaderState.None)
            {
                // On a non-DorvaNia device, going offline after the upload is expected because
                // the device resets, so it is not treated as an abort.
                if (IsDorvaNia ||
                    UploaderState != FileUploaderState.PostUploadTasks)
                {
                    uploadErrorCode = kAbortedByNetwork;
                    // While Sending, setting the code is enough: the loop breaks and
                    // RunWorkerCompleted reports it.
                    if (UploaderState != FileUploaderState.Sending) HandleUploadErrorCode();
                }
            }
        }

        private void HandleUploadErrorCode()
        {
            string str;
            if (uploadErrorCode == kAbortedByUser)
                str = "Update aborted by user";
            else if (uploadErrorCode == kAbortedByNetwork)
                str = "Update aborted because the network connection to the device was broken.";
            else
                str = "Update aborted by the device with error: " + Network.FileUploadAbortErrorStr((UploadFileAbortError)uploadErrorCode);
            HandleError(str);
        }

        /// <summary>
        /// Connecting is set before the file is read, so a read failure still leaves a start time,
        /// and HandleError then moves the state back to None.
        /// </summary>
        protected void StartFileUpload(String fileName)
        {
            try{
                LogHelper.SendVerbose(String.Format("FileUpload: uploading {0}...", Path.GetFileName(fileName)));
                UploaderState = FileUploaderState.Connecting;
                // The whole file is held in memory until the upload ends; SendNextBlock copies
                // slices from it.
                fileBuffer = File.ReadAllBytes(fileName);
                Brain.SendUploadFileState(UploadFileState.Start, Path.GetFileName(fileName), (UInt32)fileBuffer.Length);
                // in the Ready event, we will start sending the file data
                blockNr = 1;
                // Blocks are numbered from 1, so block 1 carries bytes 0 to uploadBlockSize-1.
                bufferIndex = 0;
            }
            catch (Exception ex)
            {
                HandleError(ex.Message);
            }
        }

        private void SendNextBlock()
        {
            // The last block takes whatever is left. For a 2500-byte file with 1024-byte blocks:
            // blocks 1, 2 and 3 carry 1024, 1024 and 452 bytes, bufferIndex goes 0, 1024, 2048,
            // 2500 and the loop ends.
            Int32 count = Math.Min(uploadBlockSize, fileBuffer.Length - bufferIndex);

            var data = new Byte[count];
            Buffer.BlockCopy(fileBuffer, bufferIndex, data, 0, count);
            Brain.SendUploadFileData(blockNr, data);
            blockNr += 1;
            bufferIndex += count;
        }

        private void FileUploadReady()
        {
            // Cleared to -1 here, so only an abort that arrives after Ready stops this loop.
            uploadErrorCode = -1;
            Brain.PerformingFileUpload = true;
            Platform.IdleTimerDisabled = true;
            Network.IgnoreKeepAliveExpired = true;
            UploaderState = FileUploaderState.Sending;

            worker = new BackgroundWorker();
            worker.DoWork += (s, e) => {
                LogHelper.SendMsg("FileUpload: begin sending...");
                // Each pass tests the error code before sending, so an abort set between blocks
                // stops the upload before the next block.
                while (bufferIndex < fileBuffer.Length) {
                    if(uploadErrorCode >= 0) break;
                    // ISynchronizeInvoke.Invoke waits until SendNextBlock has run on the sync
                    // object's thread, so bufferIndex has advanced before the loop tests it again.
                    SyncObject.Invoke(new Action(SendNextBlock), null);
                    // The percentage argument is unused; ProgressChanged computes the fraction
                    // from bufferIndex, e.g. 2048 of 2500 bytes gives 0.8192.
                    worker.ReportProgress(0);
                    // Paces blocks for the device: 1024 bytes every 350 ms on a DorvaNia, no
                    // pause otherwise.
                    Thread.Sleep(uploadBlockInterval);
                }
            };
            worker.ProgressChanged += (sender, args) => {
                var progress = (Single)bufferIndex/fileBuffer.Length;
                OnFileUploaderProgress(progress);
            };
            // An exception thrown in the loop is reported first, then an abort code; otherwise it
            // waits one more uploadBlockInterval and checks again for an abort that came in
            // meanwhile before telling the device the upload is complete.
            worker.RunWorkerCompleted += (sender, args) => {
                if (args.Error != null) {
                    HandleError(args.Error.Message);
                    return;
                }
                if (uploadErrorCode >= 0) {
                    HandleUploadErrorCode();
                    return;
                }
                LogHelper.SendVerbose("FileUpload: finishing up...");
                Global.Perform(uploadBlockInterval, (b) => {
                    if (uploadErrorCode >= 0) {
                        HandleUploadErrorCode();
                        return;
                    }
                    Brain.SendUploadFileState(UploadFileState.Completed, "", 0);
                    UploaderState = FileUploaderState.Completed;
                });
            };
            // Must be set before RunWorkerAsync; ReportProgress throws InvalidOperationException
            // when it is false.
            worker.WorkerReportsProgress = true;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Hook for subclasses to start their post-upload steps; the base only records Received.
        /// </summary>
        protected virtual void FileUploadReceived()
        {
            UploaderState = FileUploaderState.Received;
        }

        /// <summary>
        /// Statuses other than Ready, Abort and Received are ignored; an exception from any handler
        /// becomes an error report.
        /// </summary>
        private void FileUploadStatus(UploadFileStatus status, UploadFileAbortError errorCode)
        {
            try
            {
                switch (status) {
                    case UploadFileStatus.Ready:
                        FileUploadReady();
                        break;
                    case UploadFileStatus.Abort:
                        uploadErrorCode = (Int32)errorCode;
                        // While Sending, the send loop (or the Completed step after it) reports the
                        // abort; after a user abort (None) it was reported already.
                        if (UploaderState != FileUploaderState.Sending && UploaderState != FileUploaderState.None)
                            HandleUploadErrorCode();
                        break;
                    case UploadFileStatus.Received:
                        FileUploadReceived();
                        break;
                }
            }
            catch (Exception ex)
            {
                HandleError(ex.Message);
            }
        }

        protected void StartFTPUpload()
        {
            // Each later step of the FTP upload runs from these callbacks; SyncObject is handed
            // over so the client can raise them on that thread.
            ftpClient = new DorvaNiaFTPClient(Network.LocalIpAddress) {
                SyncInvoke = SyncObject,
                OnConnect = FTPClientConnected,
                OnDataConnectionClosed = FTPClientDataConnectionClosed,
                OnMakeDirectoryCompleted = FTPClientMakeDirectoryCompleted,
                OnChangeDirectoryCompleted = FTPClientChangeDirectoryCompleted,
                OnChangeDirectoryFailed = FTPClientChangeDirectoryFailed,
                OnPutFileCompleted = FTPClientPutFileCompleted,
                OnPutFileFailed = FTPClientPutFileFailed,
                OnProgress = FTPClientProgress,
                OnException = FTPClientException,
                OnFTPError = FTPClientError
            };
            UploaderState = FileUploaderState.Connecting;
            ftpClient.Connect(Network.RemoteIpAddress);
        }

        protected virtual void FTPClientConnected(DorvaNiaFTPClient client)
        {
            // Any 426 reply stored earlier is discarded, so it cannot fail this connection's
            // upload.
            ftpError = null;
            Brain.PerformingFileUpload = true;
            Platform.IdleTimerDisabled = true;
            Network.IgnoreKeepAliveExpired = true;
        }

        protected virtual void FTPClientMakeDirectoryCompleted(DorvaNiaFTPClient client, String directory)
        {
        }

        protected virtual void FTPClientChangeDirectoryCompleted(DorvaNiaFTPClient client, String directory)
        {
        }

        private void FTPClientChangeDirectoryFailed(DorvaNiaFTPClient client, String directory)
        {
            HandleError("Cannot change directory to: " + directory);
        }

        protected virtual void FTPClientDataConnectionClosed(DorvaNiaFTPClient client)
        {
            // Closing the data connection only marks Completed; Received waits for the put to be
            // confirmed.
            UploaderState = FileUploaderState.Completed;
        }

        protected virtual void FTPClientPutFileCompleted(DorvaNiaFTPClient client, String str)
        {
            // Received is set before the check, so a stored 426 reply still turns the finished put
            // into an error.
            UploaderState = FileUploaderState.Received;
            if (!String.IsNullOrEmpty(ftpError))
                HandleError("FTP error reported: " + ftpError + ".");
        }

        private void FTPClientPutFileFailed(DorvaNiaFTPClient client, String filename, String response)
        {
            HandleError(String.Format("Unable to upload: {0}\n{1}", filename, response));
        }

        private void FTPClientProgress(DorvaNiaFTPClient client, Single progress)
        {
            // The client reports 0 to 100; dividing gives the 0 to 1 fraction that block mode also
            // reports.
            OnFileUploaderProgress(progress/100);
        }

        private void FTPClientError(DorvaNiaFTPClient client, String errorMsg)
        {
            // A reply starting with FTP code 426 (transfer aborted) is only remembered and
            // reported when the put completes; any other error fails at once.
            if (errorMsg.StartsWith("426"))
                ftpError = errorMsg;
            else
                HandleError(errorMsg);
        }

        private void FTPClientException(DorvaNiaFTPClient client, Exception ex)
        {
            HandleError(ex.Message);
        }
    }
}
