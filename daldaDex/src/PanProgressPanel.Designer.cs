namespace daldaDex
{
	partial class PanProgressPanel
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

		private void InitializeComponent()
		{
			this.panelControls = new DevExpress.XtraEditors.PanelControl();
			this.lblEstimatedTime = new DevExpress.XtraEditors.LabelControl();
			this.lblEstimatedTimeValue = new DevExpress.XtraEditors.LabelControl();
			this.btnStop = new DevExpress.XtraEditors.SimpleButton();
			this.btnPause = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.panelControls)).BeginInit();
			this.panelControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelControls
			// 
			this.panelControls.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.panelControls.Controls.Add(this.lblEstimatedTime);
			this.panelControls.Controls.Add(this.lblEstimatedTimeValue);
			this.panelControls.Controls.Add(this.btnStop);
			this.panelControls.Controls.Add(this.btnPause);
			this.panelControls.Location = new System.Drawing.Point(202, 399);
			this.panelControls.Name = "panelControls";
			this.panelControls.Size = new System.Drawing.Size(224, 67);
			this.panelControls.TabIndex = 16;
			// 
			// lblEstimatedTime
			// 
			this.lblEstimatedTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblEstimatedTime.Location = new System.Drawing.Point(1, 5);
			this.lblEstimatedTime.Name = "lblEstimatedTime";
			this.lblEstimatedTime.Size = new System.Drawing.Size(152, 15);
			this.lblEstimatedTime.TabIndex = 19;
			this.lblEstimatedTime.Text = "Estimated Time Remaining";
			// 
			// lblEstimatedTimeValue
			// 
			this.lblEstimatedTimeValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblEstimatedTimeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblEstimatedTimeValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.lblEstimatedTimeValue.Location = new System.Drawing.Point(159, 5);
			this.lblEstimatedTimeValue.Name = "lblEstimatedTimeValue";
			this.lblEstimatedTimeValue.Size = new System.Drawing.Size(63, 15);
			this.lblEstimatedTimeValue.TabIndex = 18;
			this.lblEstimatedTimeValue.Text = "00:00:00";
			// 
			// btnStop
			// 
			this.btnStop.Appearance.ForeColor = System.Drawing.Color.Red;
			this.btnStop.Appearance.Options.UseForeColor = true;
			this.btnStop.Location = new System.Drawing.Point(122, 39);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(75, 23);
			this.btnStop.TabIndex = 17;
			this.btnStop.Text = "Stop";
			this.btnStop.Click += new System.EventHandler(this.btnStopClick);
			// 
			// btnPause
			// 
			this.btnPause.Appearance.ForeColor = System.Drawing.Color.Yellow;
			this.btnPause.Appearance.Options.UseForeColor = true;
			this.btnPause.Location = new System.Drawing.Point(28, 39);
			this.btnPause.Name = "btnPause";
			this.btnPause.Size = new System.Drawing.Size(75, 23);
			this.btnPause.TabIndex = 16;
			this.btnPause.Text = "Pause";
			this.btnPause.Click += new System.EventHandler(this.btnPauseClick);
			// 
			// PanProgressPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelControls);
			this.Name = "PanProgressPanel";
			this.Size = new System.Drawing.Size(629, 478);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.PanProgressPanelPaint);
			((System.ComponentModel.ISupportInitialize)(this.panelControls)).EndInit();
			this.panelControls.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.PanelControl panelControls;
		private DevExpress.XtraEditors.LabelControl lblEstimatedTime;
		private DevExpress.XtraEditors.LabelControl lblEstimatedTimeValue;
		private DevExpress.XtraEditors.SimpleButton btnStop;
		private DevExpress.XtraEditors.SimpleButton btnPause;
	}
}
