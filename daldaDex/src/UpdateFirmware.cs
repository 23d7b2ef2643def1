/*
 * Drives a modal dialog that uploads controller firmware through a FirmwareUploader and reports
 * progress. The constructor wires the uploader's callbacks to the handlers here, and
 * btnUpdateClick picks a file and calls StartUpdate. The uploader then reports back through the
 * state, progress, success and error handlers. The Update button's caption, "Update" or "Abort",
 * is the only record of whether an upload is running. OnClosing decides the final DialogResult,
 * and on any close it does not cancel it stops the timer and closes the uploader.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using daldaDex.Resources;
using daldaDex.Shared;
using Controller = daldaDex.Shared.Brain;
using Strings = daldaDex.Resources.Strings;
using Timer = System.Windows.Forms.Timer;

namespace daldaDex
{
    public partial class UpdateFirmware : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set by btnUpdateClick just before StartUpdate passes it to the uploader: either the
        /// required firmware name inside Platform.FirmwareFolder or the path typed or picked in
        /// beFilename.
        /// </summary>
        private string selectedFilename;
        private readonly Timer closeFormTimer;
        private bool IsDorvaNia { get { return Shared.LicenseManager.Manager.IsDorvaNia; } }
        private readonly FirmwareUploader firmwareUploader;
        /// <summary>
        /// Set only by HandleFileUploadSuccess and cleared by StartUpdate and
        /// HandleFileUploadError. OnClosing reads it to accept the close without asking the user.
        /// </summary>
        private bool successfulUpdate;

        public UpdateFirmware()
        {
            InitializeComponent();

            DevExpressHelper.UpdateStyleSettings(this);

            lblCurrentFirmwareVersion.Text = "Current Firmware Version";
            lblRequiredFirmwareVersion.Text = "Required Firmware Version";

            lblCurrentVersion.Text = Controller.FirmwareVersion.ToString();
            lblRequiredVersion.Text = Controller.RequiredFirmwareVersion.ToString();

            progressBar.Visible = false;
            
            lblDisconnect.Text = Strings.FirmwareUpdateDisconnect;

            // This is the delay in milliseconds before a successful update closes the dialog:
            // 20000 for DorvaNia and 5000 otherwise.
            int delayTime = IsDorvaNia ? 20000 : 5000;
            // The timer is created disabled and only HandleFileUploadSuccess starts it. Setting
            // DialogResult in the Tick handler closes the modal form, which runs OnClosing, where
            // successfulUpdate keeps the result at OK.
            closeFormTimer = new Timer {Enabled = false, Interval = delayTime};
            closeFormTimer.Tick += (sender, args) =>
                    {
                        closeFormTimer.Stop();
                        DialogResult = DialogResult.OK;
                    };

            firmwareUploader = new FirmwareUploader
            {
                MotorStatusReceived = HandleMotorStatus,
                OnFileUploaderState = HandleFileUploadState,
                OnFileUploaderProgress = HandleFileUploadProgress,
                OnFileUploaderSuccess = HandleFileUploadSuccess,
                OnFileUploaderError = HandleFileUploadError,
                SyncObject = this
            };
            // Runs after every callback is assigned, so handlers such as HandleMotorStatus are in
            // place before the uploader can report anything.
            firmwareUploader.InitUploader();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!DeveloperHelper.DeveloperMode)
            {
                ceUpdateUsingRequired.Visible = false;
                lblFilename.Visible = false;
                beFilename.Visible = false;

                // Outside developer mode the file-selection controls are hidden, so the progress,
                // result and button rows move up into the freed space. For example, a progress bar
                // 18 high whose top is 12 below lblRequiredVersion puts lblProgress 6 below it,
                // and the client area then ends 8 below the buttons.
                progressBar.Top = lblRequiredVersion.Bottom + 12;
                lblProgress.Top = progressBar.Bottom + 6;
                lblResult.Top = lblProgress.Bottom + 6;
                btnUpdate.Top = lblResult.Bottom + 12;
                btnClose.Top = btnUpdate.Top;
                btnHelp.Top = btnClose.Top;
                ClientSize = new System.Drawing.Size(ClientSize.Width, btnUpdate.Bottom + 8);
            }

            Text = "Update Firmware";

            btnUpdate.Enabled = !firmwareUploader.WaitingForMotors;

            // The warning sits exactly where lblProgress is and is brought to the front, so it
            // covers the progress text while the uploader waits for motors to be disconnected.
            lblDisconnect.Top = lblProgress.Top;
            lblDisconnect.Visible = firmwareUploader.WaitingForMotors;
            lblDisconnect.BringToFront();

            lblProgress.Visible = false;
            lblResult.Visible = false;
        }

        private void UpdateLabel(DevExpress.XtraEditors.LabelControl label, System.Drawing.Color color, string text)
        {
            label.Visible = true;
            label.ForeColor = color;
            label.Text = text;
        }
          
        protected override void OnClosing(CancelEventArgs e)
        {
            // Ignore is set only by HandleFileUploadSuccess after a slave update, so that close is
            // logged and then allowed without any check.
            if (DialogResult == DialogResult.Ignore)
            {
                LogHelper.SendMsg("FirmwareUpdate: closing after slave update");
            }
            else if (successfulUpdate || Controller.FirmwareVersionOKAfterUpdate)
            {
                LogHelper.SendMsg("FirmwareUpdate: closing from Done button with valid firmware");
                DialogResult = DialogResult.OK;
            }
            else if (NativeMethods.ShiftPressed)
            {
                LogHelper.SendMsg("FirmwareUpdate: closing from Done button with Shift pressed");
                DialogResult = DialogResult.OK;
            }
            else if (!ZaldaTix.DisplayConfirm(Strings.kFirmwareUpdateIncompatible))
            {
                e.Cancel = true;
            }
            else
            {
                LogHelper.SendMsg("FirmwareUpdate: closing from Done button with invalid firmware");
                DialogResult = DialogResult.Cancel;
            }

            // Cleanup runs only when the close goes ahead, so a cancelled close leaves the
            // uploader and timer running.
            if (!e.Cancel)
            {
                closeFormTimer.Stop();
                firmwareUploader.CloseUploader();
            }

            base.OnClosing(e);
        }

        private void StartUpdate()
        {
            successfulUpdate = false;

            // Disabling the form also changes the button caption to "Abort", and btnUpdateClick
            // uses that caption to send the next click to AbortUploader.
            EnableForm(false);
            UpdateLabel(lblProgress, System.Drawing.Color.Green , "");
            UpdateLabel(lblResult, System.Drawing.Color.Red, "");

            firmwareUploader.StartFirmwareUpdate(selectedFilename);
        }
        
        private void HandleMotorStatus()
        {
            btnUpdate.Enabled = !firmwareUploader.WaitingForMotors;
            lblDisconnect.Visible = firmwareUploader.WaitingForMotors;

            // When the required-version box is checked, the update starts on its own as soon as
            // the motors are no longer reported, through the same path as a button click.
            if (ceUpdateUsingRequired.Checked && !firmwareUploader.WaitingForMotors)
            {
                btnUpdateClick(null, null);
            }
        }

        private void HandleFileUploadState(FileUploaderState state)
        {
            switch (state)
            {
                case FileUploaderState.Connecting:
                    lblProgress.Text = "Connecting...";
                    break;
                case FileUploaderState.Sending:
                    lblProgress.Text = "Sending firmware...";
                    progressBar.Visible = true;
                    break;
                case FileUploaderState.WaitingFTP:
                    lblProgress.Text = "Waiting for FTP transfer to finish...";
                    break;
                case FileUploaderState.Received:
                case FileUploaderState.Completed:
                    break;
                case FileUploaderState.PostUploadTasks:
                    if (IsDorvaNia)
                    {
                        lblProgress.Text = "Writing to flash...";
                        btnUpdate.Enabled = false;
                    }
                    else
                    {
                        lblProgress.Text = "Updating firmware on slave controller...";
                        // For a non-DorvaNia controller the button stays enabled while the slave
                        // controller updates. It still reads "Abort", so the user can abort at
                        // this stage. During the DorvaNia flash write it is disabled.
                        btnUpdate.Enabled = true;
                    }
                    break;
            }
        }

        private void HandleFileUploadProgress(float progress)
        {
            // The value is scaled by 100 and rounded, so a progress of 0.456 sets the position to
            // 46.
            progressBar.Position = (int)Math.Round(progress * 100);

            // In developer mode, once the uploader reports a non-zero post-update time, lblResult
            // shows the elapsed time in white.
            if (DeveloperHelper.DeveloperMode && (firmwareUploader.PostUpdateElapsed != TimeSpan.Zero))
            {
                UpdateLabel( lblResult, System.Drawing.Color.White, string.Format("Elapsed: {0}", Global.TimeIntervalString(firmwareUploader.PostUpdateElapsed, 0)) );
            }
        }

        private void HandleFileUploadSuccess(string successMsg1, string successMsg2)
        {
            EnableForm(true);
            successfulUpdate = true;

            // The bar is filled on success and on error alike, so it always ends at its maximum
            // when an upload ends.
            progressBar.Position = progressBar.Properties.Maximum;
            UpdateLabel(lblProgress, System.Drawing.Color.Green, successMsg1);
            UpdateLabel(lblResult, System.Drawing.Color.Green, successMsg2);

            // For a slave update the result is read from the second message. If it contains
            // "power-cycle" the result becomes None and the form stays open. Otherwise Ignore
            // closes the dialog at once, and OnClosing lets it close without asking.
            if (Controller.SlaveUpdateResultRequested)
            {
                bool success = successMsg2.Contains("power-cycle");
                DialogResult = success ? DialogResult.None : DialogResult.Ignore;
            }
            else
            {
                closeFormTimer.Start();
            }
        }

        private void HandleFileUploadError(string errorMsg1, string errorMsg2)
        {
            EnableForm(true);
            successfulUpdate = false;

            progressBar.Position = progressBar.Properties.Maximum;
            UpdateLabel(lblProgress, System.Drawing.Color.Red, errorMsg1);
            UpdateLabel(lblResult, System.Drawing.Color.Red, errorMsg2);
        }

        private void EnableForm(bool enable)
        {
            ceUpdateUsingRequired.Enabled = enable;
            // The file controls are enabled only when the form is enabled and no required version
            // is in use. This keeps the same rule as ceUpdateUsingRequiredCheckedChanged.
            lblFilename.Enabled = enable && !ceUpdateUsingRequired.Checked;
            beFilename.Enabled = enable && !ceUpdateUsingRequired.Checked;
            btnUpdate.Text = enable ? "Update" : "Abort";
            btnClose.Enabled = enable;
        }

        private void ceUpdateUsingRequiredCheckedChanged(object sender, EventArgs e)
        {
            lblFilename.Enabled = !ceUpdateUsingRequired.Checked;
            beFilename.Enabled = !ceUpdateUsingRequired.Checked;
        }

        private void beFirmwareFileNameButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // DorvaNia firmware comes as .bin and other controllers use .img. Zip archives are
            // accepted for both.
            string ext = IsDorvaNia ? ".bin" : ".img";
            openFileDialog.Title = @"Select Firmware File";
            // With ".img" the filter becomes "Firmware Files (*.zip;*.img) | *.zip;*.img". The
            // part before the bar is the text shown and the part after it is the pattern used to
            // match files.
            openFileDialog.Filter = string.Format("Firmware Files (*.zip;*{0}) | *.zip;*{1}",ext,ext);
            openFileDialog.DefaultExt = ext;
            openFileDialog.InitialDirectory = Platform.FirmwareFolder;

            // If the dialog is cancelled, beFilename keeps its previous text.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                beFilename.Text = openFileDialog.FileName;
            }
        }

        private void btnUpdateClick(object sender, EventArgs e)
        {
            // The caption reads "Abort" only between StartUpdate and a success or error callback,
            // which calls EnableForm(true).
            if ( btnUpdate.Text == "Abort" )
            {
                LogHelper.SendMsg("FirmwareUpdate: Abort button clicked");
                firmwareUploader.AbortUploader();
            }
            else
            {
                if (ceUpdateUsingRequired.Checked)
                {
                    // The required file name is only combined with the firmware folder and is not
                    // checked for existence here, unlike a manually chosen file.
                    selectedFilename = firmwareUploader.RequiredFirmwareFileName;
                    selectedFilename = Path.Combine(Platform.FirmwareFolder, selectedFilename);
                }
                else
                {
                    // An empty or mistyped path fails this check, and the update does not start.
                    if (!File.Exists(beFilename.Text))
                    {
                        ZaldaTix.DisplayMessage("Please select a valid firmware file");
                        return;
                    }
                    
                    selectedFilename = beFilename.Text;
                }

                LogHelper.SendMsg("FirmwareUpdate: Update button clicked");
                StartUpdate();
            }
        }

        private void btnCloseClick(object sender, EventArgs e)
        {
            // Close goes through OnClosing, which may still cancel it or change the DialogResult.
            Close();
        }

        private void btnHelpClick(object sender, EventArgs e)
        {
            Help.ShowHelp(this, AppGlobal.HelpFile, HelpNavigator.Topic, "update_dorvania_firmware.htm");
        }
    }
}
