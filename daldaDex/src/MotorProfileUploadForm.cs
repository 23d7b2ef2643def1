/*
 * Runs a motor profile upload, or deletion, through a MotorProfileUploader and reports the result
 * in this form. The constructor wires the uploader's success and error callbacks and picks a mode.
 * In automatic mode, OnLoad hides every input and starts the tasks at once. In manual mode, the
 * user picks the default profile set or one .sw file and clicks upload. EnableForm locks the
 * inputs and shows the wait labels while a task runs. The result handlers unlock the inputs,
 * report the outcome and close the form only after an all-files run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using daldaDex.Shared;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace daldaDex
{
    public class MotorProfileUploadForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// True when the form runs unattended, which is set by either autoMode or deleteMode, so
        /// deletion never waits for user input.
        /// </summary>
        private bool AutoMode { get; }

        private readonly MotorProfileUploader uploader;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnUpdateProfile;
        private DevExpress.XtraEditors.LabelControl lblFilename;
        private DevExpress.XtraEditors.ButtonEdit beFilename;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraEditors.CheckEdit ceUpdateUsingDefault;
        private DevExpress.XtraEditors.LabelControl lblPleaseWait1;
        private DevExpress.XtraEditors.LabelControl lblPleaseWait2;

        public MotorProfileUploadForm(bool autoMode, bool deleteMode = false)
        {
            InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);

            AutoMode = autoMode || deleteMode;

            // InitUploader runs once here, before any StartProfileTasks call from OnLoad or from
            // the button handler.
            uploader = new MotorProfileUploader
            {
                DeleteMode = deleteMode,
                OnFileUploaderState = HandleFileUploadState,
                OnFileUploaderProgress = HandleFileUploadProgress,
                OnFileUploaderSuccess = HandleFileUploadSuccess,
                OnFileUploaderError = HandleFileUploadError,
                SyncObject = this
            };
            uploader.InitUploader();

            if (AutoMode)
            {
                ceUpdateUsingDefault.Visible = false;

                lblFilename.Visible = false;
                beFilename.Visible = false;
            }
            else
            {
                // Manual mode starts with the default set checked, so the filename field stays
                // disabled until the box is cleared.
                ceUpdateUsingDefault.Checked = true;
                lblFilename.Enabled = false;
                beFilename.Enabled = false;
            }
            lblPleaseWait1.Text = "Please wait while new motor profile files are uploaded to DorvaNia...";
            lblPleaseWait2.Text = "(This may take several minutes)";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (AutoMode)
            {
                // Halving the height leaves room for just the wait labels; with the buttons and
                // control box removed, the result handlers are what close the form.
                Height = Height / 2;

                btnUpdateProfile.Visible = false;
                btnClose.Visible = false;

                ControlBox = false;

                TopMost = true;
            }

            // The labels are placed after the height change, because ShowPleaseWaitLabel centres
            // them against the current ClientSize.
            ShowPleaseWaitLabel(lblPleaseWait1);
            ShowPleaseWaitLabel(lblPleaseWait2);

            if (AutoMode)
            {
                if (uploader.DeleteMode)
                    lblPleaseWait1.Text = "Please wait while existing motor profile files are deleted from DorvaNia...";

                EnableForm(false);
                // Forcing UploadAllFiles true makes the success and error handlers close the form
                // when the task ends.
                uploader.UploadAllFiles = true;
                uploader.StartProfileTasks();
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The uploader is shut down before the base closing logic, however the form is closed.
            uploader.CloseUploader();
            base.OnClosing(e);
        }

        private void ShowPleaseWaitLabel(LabelControl label)
        {
            // Each call enlarges the font by one unit, so calling it twice on a label grows it
            // twice.
            label.Font = new Font(label.Font.FontFamily, label.Font.Size + 1);
            if (AutoMode)
            {
                // With a client height of 80 and a label height of 16, the base top is 40 - 8 =
                // 32. lblPleaseWait1 then moves up to 24, and lblPleaseWait2, whose name ends in
                // 2, moves down to 40, so the pair meets at the centre line.
                label.Height = label.CalcBestSize().Height;
                int halfHeight = label.Height / 2;
                label.Top = (ClientSize.Height / 2) - halfHeight;
                label.Top = label.Name.EndsWith("2") ? label.Top + halfHeight : label.Top - halfHeight;
            }
            label.Left = 0;
            label.Width = ClientSize.Width;
        }

        private void EnableForm(bool enable)
        {
            Cursor = enable ? Cursors.Default : Cursors.WaitCursor;

            ceUpdateUsingDefault.Enabled = enable;

            // The filename controls come back only when the default checkbox is clear, matching
            // ceUpdateUsingDefaultCheckedChanged.
            lblFilename.Enabled = enable && !ceUpdateUsingDefault.Checked;
            beFilename.Enabled = enable && !ceUpdateUsingDefault.Checked;

            btnUpdateProfile.Enabled = enable;
            btnClose.Enabled = enable;

            lblPleaseWait1.Visible = !enable;
            lblPleaseWait2.Visible = !enable;

            Platform.IdleTimerDisabled = !enable;
        }

        private void HandleFileUploadState(FileUploaderState obj)
        {
        }

        private void HandleFileUploadProgress(float obj)
        {
        }

        private void HandleFileUploadSuccess(string successMsg1, string successMsg2)
        {
            EnableForm(true);

            // The two parts are joined with a hyphen, so "Done" and "3 files" become "Done-3
            // files".
            Brain.OnInfoMessage.Invoke(string.Format("{0}-{1}", successMsg1, successMsg2));

            // After a single-file upload the form stays open for another choice; an all-files run
            // closes it with OK.
            if (uploader.UploadAllFiles)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void HandleFileUploadError(string errorMsg1, string errorMsg2)
        {
            EnableForm(true);

            // This mirrors the success path, but the parts are joined by a newline and an
            // all-files run closes with Cancel.
            ZaldaTix.DisplayError(string.Format("{0}\n{1}", errorMsg1, errorMsg2));

            if (uploader.UploadAllFiles)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void btnUpdateProfileClick(object sender, EventArgs e)
        {
            // A file is required only when the default set is unchecked; an empty field shows an
            // error and nothing starts.
            if (!ceUpdateUsingDefault.Checked && (string.IsNullOrEmpty(beFilename.Text)))
            {
                ZaldaTix.DisplayError("Please select a motor profile file");
                return;
            }

            EnableForm(false);
            // SingleFileName is copied even when the default set is chosen; only the checkbox
            // decides UploadAllFiles.
            uploader.UploadAllFiles = ceUpdateUsingDefault.Checked;
            uploader.SingleFileName = beFilename.Text;
            uploader.StartProfileTasks();
        }

        private void beProfileNameButtonClick(object sender, ButtonPressedEventArgs e)
        {
            openFileDialog.Title = "Select Motor Profile File";
            openFileDialog.Filter = "DorvaNia Motor Profile Files (*.sw) | *.sw";
            openFileDialog.DefaultExt = ".sw";
            // The dialog opens in the Firmware folder beside the running assembly, and the path is
            // written only when the user confirms.
            openFileDialog.InitialDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Firmware";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                beFilename.Text = openFileDialog.FileName;
        }

        private void ceUpdateUsingDefaultCheckedChanged(object sender, EventArgs e)
        {
            lblFilename.Enabled = !ceUpdateUsingDefault.Checked;
            beFilename.Enabled = !ceUpdateUsingDefault.Checked;
        }

        private void btnCloseClick(object sender, EventArgs e)
        {
            // The designer also gives btnClose a DialogResult of Cancel, so a modal caller sees
            // Cancel.
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdateProfile = new DevExpress.XtraEditors.SimpleButton();
            this.lblFilename = new DevExpress.XtraEditors.LabelControl();
            this.beFilename = new DevExpress.XtraEditors.ButtonEdit();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ceUpdateUsingDefault = new DevExpress.XtraEditors.CheckEdit();
            this.lblPleaseWait1 = new DevExpress.XtraEditors.LabelControl();
            this.lblPleaseWait2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.beFilename.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUpdateUsingDefault.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(255, 136);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(140, 23);
            this.btnClose.TabIndex = 22;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnCloseClick);
            // 
            // btnUpdateProfile
            // 
            this.btnUpdateProfile.Location = new System.Drawing.Point(110, 136);
            this.btnUpdateProfile.Name = "btnUpdateProfile";
            this.btnUpdateProfile.Size = new System.Drawing.Size(140, 23);
            this.btnUpdateProfile.TabIndex = 25;
            this.btnUpdateProfile.Text = "Upload Motor Profiles";
            this.btnUpdateProfile.Click += new System.EventHandler(this.btnUpdateProfileClick);
            // 
            // lblFilename
            // 
            this.lblFilename.Location = new System.Drawing.Point(18, 39);
            this.lblFilename.Name = "lblFilename";
            this.lblFilename.Size = new System.Drawing.Size(112, 13);
            this.lblFilename.TabIndex = 24;
            this.lblFilename.Text = "Select Motor Profile File";
            // 
            // beFilename
            // 
            this.beFilename.Location = new System.Drawing.Point(16, 54);
            this.beFilename.Name = "beFilename";
            this.beFilename.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beFilename.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beProfileNameButtonClick);
            this.beFilename.Size = new System.Drawing.Size(477, 20);
            this.beFilename.TabIndex = 23;
            // 
            // ceUpdateUsingDefault
            // 
            this.ceUpdateUsingDefault.EditValue = true;
            this.ceUpdateUsingDefault.Location = new System.Drawing.Point(18, 12);
            this.ceUpdateUsingDefault.Name = "ceUpdateUsingDefault";
            this.ceUpdateUsingDefault.Properties.Caption = "Update using the default motor profile files";
            this.ceUpdateUsingDefault.Size = new System.Drawing.Size(311, 19);
            this.ceUpdateUsingDefault.TabIndex = 26;
            this.ceUpdateUsingDefault.CheckedChanged += new System.EventHandler(this.ceUpdateUsingDefaultCheckedChanged);
            // 
            // lblPleaseWait1
            // 
            this.lblPleaseWait1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblPleaseWait1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPleaseWait1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPleaseWait1.Location = new System.Drawing.Point(10, 84);
            this.lblPleaseWait1.Name = "lblPleaseWait1";
            this.lblPleaseWait1.Size = new System.Drawing.Size(483, 13);
            this.lblPleaseWait1.TabIndex = 27;
            this.lblPleaseWait1.Text = "Please wait....";
            this.lblPleaseWait1.Visible = false;
            // 
            // lblPleaseWait2
            // 
            this.lblPleaseWait2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblPleaseWait2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPleaseWait2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPleaseWait2.Location = new System.Drawing.Point(10, 106);
            this.lblPleaseWait2.Name = "lblPleaseWait2";
            this.lblPleaseWait2.Size = new System.Drawing.Size(483, 13);
            this.lblPleaseWait2.TabIndex = 28;
            this.lblPleaseWait2.Text = "Please wait....";
            this.lblPleaseWait2.Visible = false;
            // 
            // MotorProfileUploadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 171);
            this.Controls.Add(this.lblPleaseWait2);
            this.Controls.Add(this.lblPleaseWait1);
            this.Controls.Add(this.ceUpdateUsingDefault);
            this.Controls.Add(this.btnUpdateProfile);
            this.Controls.Add(this.lblFilename);
            this.Controls.Add(this.beFilename);
            this.Controls.Add(this.btnClose);
            this.Name = "MotorProfileUploadForm";
            this.Text = "Upload Motor Profile Files";
            ((System.ComponentModel.ISupportInitialize)(this.beFilename.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUpdateUsingDefault.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
