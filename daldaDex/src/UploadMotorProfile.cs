/*
 * Sets up the shared MotorProfileUpdater (mode, callbacks, sync object) in the constructor, then
 * starts it either from OnLoad in auto mode or from the update button. While work runs,
 * EnableForm(false) locks the controls, shows the red wait labels and disables the global idle
 * timer, and the success or error callback turns all of that back on. When the full file set was
 * requested, the callback also closes the dialog with OK or Cancel. In auto mode the form is
 * halved in height, loses its buttons and control box, and stacks both wait labels around its
 * centre.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Linq;

namespace daldaDex
{
    /// <summary>
    /// Dialog that uploads motor profile files to DorvaNia, or deletes them in delete mode. In
    /// auto mode it runs without user input and closes itself when the updater reports back.
    /// </summary>
    public class UploadMotorProfile : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnUpdateProfile;
        private DevExpress.XtraEditors.LabelControl lblFilename;
        private DevExpress.XtraEditors.ButtonEdit beFilename;
        private OpenFileDialog openFileDialog;
        private DevExpress.XtraEditors.CheckEdit ceUpdateUsingDefault;
        private DevExpress.XtraEditors.LabelControl lblPleaseWait1;
        private DevExpress.XtraEditors.LabelControl lblPleaseWait2;

        /// <summary>
        /// Only settable from outside; the constructor ORs in the delete flag, so a delete is
        /// always handled as an auto run.
        /// </summary>
        public bool AutoMode { private get; set; }

        public UploadMotorProfile(bool autoMode, bool deleteMode)
        {
            InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
            AutoMode = autoMode | deleteMode;

            // Handlers and this form are registered on the updater before Start can be reached
            // from OnLoad or the button.
            MotorProfileUpdater.DeleteMode = deleteMode;
            MotorProfileUpdater.SuccessHandler = HandleSuccess;
            MotorProfileUpdater.ErrorHandler = HandleError;
            MotorProfileUpdater.SyncObject = this;

            if (AutoMode)
            {
                ceUpdateUsingDefault.Visible = false;
                lblFilename.Visible = false;
                beFilename.Visible = false;
            }
            else
            {
                // Manual mode begins on the default files, so the file name box stays disabled
                // until the check box is cleared.
                ceUpdateUsingDefault.Checked = true;
                lblFilename.Enabled = false;
                beFilename.Enabled = false;
            }

            lblPleaseWait1.Text = "Please wait while new motor profile files are uploaded to DorvaNia...";
            lblPleaseWait2.Text = "(This may take several minutes)";
        }

        private void ShowPleaseWaitLabel(DevExpress.XtraEditors.LabelControl label)
        {
            // Each call grows the font by one size unit, and OnLoad calls it once per label.
            label.Font = new Font(label.Font.FontFamily, label.Font.Size + 1);

            if (AutoMode)
            {
                // Worked case: label height 16 gives halfHeight 8; with a client height of 80, Top
                // becomes 32, then 40 for a name ending in "2" and 24 otherwise, so the two labels
                // meet at the centre line. This depends on the label names ending in "1" and "2".
                label.Height = label.CalcBestSize().Height;
                int halfHeight = label.Height / 2;
                label.Top = (ClientSize.Height / 2) - halfHeight;
                label.Top = label.Name.EndsWith("2") ? label.Top + halfHeight : label.Top - halfHeight;
            }
            // Full client width with the labels' centred text alignment keeps each message centred
            // horizontally.
            label.Left = 0;
            label.Width = ClientSize.Width;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (AutoMode)
            {
                // Height is halved before the labels are placed, so their centring uses the
                // reduced client height.
                Height = Height / 2;
                btnUpdateProfile.Visible = false;
                btnClose.Visible = false;
                ControlBox = false;
                TopMost = true;
            }

            ShowPleaseWaitLabel(lblPleaseWait1);
            ShowPleaseWaitLabel(lblPleaseWait2);

            if (AutoMode)
            {
                if (MotorProfileUpdater.DeleteMode)
                {
                    lblPleaseWait1.Text = "Please wait while existing motor profile files are deleted from DorvaNia...";
                }
                EnableForm(false);
                // A true UploadAllFiles makes HandleSuccess and HandleError close the dialog,
                // which an auto run needs because it has no Close button.
                MotorProfileUpdater.UploadAllFiles = true;
                MotorProfileUpdater.Start();
            }
        }

        private void EnableForm(bool enable)
        {
            Cursor = enable ? Cursors.Default : Cursors.WaitCursor;

            ceUpdateUsingDefault.Enabled = enable;
            // The file name controls are enabled only when the form is enabled and the default
            // option is unchecked.
            lblFilename.Enabled = enable && !ceUpdateUsingDefault.Checked;
            beFilename.Enabled = enable && !ceUpdateUsingDefault.Checked;
            btnUpdateProfile.Enabled = enable;
            btnClose.Enabled = enable;
            lblPleaseWait1.Visible = !enable;
            lblPleaseWait2.Visible = !enable;

            // The global idle timer stays off for the whole time controls are locked.
            Global.IdleTimerDisabled = !enable;
        }

        private void btnUpdateProfileClick(object sender, EventArgs e)
        {
            // A custom upload needs a file name; with the default option checked, an empty box is
            // accepted.
            if (!ceUpdateUsingDefault.Checked && string.IsNullOrEmpty(beFilename.Text))
            {
                ZaldaTix.DisplayError("Please select a motor profile file");
                return;
            }
            EnableForm(false);
            MotorProfileUpdater.UploadAllFiles = ceUpdateUsingDefault.Checked;
            MotorProfileUpdater.SingleFileName = beFilename.Text;
            MotorProfileUpdater.Start();
        }

        private void btnCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        private void HandleSuccess(string msg)
        {
            EnableForm(true);
            Brain.OnInfoMessage(msg);
            // Only full-set runs close here; a single-file upload leaves the dialog open for
            // another attempt.
            if (MotorProfileUpdater.UploadAllFiles)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void HandleError(string msg)
        {
            EnableForm(true);
            ZaldaTix.DisplayError(msg);
            if (MotorProfileUpdater.UploadAllFiles)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void beProfileNameButtonClick(object sender, ButtonPressedEventArgs e)
        {
            openFileDialog.Title = "Select Motor Profile File";
            openFileDialog.Filter = "DorvaNia Motor Profile Files (*.sw) | *.sw";
            openFileDialog.DefaultExt = ".sw";
            // The picker opens in a Firmware folder beside the running executable.
            openFileDialog.InitialDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Firmware";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                beFilename.Text = openFileDialog.FileName;
            }
        }

        private void ceUpdateUsingDefaultCheckedChanged(object sender, EventArgs e)
        {
            lblFilename.Enabled = !ceUpdateUsingDefault.Checked;
            beFilename.Enabled = !ceUpdateUsingDefault.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.btnUpdateProfile.Text = "Update Motor Profiles";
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
            this.lblPleaseWait1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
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
            this.lblPleaseWait2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblPleaseWait2.Location = new System.Drawing.Point(10, 106);
            this.lblPleaseWait2.Name = "lblPleaseWait2";
            this.lblPleaseWait2.Size = new System.Drawing.Size(483, 13);
            this.lblPleaseWait2.TabIndex = 28;
            this.lblPleaseWait2.Text = "Please wait....";
            this.lblPleaseWait2.Visible = false;
            // 
            // UploadMotorProfile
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
            this.Name = "UploadMotorProfile";
            this.Text = "Update Motor Profile Files";
            ((System.ComponentModel.ISupportInitialize)(this.beFilename.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUpdateUsingDefault.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
