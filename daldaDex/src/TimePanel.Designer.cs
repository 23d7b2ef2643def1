namespace daldaDex
{
    partial class TimePanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.cbPlaybackMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnSettings = new DevExpress.XtraEditors.SimpleButton();
            this.pnlTime = new DevExpress.XtraEditors.PanelControl();
            this.btnPlay = new DevExpress.XtraEditors.SimpleButton();
            this.btnStop = new DevExpress.XtraEditors.SimpleButton();
            this.ceScrub = new DevExpress.XtraEditors.CheckEdit();
            this.teMoveTime = new daldaDex.TimeEditor();
            this.lblMoveTime = new DevExpress.XtraEditors.LabelControl();
            this.trackBarTime = new daldaDex.KCTrackBarControl();
            this.lblSliderTime = new DevExpress.XtraEditors.LabelControl();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblProgressTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblElapsedTime = new DevExpress.XtraEditors.LabelControl();
            this.lblRemainingTime = new DevExpress.XtraEditors.LabelControl();
            this.lblFrames = new DevExpress.XtraEditors.LabelControl();
            this.lblAudioTime = new DevExpress.XtraEditors.LabelControl();
            this.panoramaPanel = new daldaDex.PanoramaPanel();
            this.pnlTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbPlaybackMode
            // 
            this.cbPlaybackMode.Location = new System.Drawing.Point(8, 8);
            this.cbPlaybackMode.Name = "cbPlaybackMode";
            this.cbPlaybackMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPlaybackMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbPlaybackMode.Size = new System.Drawing.Size(120, 20);
            this.cbPlaybackMode.TabIndex = 0;
            this.cbPlaybackMode.SelectedIndexChanged += new System.EventHandler(this.cbPlaybackModeSelectedIndexChanged);
            // 
            // btnSettings
            // 
            this.btnSettings.Location = new System.Drawing.Point(8, 34);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(120, 23);
            this.btnSettings.TabIndex = 1;
            this.btnSettings.Text = "Settings...";
            this.btnSettings.Click += new System.EventHandler(this.btnSettingsClick);
            // 
            // pnlTime
            // 
            this.pnlTime.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTime.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTime.Controls.Add(this.btnPlay);
            this.pnlTime.Controls.Add(this.btnStop);
            this.pnlTime.Controls.Add(this.ceScrub);
            this.pnlTime.Controls.Add(this.teMoveTime);
            this.pnlTime.Controls.Add(this.lblMoveTime);
            this.pnlTime.Controls.Add(this.trackBarTime);
            this.pnlTime.Controls.Add(this.lblSliderTime);
            this.pnlTime.Controls.Add(this.progressBar);
            this.pnlTime.Controls.Add(this.lblProgressTitle);
            this.pnlTime.Controls.Add(this.lblElapsedTime);
            this.pnlTime.Controls.Add(this.lblRemainingTime);
            this.pnlTime.Controls.Add(this.lblFrames);
            this.pnlTime.Controls.Add(this.lblAudioTime);
            this.pnlTime.Location = new System.Drawing.Point(136, 0);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(1144, 88);
            this.pnlTime.TabIndex = 2;
            // 
            // btnPlay
            // 
            this.btnPlay.Location = new System.Drawing.Point(0, 8);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(80, 23);
            this.btnPlay.TabIndex = 0;
            this.btnPlay.Text = "Load";
            this.btnPlay.Click += new System.EventHandler(this.btnPlayClick);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(0, 34);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(80, 23);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStopClick);
            // 
            // ceScrub
            // 
            this.ceScrub.Location = new System.Drawing.Point(0, 62);
            this.ceScrub.Name = "ceScrub";
            this.ceScrub.Properties.Caption = "Scrub";
            this.ceScrub.Size = new System.Drawing.Size(80, 19);
            this.ceScrub.TabIndex = 2;
            this.ceScrub.CheckedChanged += new System.EventHandler(this.ceScrubCheckedChanged);
            // 
            // teMoveTime
            // 
            this.teMoveTime.Location = new System.Drawing.Point(88, 8);
            this.teMoveTime.Name = "teMoveTime";
            this.teMoveTime.Size = new System.Drawing.Size(236, 38);
            this.teMoveTime.TabIndex = 3;
            this.teMoveTime.EditValueChanged += new System.EventHandler(this.teMoveTimeEditValueChanged);
            // 
            // lblMoveTime
            // 
            this.lblMoveTime.Location = new System.Drawing.Point(88, 50);
            this.lblMoveTime.Name = "lblMoveTime";
            this.lblMoveTime.Size = new System.Drawing.Size(236, 13);
            this.lblMoveTime.TabIndex = 4;
            this.lblMoveTime.Text = "Move Time";
            // 
            // trackBarTime
            // 
            this.trackBarTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarTime.EditValue = 0;
            this.trackBarTime.Location = new System.Drawing.Point(332, 4);
            this.trackBarTime.Name = "trackBarTime";
            this.trackBarTime.Properties.Alignment = DevExpress.Utils.VertAlignment.Bottom;
            this.trackBarTime.Properties.AutoSize = false;
            this.trackBarTime.Properties.LargeChange = 100;
            this.trackBarTime.Properties.Maximum = 1000;
            this.trackBarTime.Properties.SmallChange = 10;
            this.trackBarTime.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarTime.Size = new System.Drawing.Size(616, 32);
            this.trackBarTime.TabIndex = 5;
            // 
            // lblSliderTime
            // 
            this.lblSliderTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSliderTime.Appearance.Options.UseTextOptions = true;
            this.lblSliderTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblSliderTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSliderTime.Location = new System.Drawing.Point(332, 38);
            this.lblSliderTime.Name = "lblSliderTime";
            this.lblSliderTime.Size = new System.Drawing.Size(616, 13);
            this.lblSliderTime.TabIndex = 6;
            this.lblSliderTime.Tag = "1";
            this.lblSliderTime.Text = "00:00:00";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(332, 58);
            this.progressBar.Name = "progressBar";
            this.progressBar.Properties.Maximum = 1000;
            this.progressBar.Size = new System.Drawing.Size(616, 14);
            this.progressBar.TabIndex = 7;
            // 
            // lblProgressTitle
            // 
            this.lblProgressTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProgressTitle.Location = new System.Drawing.Point(956, 4);
            this.lblProgressTitle.Name = "lblProgressTitle";
            this.lblProgressTitle.Size = new System.Drawing.Size(180, 13);
            this.lblProgressTitle.TabIndex = 8;
            this.lblProgressTitle.Tag = "3";
            this.lblProgressTitle.Text = "Live Motion";
            // 
            // lblElapsedTime
            // 
            this.lblElapsedTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblElapsedTime.Location = new System.Drawing.Point(956, 20);
            this.lblElapsedTime.Name = "lblElapsedTime";
            this.lblElapsedTime.Size = new System.Drawing.Size(180, 13);
            this.lblElapsedTime.TabIndex = 9;
            this.lblElapsedTime.Text = "Elapsed 00:00:00";
            // 
            // lblRemainingTime
            // 
            this.lblRemainingTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRemainingTime.Location = new System.Drawing.Point(956, 36);
            this.lblRemainingTime.Name = "lblRemainingTime";
            this.lblRemainingTime.Size = new System.Drawing.Size(180, 13);
            this.lblRemainingTime.TabIndex = 10;
            this.lblRemainingTime.Text = "Remaining 00:00:00";
            // 
            // lblFrames
            // 
            this.lblFrames.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFrames.Location = new System.Drawing.Point(956, 52);
            this.lblFrames.Name = "lblFrames";
            this.lblFrames.Size = new System.Drawing.Size(180, 13);
            this.lblFrames.TabIndex = 11;
            this.lblFrames.Text = "Frames 0 / 0";
            // 
            // lblAudioTime
            // 
            this.lblAudioTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAudioTime.Location = new System.Drawing.Point(956, 68);
            this.lblAudioTime.Name = "lblAudioTime";
            this.lblAudioTime.Size = new System.Drawing.Size(180, 13);
            this.lblAudioTime.TabIndex = 12;
            this.lblAudioTime.Text = "Audio 00:00:00";
            this.lblAudioTime.Visible = false;
            // 
            // panoramaPanel
            // 
            this.panoramaPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panoramaPanel.Location = new System.Drawing.Point(136, 2);
            this.panoramaPanel.Name = "panoramaPanel";
            this.panoramaPanel.Size = new System.Drawing.Size(1144, 84);
            this.panoramaPanel.TabIndex = 3;
            this.panoramaPanel.Visible = false;
            // 
            // TimePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.cbPlaybackMode);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.pnlTime);
            this.Controls.Add(this.panoramaPanel);
            this.Name = "TimePanel";
            this.Size = new System.Drawing.Size(1282, 90);
            this.pnlTime.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.ComboBoxEdit cbPlaybackMode;
        private DevExpress.XtraEditors.SimpleButton btnSettings;
        private DevExpress.XtraEditors.PanelControl pnlTime;
        public DevExpress.XtraEditors.SimpleButton btnPlay;
        private DevExpress.XtraEditors.SimpleButton btnStop;
        private DevExpress.XtraEditors.CheckEdit ceScrub;
        private TimeEditor teMoveTime;
        private DevExpress.XtraEditors.LabelControl lblMoveTime;
        private KCTrackBarControl trackBarTime;
        private DevExpress.XtraEditors.LabelControl lblSliderTime;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        private DevExpress.XtraEditors.LabelControl lblProgressTitle;
        private DevExpress.XtraEditors.LabelControl lblElapsedTime;
        private DevExpress.XtraEditors.LabelControl lblRemainingTime;
        private DevExpress.XtraEditors.LabelControl lblFrames;
        private DevExpress.XtraEditors.LabelControl lblAudioTime;
        private PanoramaPanel panoramaPanel;
    }
}
