namespace daldaDex
{
	partial class EventSetupForm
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
			this.lblEventName = new DevExpress.XtraEditors.LabelControl();
			this.teEventName = new DevExpress.XtraEditors.TextEdit();
			this.lblMinTransitionTime = new DevExpress.XtraEditors.LabelControl();
			this.seMinTransitionTime = new DevExpress.XtraEditors.SpinEdit();
			this.lblMaxTransitionTime = new DevExpress.XtraEditors.LabelControl();
			this.seMaxTransitionTime = new DevExpress.XtraEditors.SpinEdit();
			this.lblDefaultDelay = new DevExpress.XtraEditors.LabelControl();
			this.tseDefaultDelay = new DevExpress.XtraEditors.TimeSpanEdit();
			this.ceRepeatContinuously = new DevExpress.XtraEditors.CheckEdit();
			this.btnClose = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.teEventName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.seMinTransitionTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.seMaxTransitionTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tseDefaultDelay.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceRepeatContinuously.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblEventName
			// 
			this.lblEventName.Location = new System.Drawing.Point(12, 15);
			this.lblEventName.Name = "lblEventName";
			this.lblEventName.Size = new System.Drawing.Size(150, 13);
			this.lblEventName.TabIndex = 0;
			this.lblEventName.Text = "Event Name";
			// 
			// teEventName
			// 
			this.teEventName.Location = new System.Drawing.Point(170, 12);
			this.teEventName.Name = "teEventName";
			this.teEventName.Size = new System.Drawing.Size(150, 20);
			this.teEventName.TabIndex = 1;
			// 
			// lblMinTransitionTime
			// 
			this.lblMinTransitionTime.Location = new System.Drawing.Point(12, 41);
			this.lblMinTransitionTime.Name = "lblMinTransitionTime";
			this.lblMinTransitionTime.Size = new System.Drawing.Size(150, 13);
			this.lblMinTransitionTime.TabIndex = 2;
			this.lblMinTransitionTime.Text = "Minimum (0-25 sec)";
			// 
			// seMinTransitionTime
			// 
			this.seMinTransitionTime.Location = new System.Drawing.Point(170, 38);
			this.seMinTransitionTime.Name = "seMinTransitionTime";
			this.seMinTransitionTime.Properties.IsFloatValue = false;
			this.seMinTransitionTime.Properties.MaxValue = new decimal(new int[] { 25, 0, 0, 0 });
			this.seMinTransitionTime.Size = new System.Drawing.Size(93, 20);
			this.seMinTransitionTime.TabIndex = 3;
			this.seMinTransitionTime.EditValueChanged += new System.EventHandler(this.seMinTransitionTimeEditValueChanged);
			// 
			// lblMaxTransitionTime
			// 
			this.lblMaxTransitionTime.Location = new System.Drawing.Point(12, 67);
			this.lblMaxTransitionTime.Name = "lblMaxTransitionTime";
			this.lblMaxTransitionTime.Size = new System.Drawing.Size(150, 13);
			this.lblMaxTransitionTime.TabIndex = 4;
			this.lblMaxTransitionTime.Text = "Maximum (5-30 sec)";
			// 
			// seMaxTransitionTime
			// 
			this.seMaxTransitionTime.Location = new System.Drawing.Point(170, 64);
			this.seMaxTransitionTime.Name = "seMaxTransitionTime";
			this.seMaxTransitionTime.Properties.IsFloatValue = false;
			this.seMaxTransitionTime.Properties.MaxValue = new decimal(new int[] { 30, 0, 0, 0 });
			this.seMaxTransitionTime.Properties.MinValue = new decimal(new int[] { 5, 0, 0, 0 });
			this.seMaxTransitionTime.Size = new System.Drawing.Size(93, 20);
			this.seMaxTransitionTime.TabIndex = 5;
			this.seMaxTransitionTime.EditValueChanged += new System.EventHandler(this.seMaxTransitionTimeEditValueChanged);
			// 
			// lblDefaultDelay
			// 
			this.lblDefaultDelay.Location = new System.Drawing.Point(12, 93);
			this.lblDefaultDelay.Name = "lblDefaultDelay";
			this.lblDefaultDelay.Size = new System.Drawing.Size(150, 13);
			this.lblDefaultDelay.TabIndex = 6;
			this.lblDefaultDelay.Text = "Default Delay (up to 24 hours)";
			// 
			// tseDefaultDelay
			// 
			this.tseDefaultDelay.Location = new System.Drawing.Point(170, 90);
			this.tseDefaultDelay.Name = "tseDefaultDelay";
			this.tseDefaultDelay.Properties.AllowEditDays = false;
			this.tseDefaultDelay.Size = new System.Drawing.Size(110, 20);
			this.tseDefaultDelay.TabIndex = 7;
			this.tseDefaultDelay.EditValueChanged += new System.EventHandler(this.tseDefaultDelayEditValueChanged);
			// 
			// ceRepeatContinuously
			// 
			this.ceRepeatContinuously.Location = new System.Drawing.Point(10, 116);
			this.ceRepeatContinuously.Name = "ceRepeatContinuously";
			this.ceRepeatContinuously.Properties.Caption = "Repeat Continuously";
			this.ceRepeatContinuously.Size = new System.Drawing.Size(250, 19);
			this.ceRepeatContinuously.TabIndex = 8;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(129, 148);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 9;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnCloseClick);
			// 
			// EventSetupForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(334, 183);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.ceRepeatContinuously);
			this.Controls.Add(this.tseDefaultDelay);
			this.Controls.Add(this.lblDefaultDelay);
			this.Controls.Add(this.seMaxTransitionTime);
			this.Controls.Add(this.lblMaxTransitionTime);
			this.Controls.Add(this.seMinTransitionTime);
			this.Controls.Add(this.lblMinTransitionTime);
			this.Controls.Add(this.teEventName);
			this.Controls.Add(this.lblEventName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EventSetupForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Event Setup";
			((System.ComponentModel.ISupportInitialize)(this.teEventName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.seMinTransitionTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.seMaxTransitionTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tseDefaultDelay.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceRepeatContinuously.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.LabelControl lblEventName;
		private DevExpress.XtraEditors.TextEdit teEventName;
		private DevExpress.XtraEditors.LabelControl lblMinTransitionTime;
		private DevExpress.XtraEditors.SpinEdit seMinTransitionTime;
		private DevExpress.XtraEditors.LabelControl lblMaxTransitionTime;
		private DevExpress.XtraEditors.SpinEdit seMaxTransitionTime;
		private DevExpress.XtraEditors.LabelControl lblDefaultDelay;
		private DevExpress.XtraEditors.TimeSpanEdit tseDefaultDelay;
		private DevExpress.XtraEditors.CheckEdit ceRepeatContinuously;
		private DevExpress.XtraEditors.SimpleButton btnClose;
	}
}
