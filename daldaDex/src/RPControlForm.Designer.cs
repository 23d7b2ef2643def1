namespace daldaDex
{
	partial class RPControlForm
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
			this.lblRequestType = new DevExpress.XtraEditors.LabelControl();
			this.cbRequestType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblEventType = new DevExpress.XtraEditors.LabelControl();
			this.cbEventType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
			this.btnSend = new DevExpress.XtraEditors.SimpleButton();
			this.lblStatus = new DevExpress.XtraEditors.LabelControl();
			this.meAnswers = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.cbRequestType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbEventType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.meAnswers.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblRequestType
			// 
			this.lblRequestType.Location = new System.Drawing.Point(12, 15);
			this.lblRequestType.Name = "lblRequestType";
			this.lblRequestType.Size = new System.Drawing.Size(50, 13);
			this.lblRequestType.TabIndex = 0;
			this.lblRequestType.Text = "Request";
			// 
			// cbRequestType
			// 
			this.cbRequestType.Location = new System.Drawing.Point(70, 12);
			this.cbRequestType.Name = "cbRequestType";
			this.cbRequestType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbRequestType.Size = new System.Drawing.Size(200, 20);
			this.cbRequestType.TabIndex = 1;
			// 
			// lblEventType
			// 
			this.lblEventType.Location = new System.Drawing.Point(12, 41);
			this.lblEventType.Name = "lblEventType";
			this.lblEventType.Size = new System.Drawing.Size(50, 13);
			this.lblEventType.TabIndex = 2;
			this.lblEventType.Text = "Event";
			// 
			// cbEventType
			// 
			this.cbEventType.Location = new System.Drawing.Point(70, 38);
			this.cbEventType.Name = "cbEventType";
			this.cbEventType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbEventType.Size = new System.Drawing.Size(200, 20);
			this.cbEventType.TabIndex = 3;
			// 
			// btnConnect
			// 
			this.btnConnect.Location = new System.Drawing.Point(282, 11);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(75, 23);
			this.btnConnect.TabIndex = 4;
			this.btnConnect.Text = "Connect";
			this.btnConnect.Click += new System.EventHandler(this.btnConnectClick);
			// 
			// btnSend
			// 
			this.btnSend.Enabled = false;
			this.btnSend.Location = new System.Drawing.Point(282, 37);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(75, 23);
			this.btnSend.TabIndex = 5;
			this.btnSend.Text = "Send";
			this.btnSend.Click += new System.EventHandler(this.btnSendClick);
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblStatus.Location = new System.Drawing.Point(12, 67);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(420, 13);
			this.lblStatus.TabIndex = 6;
			this.lblStatus.Text = "Not connected";
			// 
			// meAnswers
			// 
			this.meAnswers.Location = new System.Drawing.Point(12, 86);
			this.meAnswers.Name = "meAnswers";
			this.meAnswers.ReadOnly = true;
			this.meAnswers.Size = new System.Drawing.Size(420, 250);
			this.meAnswers.TabIndex = 7;
			// 
			// RPControlForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(444, 348);
			this.Controls.Add(this.meAnswers);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.btnSend);
			this.Controls.Add(this.btnConnect);
			this.Controls.Add(this.cbEventType);
			this.Controls.Add(this.lblEventType);
			this.Controls.Add(this.cbRequestType);
			this.Controls.Add(this.lblRequestType);
			this.Name = "RPControlForm";
			this.Text = "RamperPro Control";
			((System.ComponentModel.ISupportInitialize)(this.cbRequestType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbEventType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.meAnswers.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.LabelControl lblRequestType;
		private DevExpress.XtraEditors.ComboBoxEdit cbRequestType;
		private DevExpress.XtraEditors.LabelControl lblEventType;
		private DevExpress.XtraEditors.ComboBoxEdit cbEventType;
		private DevExpress.XtraEditors.SimpleButton btnConnect;
		private DevExpress.XtraEditors.SimpleButton btnSend;
		private DevExpress.XtraEditors.LabelControl lblStatus;
		private DevExpress.XtraEditors.MemoEdit meAnswers;
	}
}
