/*
 * Sends a file to the device, either through the device's own upload messages or, for DorvaNia
 * devices without that support, over FTP. On the message path, StartFileUpload announces the file
 * and the device answers through UploadFileStatusReceived notifications. On Ready, a
 * BackgroundWorker sends fixed-size blocks until the buffer is used up, sends Completed and then
 * waits for Received. The FTP path instead drives a DorvaNiaFTPClient through callbacks. Both
 * paths report through the UploaderState setter, which feeds the public state and progress
 * delegates, and end in the virtual HandleSuccess or HandleError that subclasses extend.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;

namespace daldaDex
{
    class FileUploader
    {
        /// <summary>
        /// Client-side abort codes; other values in uploadErrorCode are device UploadFileAbortError
        /// codes, and -1 means no abort.
        /// </summary>
        const byte kAbortedByUser = 10;
        const byte kAbortedByNetwork = 11;

        NotificationCenterManager.NotificationDelegate onlineStatusHandler;
        NotificationCenterManager.NotificationDelegate uploadFileStatusHandler;

        DateTime uploadStartTime;

        /// <summary>
        /// Message-upload progress: the next block number, starting at 1, and the offset of the
        /// next unsent byte in fileBuffer.
        /// </summary>
        ushort blockNr;
        int bufferIndex;
        byte[] fileBuffer;

        readonly int uploadBlockSize;
        readonly TimeSpan uploadBlockInterval;
        BackgroundWorker worker;

        FileUploaderState _uploaderState;
        protected int uploadErrorCode;
        string ftpError;

        protected DorvaNiaFTPClient ftpClient;
        protected readonly bool UseFTP;

        /// <summary>
        /// OnFileUploaderState and OnFileUploaderProgress are invoked without a null check, so they
        /// must be set before any state change. SyncObject must be set before sending, because
        /// every block is sent through it.
        /// </summary>
        public Action<string, string> OnFileUploaderSuccess;
        public Action<string, string> OnFileUploaderError;
        public Action<FileUploaderState> OnFileUploaderState;
        public Action<float> OnFileUploaderProgress;
        public ISynchronizeInvoke SyncObject;

        protected bool IsDorvaNia { get { return LicenseManager.Manager.IsDorvaNia;} }

        protected FileUploader()
        {
            if (IsDorvaNia)
            {
                // DorvaNia uses FTP only when the device does not support link uploads; there,
                // blocks are 1024 bytes, 0.35 s apart.
                UseFTP = !Brain.FileUploadsSupported;
                uploadBlockSize = 1024;
                uploadBlockInterval = TimeSpan.FromSeconds(0.35);
            }
            else
            {
                UseFTP = false;
                uploadBlockInterval = TimeSpan.Zero;
                // Without FTP there is no delay between blocks; over USB each block is 24 bytes,
                // and over the network it is 1024.
                uploadBlockSize = Brain.IsUSB ? 24 : 1024;
            }
        }

        /// <summary>
        /// Every state change except Completed resets progress to 0 and then raises
        /// OnFileUploaderState. Connecting records the start time, and Received logs the time taken
        /// since then.
        /// </summary>
        protected FileUploaderState UploaderState
        {
            get { return _uploaderState; }
            set
            {
                _uploaderState = value;
                if (_uploaderState != FileUploaderState.Received)
                    LogHelper.SendVerbose($"FileUpload: state={value}");

                if (_uploaderState != FileUploaderState.Completed)
                    OnFileUploaderProgress(0);

                OnFileUploaderState(_uploaderState);

                if (_uploaderState == FileUploaderState.Connecting)
                {
                    uploadStartTime = DateTime.Now;
                }
                else if (_uploaderState == FileUploaderState.Received)
                {
                    var elapsed = DateTime.Now.Subtract(uploadStartTime);
                    var intervalAsString = Global.TimeIntervalString(elapsed);
                    LogHelper.SendMsg($"FileUpload: state=Received time={intervalAsString}");
                }
            }
        }

        public virtual void InitUploader()
        {
            if (! UseFTP)
            {
                // The notification packs the status into the high 16 bits and the abort code into
                // the low 16. For example, a message of 0x00020005 gives status 2 and code 5.
                uploadFileStatusHandler = NotificationCenterManager.Instance.AddObserver(notification =>
                {
                    UploadFileAbortError code = (UploadFileAbortError)((int)notification.Message & 0xFFFF);
                    UploadFileStatus status = (UploadFileStatus)(((int)notification.Message >> 16) & 0xFFFF);
                    FileUploadStatus(status, code);
                }, "UploadFileStatusReceived");

                onlineStatusHandler = NotificationCenterManager.Instance.AddObserver(notification =>
                {
                    // A lost connection aborts an active upload and is ignored when idle. While
                    // Sending, only the code is stored, and the worker loop stops and reports it;
                    // in other states the error is reported at once.
                    if (Brain.Online == false)
                    {
                        if (_uploaderState == FileUploaderState.None)
                            return;

                        uploadErrorCode = kAbortedByNetwork;

                        if (UploaderState != FileUploaderState.Sending)
                            HandleuploadErrorCode();
                    }
                }, "OnlineStatusChanged");
            }
        }

        public virtual void CloseUploader()
        {
            // Undoes the flags set when sending begins on either path, so idle timing and
            // keep-alive expiry checks resume.
            Brain.PerformingFileUpload = false;
            Global.IdleTimerDisabled = false;
            Network.IgnoreKeepAliveExpired = false;

            if (UseFTP)
            {
                ftpClient?.Close();
            }
            else
            {
                NotificationCenterManager.Instance.RemoveObserver(uploadFileStatusHandler, "UploadFileStatusReceived");
                NotificationCenterManager.Instance.RemoveObserver(onlineStatusHandler, "OnlineStatusChanged");
            }
        }

        public void AbortUploader()
        {
            // The code is stored first so a running worker loop sees the abort. While Sending, the
            // device is asked to abort and the loop's completion reports the error; otherwise the
            // error is reported here.
            uploadErrorCode = kAbortedByUser;

            if (UseFTP)
            {
                ftpClient?.Close();
                HandleuploadErrorCode();
            }
            else if (UploaderState == FileUploaderState.Sending)
            {
                Brain.SendUploadFileState(UploadFileState.Abort, "", 0);
            }
            else
            {
                HandleuploadErrorCode();
            }
        }

        /// <summary>
        /// Both base handlers only return the state to None; subclasses add the reporting.
        /// </summary>
        protected virtual void HandleSuccess(string successMsg = "")
        {
            UploaderState = FileUploaderState.None;
        }

        protected virtual void HandleError(string errorMsg)
        {
            UploaderState = FileUploaderState.None;
        }

        void HandleuploadErrorCode()
        {
            string errorMsg;

            // The two client codes get fixed texts; any other value is treated as a device
            // UploadFileAbortError and described by Network.
            switch (uploadErrorCode)
            {
                case kAbortedByUser:
                    errorMsg = "Update aborted by user";
                    break;
                case kAbortedByNetwork:
                    errorMsg = "Update aborted because the network connection to the device was broken.";
                    break;
                default:
                    errorMsg = $"Update aborted by the device with error: {Network.FileUploadAbortErrorStr((UploadFileAbortError)uploadErrorCode)}";
                    break;
            }

            HandleError(errorMsg);
        }

        /// <summary>
        /// Reads the whole file into memory, announces its name and length to the device and resets
        /// the block counters. Sending waits for the device's Ready status, and a read failure goes
        /// to HandleError.
        /// </summary>
        protected void StartFileUpload(string fileName)
        {
            try
            {
                LogHelper.SendVerbose($"FileUpload: uploading {Path.GetFileName(fileName)}...");
                UploaderState = FileUploaderState.Connecting;
                fileBuffer = File.ReadAllBytes(fileName);
                Brain.SendUploadFileState(UploadFileState.Start, Path.GetFileName(fileName), (uint)fileBuffer.Length);
                blockNr = 1;
                bufferIndex = 0;
            }
            catch (Exception ex)
            {
                HandleError(ex.Message);
            }
        }

        void SendNextBlock()
        {
            // The last block is shortened to what remains. For example, a 2500-byte file in
            // 1024-byte blocks goes out as blocks 1, 2 and 3 of 1024, 1024 and 452 bytes.
            int blockSize = Math.Min(uploadBlockSize, fileBuffer.Length - bufferIndex);
            var block = new byte[blockSize];
            Buffer.BlockCopy(fileBuffer, bufferIndex, block, 0, blockSize);

            Brain.SendUploadFileData(blockNr, block);
            blockNr += 1;
            bufferIndex += blockSize;
        }

        void FileUploadReady()
        {
            // Clears any earlier abort code so the loop below runs, and keeps keep-alive expiry
            // ignored and the idle timer off for the whole transfer.
            uploadErrorCode = -1;
            Brain.PerformingFileUpload = true;
            Global.IdleTimerDisabled = true;
            Network.IgnoreKeepAliveExpired = true;
            UploaderState = FileUploaderState.Sending;

            worker = new BackgroundWorker();
            worker.DoWork += (s, e) =>
            {
                LogHelper.SendMsg("FileUpload: begin sending...");

                // The loop runs on a worker thread but sends each block on SyncObject's thread, so
                // blockNr and bufferIndex change only there. The sleep spaces blocks by
                // uploadBlockInterval.
                while (bufferIndex < fileBuffer.Length)
                {
                    // file upload has been aborted
                    if (uploadErrorCode >= 0)
                        break;

                    SyncObject.Invoke(new Action(SendNextBlock), null);
                    worker.ReportProgress(0);
                    Thread.Sleep(uploadBlockInterval);
                }
            };
            worker.ProgressChanged += (sender, args) =>
            {
                // Fraction of bytes sent; for example, 2048 of 2500 gives about 0.82.
                var progress = (float)bufferIndex/fileBuffer.Length;
                OnFileUploaderProgress(progress);
            };
            worker.RunWorkerCompleted += (sender, args) =>
            {
                // An exception in the loop takes precedence over an abort code, and either one
                // ends the upload without sending Completed.
                if (args.Error != null)
                {
                    HandleError(args.Error.Message);
                    return;
                }

                if (uploadErrorCode >= 0)
                {
                    HandleuploadErrorCode();
                    return;
                }

                LogHelper.SendVerbose("FileUpload: finishing up...");

                // Allow the firmware to receive the previous blocks
                Global.Perform(uploadBlockInterval, _ =>
                {
                    Brain.SendUploadFileState(UploadFileState.Completed, "", 0);
                    UploaderState = FileUploaderState.Completed;
                });
            };

            worker.WorkerReportsProgress = true;
            worker.RunWorkerAsync();
        }

        protected virtual void FileUploadReceived()
        {
            UploaderState = FileUploaderState.Received;
        }

        void FileUploadStatus(UploadFileStatus status, UploadFileAbortError errorCode)
        {
            try
            {
                // Status values other than Ready, Abort and Received are ignored.
                switch (status)
                {
                    case UploadFileStatus.Ready:
                        FileUploadReady();
                        break;
                    case UploadFileStatus.Abort:
                        // While sending, the running worker loop stops and reports the code; before
                        // sending starts it is reported here.
                        uploadErrorCode = (int)errorCode;
                        if (UploaderState == FileUploaderState.Connecting)
                            HandleuploadErrorCode();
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

        /// <summary>
        /// All FTP callbacks run through SyncObject, and the client connects from the local address
        /// to the device's remote one. Every later step comes from the callbacks below, which
        /// subclasses override.
        /// </summary>
        protected void StartFTPUpload()
        {
            ftpClient = new DorvaNiaFTPClient(Network.LocalIpAddress)
            {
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
            // Clears any 426 reply kept from an earlier transfer.
            ftpError = null;
            Brain.PerformingFileUpload = true;
            Global.IdleTimerDisabled = true;
            Network.IgnoreKeepAliveExpired = true;
        }

        protected virtual void FTPClientMakeDirectoryCompleted(DorvaNiaFTPClient client, string directory)
        {
        }

        protected virtual void FTPClientChangeDirectoryCompleted(DorvaNiaFTPClient client, string directory)
        {
        }

        void FTPClientChangeDirectoryFailed(DorvaNiaFTPClient client, string directory)
        {
            HandleError($"Cannot change directory to: {directory}");
        }

        /// <summary>
        /// Marks the transfer Completed; the file counts as Received only when PutFileCompleted
        /// arrives.
        /// </summary>
        protected virtual void FTPClientDataConnectionClosed(DorvaNiaFTPClient client)
        {
            UploaderState = FileUploaderState.Completed;
        }

        protected virtual void FTPClientPutFileCompleted(DorvaNiaFTPClient client, string str)
        {
            // A 426 reply stored by FTPClientError turns this completion into an error, after the
            // Received state has been shown.
            UploaderState = FileUploaderState.Received;

            if (!string.IsNullOrEmpty(ftpError))
                HandleError($"FTP error reported: {ftpError}.");
        }

        void FTPClientPutFileFailed(DorvaNiaFTPClient client, string filename, string response)
        {
            HandleError($"Unable to upload: {filename}\n{response}");
        }

        void FTPClientProgress(DorvaNiaFTPClient client, float progress)
        {
            // The client reports percent, so 50 becomes 0.5.
            OnFileUploaderProgress(progress / 100);
        }

        void FTPClientError(DorvaNiaFTPClient client, string errorMsg)
        {
            // Replies starting with 426 are held until PutFileCompleted; every other FTP error
            // fails the upload at once.
            if (errorMsg.StartsWith("426"))
            {
                // Offically, we should check for error 426 after closing the data connection.
                // But this is more convenient since it's in a separate function
                ftpError = errorMsg;
            }
            else
            {
                HandleError(errorMsg);
            }
        }

        private void FTPClientException(DorvaNiaFTPClient client, Exception ex)
        {
            HandleError(ex.Message);
        }
    }
}
