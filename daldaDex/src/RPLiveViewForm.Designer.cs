namespace daldaDex
{
	partial class RPLiveViewForm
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
			this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
			this.lblStatus = new DevExpress.XtraEditors.LabelControl();
			this.pbFrame = new System.Windows.Forms.PictureBox();
			this.lblValues = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.pbFrame)).BeginInit();
			this.SuspendLayout();
			// 
			// btnConnect
			// 
			this.btnConnect.Location = new System.Drawing.Point(12, 12);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(75, 23);
			this.btnConnect.TabIndex = 0;
			this.btnConnect.Text = "Connect";
			this.btnConnect.Click += new System.EventHandler(this.btnConnectClick);
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblStatus.Location = new System.Drawing.Point(100, 17);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(600, 13);
			this.lblStatus.TabIndex = 1;
			this.lblStatus.Text = "Not connected";
			// 
			// pbFrame
			// 
			this.pbFrame.BackColor = System.Drawing.Color.Black;
			this.pbFrame.Location = new System.Drawing.Point(12, 41);
			this.pbFrame.Name = "pbFrame";
			this.pbFrame.Size = new System.Drawing.Size(480, 360);
			this.pbFrame.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pbFrame.TabIndex = 2;
			this.pbFrame.TabStop = false;
			// 
			// lblValues
			// 
			this.lblValues.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.lblValues.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblValues.Location = new System.Drawing.Point(504, 41);
			this.lblValues.Name = "lblValues";
			this.lblValues.Size = new System.Drawing.Size(200, 360);
			this.lblValues.TabIndex = 3;
			this.lblValues.Text = "";
			// 
			// RPLiveViewForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(716, 413);
			this.Controls.Add(this.lblValues);
			this.Controls.Add(this.pbFrame);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.btnConnect);
			this.Name = "RPLiveViewForm";
			this.Text = "RamperPro Live View";
			((System.ComponentModel.ISupportInitialize)(this.pbFrame)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.SimpleButton btnConnect;
		private DevExpress.XtraEditors.LabelControl lblStatus;
		private System.Windows.Forms.PictureBox pbFrame;
		private DevExpress.XtraEditors.LabelControl lblValues;
	}
}
