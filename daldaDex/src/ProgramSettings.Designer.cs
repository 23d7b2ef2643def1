using System;

namespace daldaDex
{
    partial class ProgramSettings
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnResetAxisPIN;
        private DevExpress.XtraEditors.GroupControl gcWiFiSettings;
        private DevExpress.XtraEditors.SimpleButton btnWiFiUpdate;
        private DevExpress.XtraEditors.GroupControl gcMotorConfiguration;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit seRapidReverseSpeed;
        private DevExpress.XtraEditors.SimpleButton btnSetBrainPassword;
        private DevExpress.XtraEditors.GroupControl gcDropbox;
        private DevExpress.XtraEditors.LabelControl lblDropboxDesc;
        private DevExpress.XtraEditors.SimpleButton btnSendAllFiles;
        private DevExpress.XtraEditors.SimpleButton btnLinkToDropbox;
        private DevExpress.XtraEditors.GroupControl gcTimeDisplay;
        private DevExpress.XtraEditors.TimeEdit teInitialDateTime;
        private DevExpress.XtraEditors.CheckEdit ceInitialTimeEnabled;
        private DevExpress.XtraEditors.CheckEdit ceDisplayFrames;
        private DevExpress.XtraEditors.LabelControl lblFrameRate;
        private DevExpress.XtraEditors.LabelControl lblInitialTime;
        private DevExpress.XtraEditors.ComboBoxEdit cbFrameRate;
        private DevExpress.XtraEditors.GroupControl groupControl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnResetAxisPIN = new DevExpress.XtraEditors.SimpleButton();
            this.gcWiFiSettings = new DevExpress.XtraEditors.GroupControl();
            this.btnWiFiUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.gcMotorConfiguration = new DevExpress.XtraEditors.GroupControl();
            this.seRapidReverseSpeed = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.btnSetBrainPassword = new DevExpress.XtraEditors.SimpleButton();
            this.gcDropbox = new DevExpress.XtraEditors.GroupControl();
            this.btnSendAllFiles = new DevExpress.XtraEditors.SimpleButton();
            this.btnLinkToDropbox = new DevExpress.XtraEditors.SimpleButton();
            this.lblDropboxDesc = new DevExpress.XtraEditors.LabelControl();
            this.gcTimeDisplay = new DevExpress.XtraEditors.GroupControl();
            this.lblFrameRate = new DevExpress.XtraEditors.LabelControl();
            this.lblInitialTime = new DevExpress.XtraEditors.LabelControl();
            this.cbFrameRate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ceDisplayFrames = new DevExpress.XtraEditors.CheckEdit();
            this.teInitialDateTime = new DevExpress.XtraEditors.TimeEdit();
            this.ceInitialTimeEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ( (System.ComponentModel.ISupportInitialize)( this.gcWiFiSettings ) ).BeginInit();
            this.gcWiFiSettings.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.gcMotorConfiguration ) ).BeginInit();
            this.gcMotorConfiguration.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.seRapidReverseSpeed.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.gcDropbox ) ).BeginInit();
            this.gcDropbox.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.gcTimeDisplay ) ).BeginInit();
            this.gcTimeDisplay.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.cbFrameRate.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ceDisplayFrames.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.teInitialDateTime.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ceInitialTimeEnabled.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.groupControl1 ) ).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point( 377, 248 );
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size( 75, 23 );
            this.btnHelp.TabIndex = 10;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler( this.btnHelpClick );
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point( 296, 248 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 75, 23 );
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point( 215, 248 );
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size( 75, 23 );
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler( this.btnOKClick );
            // 
            // btnResetAxisPIN
            // 
            this.btnResetAxisPIN.Location = new System.Drawing.Point( 12, 55 );
            this.btnResetAxisPIN.Name = "btnResetAxisPIN";
            this.btnResetAxisPIN.Size = new System.Drawing.Size( 155, 23 );
            this.btnResetAxisPIN.TabIndex = 1;
            this.btnResetAxisPIN.Text = "Set Calibration PIN";
            this.btnResetAxisPIN.Click += new System.EventHandler( this.btnResetAxisPINClick );
            // 
            // gcWiFiSettings
            // 
            this.gcWiFiSettings.Controls.Add( this.btnWiFiUpdate );
            this.gcWiFiSettings.Location = new System.Drawing.Point( 196, 12 );
            this.gcWiFiSettings.Name = "gcWiFiSettings";
            this.gcWiFiSettings.Size = new System.Drawing.Size( 218, 66 );
            this.gcWiFiSettings.TabIndex = 5;
            this.gcWiFiSettings.Text = "Wi-Fi Settings";
            // 
            // btnWiFiUpdate
            // 
            this.btnWiFiUpdate.Location = new System.Drawing.Point( 8, 30 );
            this.btnWiFiUpdate.Name = "btnWiFiUpdate";
            this.btnWiFiUpdate.Size = new System.Drawing.Size( 200, 23 );
            this.btnWiFiUpdate.TabIndex = 4;
            this.btnWiFiUpdate.Text = "Update Wi-Fi Settings";
            this.btnWiFiUpdate.Click += new System.EventHandler( this.btnWiFiUpdateClick );
            // 
            // gcMotorConfiguration
            // 
            this.gcMotorConfiguration.Controls.Add( this.seRapidReverseSpeed );
            this.gcMotorConfiguration.Controls.Add( this.labelControl5 );
            this.gcMotorConfiguration.Controls.Add( this.labelControl3 );
            this.gcMotorConfiguration.Controls.Add( this.labelControl4 );
            this.gcMotorConfiguration.Location = new System.Drawing.Point( 12, 9 );
            this.gcMotorConfiguration.Name = "gcMotorConfiguration";
            this.gcMotorConfiguration.Size = new System.Drawing.Size( 178, 108 );
            this.gcMotorConfiguration.TabIndex = 0;
            this.gcMotorConfiguration.Text = "Motor Configuration";
            // 
            // seRapidReverseSpeed
            // 
            this.seRapidReverseSpeed.EditValue = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.seRapidReverseSpeed.Location = new System.Drawing.Point( 5, 76 );
            this.seRapidReverseSpeed.Name = "seRapidReverseSpeed";
            this.seRapidReverseSpeed.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
            this.seRapidReverseSpeed.Properties.IsFloatValue = false;
            this.seRapidReverseSpeed.Properties.Mask.EditMask = "N00";
            this.seRapidReverseSpeed.Properties.MaxValue = new decimal( new int[] {
            100,
            0,
            0,
            0} );
            this.seRapidReverseSpeed.Properties.MinValue = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.seRapidReverseSpeed.Size = new System.Drawing.Size( 100, 20 );
            this.seRapidReverseSpeed.TabIndex = 3;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.Location = new System.Drawing.Point( 5, 44 );
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size( 155, 26 );
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "(Percentage of maximum speed)";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point( 5, 44 );
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size( 0, 13 );
            this.labelControl3.TabIndex = 2;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point( 5, 26 );
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size( 142, 13 );
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "Rapid Reverse Speed (1-100)";
            // 
            // btnSetBrainPassword
            // 
            this.btnSetBrainPassword.Location = new System.Drawing.Point( 12, 26 );
            this.btnSetBrainPassword.Name = "btnSetBrainPassword";
            this.btnSetBrainPassword.Size = new System.Drawing.Size( 155, 23 );
            this.btnSetBrainPassword.TabIndex = 2;
            this.btnSetBrainPassword.Text = "Set Device Password";
            this.btnSetBrainPassword.Click += new System.EventHandler( this.btnSetBrainPasswordClick );
            // 
            // gcDropbox
            // 
            this.gcDropbox.Controls.Add( this.btnSendAllFiles );
            this.gcDropbox.Controls.Add( this.btnLinkToDropbox );
            this.gcDropbox.Controls.Add( this.lblDropboxDesc );
            this.gcDropbox.Location = new System.Drawing.Point( 420, 12 );
            this.gcDropbox.Name = "gcDropbox";
            this.gcDropbox.Size = new System.Drawing.Size( 234, 219 );
            this.gcDropbox.TabIndex = 7;
            this.gcDropbox.Text = "Dropbox Support";
            // 
            // btnSendAllFiles
            // 
            this.btnSendAllFiles.Location = new System.Drawing.Point( 7, 191 );
            this.btnSendAllFiles.Name = "btnSendAllFiles";
            this.btnSendAllFiles.Size = new System.Drawing.Size( 221, 23 );
            this.btnSendAllFiles.TabIndex = 2;
            this.btnSendAllFiles.Text = "Send All Files Now";
            this.btnSendAllFiles.Click += new System.EventHandler( this.btnSendAllFilesClick );
            // 
            // btnLinkToDropbox
            // 
            this.btnLinkToDropbox.Location = new System.Drawing.Point( 8, 24 );
            this.btnLinkToDropbox.Name = "btnLinkToDropbox";
            this.btnLinkToDropbox.Size = new System.Drawing.Size( 221, 23 );
            this.btnLinkToDropbox.TabIndex = 0;
            this.btnLinkToDropbox.Text = "Link to Dropbox";
            this.btnLinkToDropbox.Click += new System.EventHandler( this.btnLinkToDropboxClick );
            // 
            // lblDropboxDesc
            // 
            this.lblDropboxDesc.AllowHtmlString = true;
            this.lblDropboxDesc.Appearance.Options.UseTextOptions = true;
            this.lblDropboxDesc.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblDropboxDesc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDropboxDesc.Location = new System.Drawing.Point( 8, 53 );
            this.lblDropboxDesc.Name = "lblDropboxDesc";
            this.lblDropboxDesc.Padding = new System.Windows.Forms.Padding( 3, 0, 0, 3 );
            this.lblDropboxDesc.Size = new System.Drawing.Size( 221, 132 );
            this.lblDropboxDesc.TabIndex = 1;
            this.lblDropboxDesc.Text = "If linked, the program will save all settings and log files to the Dropbox folder" +
                ":<br>\r\n <b>Apps/daldaDex/Win</b><br>\r\nIn addition, any moves saved to the file system w" +
                "ill also be saved to this folder.";
            // 
            // gcTimeDisplay
            // 
            this.gcTimeDisplay.Controls.Add( this.lblFrameRate );
            this.gcTimeDisplay.Controls.Add( this.lblInitialTime );
            this.gcTimeDisplay.Controls.Add( this.cbFrameRate );
            this.gcTimeDisplay.Controls.Add( this.ceDisplayFrames );
            this.gcTimeDisplay.Controls.Add( this.teInitialDateTime );
            this.gcTimeDisplay.Controls.Add( this.ceInitialTimeEnabled );
            this.gcTimeDisplay.Location = new System.Drawing.Point( 196, 101 );
            this.gcTimeDisplay.Name = "gcTimeDisplay";
            this.gcTimeDisplay.Size = new System.Drawing.Size( 218, 130 );
            this.gcTimeDisplay.TabIndex = 6;
            this.gcTimeDisplay.Text = "Time Display";
            // 
            // lblFrameRate
            // 
            this.lblFrameRate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFrameRate.Location = new System.Drawing.Point( 7, 52 );
            this.lblFrameRate.Name = "lblFrameRate";
            this.lblFrameRate.Size = new System.Drawing.Size( 93, 13 );
            this.lblFrameRate.TabIndex = 1;
            this.lblFrameRate.Text = "Frame Rate";
            // 
            // lblInitialTime
            // 
            this.lblInitialTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInitialTime.Location = new System.Drawing.Point( 7, 103 );
            this.lblInitialTime.Name = "lblInitialTime";
            this.lblInitialTime.Size = new System.Drawing.Size( 93, 13 );
            this.lblInitialTime.TabIndex = 4;
            this.lblInitialTime.Text = "Initial Time";
            // 
            // cbFrameRate
            // 
            this.cbFrameRate.Location = new System.Drawing.Point( 107, 49 );
            this.cbFrameRate.Name = "cbFrameRate";
            this.cbFrameRate.Properties.Appearance.Options.UseTextOptions = true;
            this.cbFrameRate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cbFrameRate.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
            this.cbFrameRate.Size = new System.Drawing.Size( 100, 20 );
            this.cbFrameRate.TabIndex = 2;
            // 
            // ceDisplayFrames
            // 
            this.ceDisplayFrames.Location = new System.Drawing.Point( 5, 24 );
            this.ceDisplayFrames.Name = "ceDisplayFrames";
            this.ceDisplayFrames.Properties.Caption = "Display frames instead of time";
            this.ceDisplayFrames.Size = new System.Drawing.Size( 203, 19 );
            this.ceDisplayFrames.TabIndex = 0;
            this.ceDisplayFrames.Tag = "9";
            this.ceDisplayFrames.CheckedChanged += new System.EventHandler( this.ceDisplayFramesCheckedChanged );
            // 
            // teInitialDateTime
            // 
            this.teInitialDateTime.EditValue = new System.DateTime( 2013, 1, 4, 0, 0, 0, 0 );
            this.teInitialDateTime.Location = new System.Drawing.Point( 107, 100 );
            this.teInitialDateTime.Name = "teInitialDateTime";
            this.teInitialDateTime.Properties.Appearance.Options.UseTextOptions = true;
            this.teInitialDateTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teInitialDateTime.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
            this.teInitialDateTime.Size = new System.Drawing.Size( 100, 20 );
            this.teInitialDateTime.TabIndex = 5;
            // 
            // ceInitialTimeEnabled
            // 
            this.ceInitialTimeEnabled.Location = new System.Drawing.Point( 5, 75 );
            this.ceInitialTimeEnabled.Name = "ceInitialTimeEnabled";
            this.ceInitialTimeEnabled.Properties.Caption = "Enable Initial Time";
            this.ceInitialTimeEnabled.Size = new System.Drawing.Size( 203, 19 );
            this.ceInitialTimeEnabled.TabIndex = 3;
            this.ceInitialTimeEnabled.Tag = "10";
            this.ceInitialTimeEnabled.CheckedChanged += new System.EventHandler( this.ceInitialTimeEnabledCheckedChanged );
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add( this.btnResetAxisPIN );
            this.groupControl1.Controls.Add( this.btnSetBrainPassword );
            this.groupControl1.Location = new System.Drawing.Point( 12, 146 );
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size( 178, 85 );
            this.groupControl1.TabIndex = 11;
            this.groupControl1.Text = "Security";
            // 
            // ProgramSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size( 666, 282 );
            this.Controls.Add( this.groupControl1 );
            this.Controls.Add( this.gcTimeDisplay );
            this.Controls.Add( this.gcDropbox );
            this.Controls.Add( this.gcMotorConfiguration );
            this.Controls.Add( this.gcWiFiSettings );
            this.Controls.Add( this.btnHelp );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.btnOK );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProgramSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            ( (System.ComponentModel.ISupportInitialize)( this.gcWiFiSettings ) ).EndInit();
            this.gcWiFiSettings.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.gcMotorConfiguration ) ).EndInit();
            this.gcMotorConfiguration.ResumeLayout( false );
            this.gcMotorConfiguration.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.seRapidReverseSpeed.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.gcDropbox ) ).EndInit();
            this.gcDropbox.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.gcTimeDisplay ) ).EndInit();
            this.gcTimeDisplay.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.cbFrameRate.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ceDisplayFrames.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.teInitialDateTime.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ceInitialTimeEnabled.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.groupControl1 ) ).EndInit();
            this.groupControl1.ResumeLayout( false );
            this.ResumeLayout( false );

        }
    }
}
