#region Using

using System;
using System.Text;
using System.Windows.Forms;
using Raize.CodeSiteLogging;

#endregion

namespace daldaDex
{
    /// <summary>
    /// These are the jobs this manager can run over one FTP connection. The FTP callbacks branch on
    /// the selected task.
    /// </summary>
    enum FTPTask
    {
        DeleteNetworkSettings,
        DeleteMotorProfiles,
        RetrieveTrajectoryFile
    }
    /// <summary>
    /// These are the steps of the network-settings delete. The value decides which file is deleted
    /// next and when the job is finished.
    /// </summary>
    enum DeleteNetworkSettingsState
    {
        DeleteNetworkSettings,
        DeleteNetworkId,
        DeleteTrajectory
    }
    /// <summary>
    /// This is used to marshal the message calls onto the UI thread through Control.Invoke.
    /// </summary>
    delegate void ShowMessageDelegate(string msg);

    class FTPTaskManager
    {
        /// <summary>
        /// Gets or sets the FTP task.
        /// </summary>
        /// <value>
        /// The ftp task.
        /// </value>
        private FTPTask FtpTask { get; set; }
        /// <summary>
        /// The DorvaNia FTP client
        /// </summary>
        private readonly DorvaNiaFTPClient cdFTPClient;
        /// <summary>
        /// Gets or sets the parent form.
        /// </summary>
        /// <value>
        /// The parent form.
        /// </value>
        /// <remarks>
        /// The error message may come from a different thread so we use
        /// this form to invoke the ZaldaTix on the correct thread
        /// </remarks>
        private Form ParentForm { get; set; }
        /// <summary>
        /// The profile folders
        /// </summary>
        private readonly string[] profileFolders = {"/SETUPDATA/MP32", "/SETUPDATA/FAULHABER"};
        /// <summary>
        /// The profile files
        /// </summary>
        private readonly string[] profileFiles = {"MP32EN512POSAddr_1a.sw", "MP32EN512POSAddr_1b.sw", 
            "FAULHABEREN512POSAddr_1a.sw", "FAULHABEREN512POSAddr_1b.sw"};
        /// <summary>
        /// The delete network settings state
        /// </summary>
        private DeleteNetworkSettingsState deleteNetworkSettingsState;
        /// <summary>
        /// The file index
        /// </summary>
        private int fileIndex;
        /// <summary>
        /// The folder index
        /// </summary>
        private int folderIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="FTPTaskManager" /> class.
        /// </summary>
        public FTPTaskManager()
        {
            // Every step of a task is driven from these callbacks. Each handler issues the next
            // FTP command, so a task runs as a chain of asynchronous completions.
            cdFTPClient = new DorvaNiaFTPClient(Network.LocalIpAddress)
            {
                OnConnect = ftpClientConnect,
                OnChangeDirectoryCompleted = ftpClientDirectoryChangeCompleted,
                OnChangeDirectoryFailed = ftpClientDirectoryChangeFailed,
                OnDeleteFileCompleted = ftpClientDeleteFileCompleted,
                OnDeleteFileFailed = ftpClientDeleteFileFailed,
                OnGetFileCompleted = ftpClientGetFileCompleted,
                OnGetFileFailed = ftpClientGetFileFailed,
                OnProgress = ftpClientProgress,
                OnException = ftpClientException,
                OnFTPError = FTPClientError
            };
        }

        #region Public Methods

