using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
namespace daldaDex
{
    partial class UpdateFirmware
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.lblCurrentFirmwareVersion = new DevExpress.XtraEditors.LabelControl();
            this.beFilename = new DevExpress.XtraEditors.ButtonEdit();
            this.lblFilename = new DevExpress.XtraEditors.LabelControl();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblProgress = new DevExpress.XtraEditors.LabelControl();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.lblRequiredFirmwareVersion = new DevExpress.XtraEditors.LabelControl();
            this.ceUpdateUsingRequired = new DevExpress.XtraEditors.CheckEdit();
            this.lblCurrentVersion = new DevExpress.XtraEditors.LabelControl();
            this.lblRequiredVersion = new DevExpress.XtraEditors.LabelControl();
            this.lblResult = new DevExpress.XtraEditors.LabelControl();
            this.lblDisconnect = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.beFilename.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUpdateUsingRequired.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(230, 210);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 13;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelpClick);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(149, 210);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnCloseClick);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(68, 210);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 11;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdateClick);
            // 
            // lblCurrentFirmwareVersion
            // 
            this.lblCurrentFirmwareVersion.Location = new System.Drawing.Point(12, 12);
            this.lblCurrentFirmwareVersion.Name = "lblCurrentFirmwareVersion";
            this.lblCurrentFirmwareVersion.Size = new System.Drawing.Size(129, 13);
            this.lblCurrentFirmwareVersion.TabIndex = 14;
            this.lblCurrentFirmwareVersion.Text = "Current Firmware Version: ";
            // 
            // beFilename
            // 
            this.beFilename.Enabled = false;
            this.beFilename.Location = new System.Drawing.Point(12, 95);
            this.beFilename.Name = "beFilename";
            this.beFilename.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.beFilename.Size = new System.Drawing.Size(354, 20);
            this.beFilename.TabIndex = 15;
            this.beFilename.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beFirmwareFileNameButtonClick);
            // 
            // lblFilename
            // 
            this.lblFilename.Enabled = false;
            this.lblFilename.Location = new System.Drawing.Point(12, 81);
            this.lblFilename.Name = "lblFilename";
            this.lblFilename.Size = new System.Drawing.Size(91, 13);
            this.lblFilename.TabIndex = 16;
            this.lblFilename.Text = "Select firmware file";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(58, 123);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(252, 18);
            this.progressBar.TabIndex = 17;
            // 
            // lblProgress
            // 
            this.lblProgress.Appearance.Options.UseTextOptions = true;
            this.lblProgress.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblProgress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblProgress.Location = new System.Drawing.Point(11, 147);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(355, 13);
            this.lblProgress.TabIndex = 18;
            this.lblProgress.Text = "Progress";
            // 
            // lblRequiredFirmwareVersion
            // 
            this.lblRequiredFirmwareVersion.Location = new System.Drawing.Point(12, 31);
            this.lblRequiredFirmwareVersion.Name = "lblRequiredFirmwareVersion";
            this.lblRequiredFirmwareVersion.Size = new System.Drawing.Size(135, 13);
            this.lblRequiredFirmwareVersion.TabIndex = 19;
            this.lblRequiredFirmwareVersion.Text = "Required Firmware Version: ";
            // 
            // ceUpdateUsingRequired
            // 
            this.ceUpdateUsingRequired.EditValue = true;
            this.ceUpdateUsingRequired.Location = new System.Drawing.Point(9, 56);
            this.ceUpdateUsingRequired.Name = "ceUpdateUsingRequired";
            this.ceUpdateUsingRequired.Properties.Caption = "Update firmware using the required version";
            this.ceUpdateUsingRequired.Size = new System.Drawing.Size(353, 19);
            this.ceUpdateUsingRequired.TabIndex = 20;
            this.ceUpdateUsingRequired.CheckedChanged += new System.EventHandler(this.ceUpdateUsingRequiredCheckedChanged);
            // 
            // lblCurrentVersion
            // 
            this.lblCurrentVersion.Location = new System.Drawing.Point(197, 12);
            this.lblCurrentVersion.Name = "lblCurrentVersion";
            this.lblCurrentVersion.Size = new System.Drawing.Size(36, 13);
            this.lblCurrentVersion.TabIndex = 21;
            this.lblCurrentVersion.Text = "1.0.0.0";
            // 
            // lblRequiredVersion
            // 
            this.lblRequiredVersion.Location = new System.Drawing.Point(197, 31);
            this.lblRequiredVersion.Name = "lblRequiredVersion";
            this.lblRequiredVersion.Size = new System.Drawing.Size(36, 13);
            this.lblRequiredVersion.TabIndex = 22;
            this.lblRequiredVersion.Text = "1.0.0.0";
            // 
            // lblResult
            // 
            this.lblResult.Appearance.Options.UseTextOptions = true;
            this.lblResult.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblResult.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblResult.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblResult.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblResult.Location = new System.Drawing.Point(11, 166);
            this.lblResult.Name = "lblResult";
            this.lblResult.Padding = new System.Windows.Forms.Padding(3);
            this.lblResult.Size = new System.Drawing.Size(351, 38);
            this.lblResult.TabIndex = 23;
            this.lblResult.Text = "labelControl1";
            // 
            // lblDisconnect
            // 
            this.lblDisconnect.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDisconnect.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblDisconnect.Appearance.Options.UseFont = true;
            this.lblDisconnect.Appearance.Options.UseForeColor = true;
            this.lblDisconnect.Appearance.Options.UseTextOptions = true;
            this.lblDisconnect.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblDisconnect.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDisconnect.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblDisconnect.Location = new System.Drawing.Point(11, 147);
            this.lblDisconnect.Name = "lblDisconnect";
            this.lblDisconnect.Size = new System.Drawing.Size(354, 39);
            this.lblDisconnect.TabIndex = 24;
            this.lblDisconnect.Text = "Please disconnect all motors before performing a firmware update!";
            // 
            // UpdateFirmware
            // 
            this.AcceptButton = this.btnUpdate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(373, 241);
            this.ControlBox = false;
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.lblRequiredVersion);
            this.Controls.Add(this.lblCurrentVersion);
            this.Controls.Add(this.ceUpdateUsingRequired);
            this.Controls.Add(this.lblRequiredFirmwareVersion);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblFilename);
            this.Controls.Add(this.beFilename);
            this.Controls.Add(this.lblCurrentFirmwareVersion);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.lblDisconnect);
            this.Name = "UpdateFirmware";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Update DorvaNia Firmware";
            ((System.ComponentModel.ISupportInitialize)(this.beFilename.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUpdateUsingRequired.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraEditors.LabelControl lblCurrentFirmwareVersion;
        private DevExpress.XtraEditors.ButtonEdit beFilename;
        private DevExpress.XtraEditors.LabelControl lblFilename;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        private DevExpress.XtraEditors.LabelControl lblProgress;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraEditors.LabelControl lblRequiredFirmwareVersion;
        private DevExpress.XtraEditors.CheckEdit ceUpdateUsingRequired;
        private DevExpress.XtraEditors.LabelControl lblCurrentVersion;
        private DevExpress.XtraEditors.LabelControl lblRequiredVersion;
        private DevExpress.XtraEditors.LabelControl lblResult;
        private DevExpress.XtraEditors.LabelControl lblDisconnect;
    }
}