        /// <summary>
        /// Runs this FTP task.
        /// </summary>
        public void Run()
        {
            // Connecting only starts the chain. The actual work begins in ftpClientConnect.
            cdFTPClient.Connect(Network.RemoteIpAddress);
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Closes the FTP connection.
        /// </summary>
        private void CloseFTP()
        {
            // Keep-alive expiry is re-enabled when the connection ends, whether the task succeeded
            // or failed.
            Network.IgnoreKeepAliveExpired = false;
            cdFTPClient.Close();

            // After closing, the form reference is cleared, so later message calls run on whatever
            // thread calls them.
            ParentForm = null;
        }

        /// <summary>
        /// Shows an error message.
        /// </summary>
        /// <param name="msg">The MSG.</param>
        private void ShowError(string msg)
        {
            // Callbacks may arrive on a worker thread. The message box is shown on the form's
            // thread by re-entering this method there.
            if (ParentForm != null && ParentForm.InvokeRequired)
            {
                ParentForm.Invoke(new ShowMessageDelegate(ShowError), msg);
                return;
            }
            // Any error ends the task. The message is shown first, and then the connection is
            // closed.
            ZaldaTix.DisplayError(msg);

            CloseFTP();
        }

        /// <summary>
        /// Shows a success message.
        /// </summary>
        /// <param name="msg">The MSG.</param>
        private void ShowSuccess(string msg)
        {
            if (ParentForm != null && ParentForm.InvokeRequired)
            {
                ParentForm.Invoke(new ShowMessageDelegate(ShowSuccess), msg);
                return;
            }
            // On success the connection is closed before the message is shown, so it is not held
            // open while the dialog waits.
            CloseFTP();
            ZaldaTix.DisplayMessage(msg);
        }
        #endregion

        #region FTP Event Handlers

        /// <summary>
        /// Occurs when FTP connects.
        /// </summary>
        /// <param name="client">The client.</param>
        private void ftpClientConnect(DorvaNiaFTPClient client)
        {
            switch (FtpTask)
            {
                case FTPTask.DeleteNetworkSettings:
                    // The sequence starts at NetworkId.xml. The state moves on in
                    // ftpClientDeleteFileCompleted.
                    deleteNetworkSettingsState = DeleteNetworkSettingsState.DeleteNetworkId;
                    cdFTPClient.ChangeDirectory("/SETTINGS/NETWORK");
                    break;
                case FTPTask.DeleteMotorProfiles:
                    // Motor profiles are handled one folder at a time, starting from folderIndex.
                    cdFTPClient.ChangeDirectory(profileFolders[folderIndex]);
                    break;
                case FTPTask.RetrieveTrajectoryFile:
                    cdFTPClient.ChangeDirectory("/XML/Trajectory");
                    break;
            }
        }

        /// <summary>
        /// Occurs when FTP directory has been changed completed.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="directory">The directory.</param>
        private void ftpClientDirectoryChangeCompleted(DorvaNiaFTPClient client, string directory)
        {
            switch (FtpTask)
            {
                case FTPTask.DeleteNetworkSettings:
                    // This handler is reached twice in the network task: once in /SETTINGS/NETWORK
                    // for NetworkId.xml, and again in /XML/Trajectory once the state is
                    // DeleteTrajectory.
                    cdFTPClient.DeleteFile(deleteNetworkSettingsState == DeleteNetworkSettingsState.DeleteNetworkId ? 
                        "NetworkId.xml" : "Trajectory.xml");
                    break;
                case FTPTask.DeleteMotorProfiles:
                    // The file list is tried in every folder, so each folder gets all four names.
                    cdFTPClient.DeleteFile(profileFiles[fileIndex]);
                    break;
                case FTPTask.RetrieveTrajectoryFile:
                    cdFTPClient.GetFile("Trajectory.xml");
                    break;
            }
        }

        /// <summary>
        /// Occurs when FTP directory chagne has failed.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="directory">The directory.</param>
        private void ftpClientDirectoryChangeFailed(DorvaNiaFTPClient client, string directory)
        {
            ShowError("Unable to change directory to " + directory);
        }

        /// <summary>
        /// Occurs when delete file has completed.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="fileName">Name of the file.</param>
        private void ftpClientDeleteFileCompleted(DorvaNiaFTPClient client, string fileName)
        {
            switch (FtpTask)
            {
                // The order is NetworkId.xml, then NetworkSettings.xml in the same folder, then a
                // directory change to delete Trajectory.xml. The third completion reports success.
                case FTPTask.DeleteNetworkSettings:
                    if (deleteNetworkSettingsState == DeleteNetworkSettingsState.DeleteNetworkId)
                    {
                        deleteNetworkSettingsState = DeleteNetworkSettingsState.DeleteNetworkSettings;
                        cdFTPClient.DeleteFile("NetworkSettings.xml");
                    }
                    else if (deleteNetworkSettingsState == DeleteNetworkSettingsState.DeleteNetworkSettings)
                    {
                        deleteNetworkSettingsState = DeleteNetworkSettingsState.DeleteTrajectory;
                        cdFTPClient.ChangeDirectory("/XML/Trajectory");
                    }
                    else
                    {
                        ShowSuccess("Network settings successfully deleted");
                    }
                    break;

                case FTPTask.DeleteMotorProfiles:
                    // With 4 files and 2 folders, this runs 8 deletes before success. fileIndex is
                    // reset for each new folder.
                    if (fileIndex < profileFiles.Length - 1)
                    {
                        fileIndex++;
                        cdFTPClient.DeleteFile(profileFiles[fileIndex]);
                    }
                    else
                    {
                        if (folderIndex == profileFolders.Length - 1)
                        {
                            ShowSuccess("Profile files successfully deleted");
                        }
                        else
                        {
                            fileIndex = 0;
                            folderIndex++;
                            cdFTPClient.ChangeDirectory(profileFolders[folderIndex]);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Occurs when FTP delete file has failed.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="response">The response.</param>
        private void ftpClientDeleteFileFailed(DorvaNiaFTPClient client, string fileName, string response)
        {
            // ignore this, possibly doesnt exist... go on..
            ftpClientDeleteFileCompleted(client, fileName);
        }

        /// <summary>
        /// Occurs when FTP progress changes.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="progress">The progress.</param>
        private void ftpClientProgress(DorvaNiaFTPClient client, float progress)
        {
        }

        /// <summary>
        /// Occurs when FTP has an exception.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="ex">The ex.</param>
        private void ftpClientException(DorvaNiaFTPClient client, Exception ex)
        {
            ShowError("FTP Exception: " + ex.Message);
        }

        /// <summary>
        /// Occurs when the client has an FTP error.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="errorMsg">The error MSG.</param>
        private void FTPClientError(DorvaNiaFTPClient client, string errorMsg)
        {
            ShowError(errorMsg);
        }

        /// <summary>
        /// Occurs when FTP get file has completed
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="receiveBuffer">The receive buffer.</param>
        private void ftpClientGetFileCompleted(DorvaNiaFTPClient client, byte[] receiveBuffer)
        {
            // The dialog must be created on the UI thread, so the call is marshalled like the
            // message methods.
            if (ParentForm != null && ParentForm.InvokeRequired)
            {
                ParentForm.Invoke(new FTPGetCompletedDelegate(ftpClientGetFileCompleted), client, receiveBuffer);
                return;
            }

            // The connection is closed before the viewer opens, because ShowDialog blocks until
            // the user closes it.
            CloseFTP();

            // The file is decoded as UTF-8 and also sent to the CodeSite log.
            var contents = Encoding.UTF8.GetString(receiveBuffer);
            CodeSite.SendMsg(contents);

            var viewer = new FileViewer
            {
                Text = @"Trajectory.xml",
                Contents = contents
            };
            viewer.ShowDialog();
        }

        /// <summary>
        ///  Occurs when FTP get file has failed.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="response">The response.</param>
        private void ftpClientGetFileFailed(DorvaNiaFTPClient client, string fileName, string response)
        {
            ShowError(string.Format("Unable to GET file: {0}\n{1}", fileName, response));
        }
        #endregion
    }
}
