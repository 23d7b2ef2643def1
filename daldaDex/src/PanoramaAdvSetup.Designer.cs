namespace daldaDex
{
	partial class PanoramaAdvSetup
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
			this.lblRowOverlap = new DevExpress.XtraEditors.LabelControl();
			this.seRowOverlap = new DevExpress.XtraEditors.SpinEdit();
			this.lblAspectRatio = new DevExpress.XtraEditors.LabelControl();
			this.cbAspectRatio = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblPictureOrder = new DevExpress.XtraEditors.LabelControl();
			this.cbPictureOrder = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblExposure = new DevExpress.XtraEditors.LabelControl();
			this.tseExposure = new DevExpress.XtraEditors.TimeSpanEdit();
			this.lblDelayBeforePicture = new DevExpress.XtraEditors.LabelControl();
			this.tseDelayBeforePicture = new DevExpress.XtraEditors.TimeSpanEdit();
			this.lblDelayBeforeRepeat = new DevExpress.XtraEditors.LabelControl();
			this.tseDelayBeforeRepeat = new DevExpress.XtraEditors.TimeSpanEdit();
			this.ceRepeat = new DevExpress.XtraEditors.CheckEdit();
			this.btnDefaults = new DevExpress.XtraEditors.SimpleButton();
			this.btnClose = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.seRowOverlap.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbAspectRatio.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbPictureOrder.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tseExposure.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tseDelayBeforePicture.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tseDelayBeforeRepeat.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceRepeat.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblRowOverlap
			// 
			this.lblRowOverlap.Location = new System.Drawing.Point(12, 15);
			this.lblRowOverlap.Name = "lblRowOverlap";
			this.lblRowOverlap.Size = new System.Drawing.Size(150, 13);
			this.lblRowOverlap.TabIndex = 0;
			this.lblRowOverlap.Text = "Row Overlap (%)";
			// 
			// seRowOverlap
			// 
			this.seRowOverlap.Location = new System.Drawing.Point(170, 12);
			this.seRowOverlap.Name = "seRowOverlap";
			this.seRowOverlap.Properties.MaxValue = new decimal(new int[] { 99, 0, 0, 0 });
			this.seRowOverlap.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.seRowOverlap.Size = new System.Drawing.Size(120, 20);
			this.seRowOverlap.TabIndex = 1;
			// 
			// lblAspectRatio
			// 
			this.lblAspectRatio.Location = new System.Drawing.Point(12, 41);
			this.lblAspectRatio.Name = "lblAspectRatio";
			this.lblAspectRatio.Size = new System.Drawing.Size(150, 13);
			this.lblAspectRatio.TabIndex = 2;
			this.lblAspectRatio.Text = "Aspect Ratio";
			// 
			// cbAspectRatio
			// 
			this.cbAspectRatio.Location = new System.Drawing.Point(170, 38);
			this.cbAspectRatio.Name = "cbAspectRatio";
			this.cbAspectRatio.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbAspectRatio.Size = new System.Drawing.Size(120, 20);
			this.cbAspectRatio.TabIndex = 3;
			// 
			// lblPictureOrder
			// 
			this.lblPictureOrder.Location = new System.Drawing.Point(12, 67);
			this.lblPictureOrder.Name = "lblPictureOrder";
			this.lblPictureOrder.Size = new System.Drawing.Size(150, 13);
			this.lblPictureOrder.TabIndex = 4;
			this.lblPictureOrder.Text = "Picture Order";
			// 
			// cbPictureOrder
			// 
			this.cbPictureOrder.Location = new System.Drawing.Point(170, 64);
			this.cbPictureOrder.Name = "cbPictureOrder";
			this.cbPictureOrder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbPictureOrder.Size = new System.Drawing.Size(120, 20);
			this.cbPictureOrder.TabIndex = 5;
			// 
			// lblExposure
			// 
			this.lblExposure.Location = new System.Drawing.Point(12, 93);
			this.lblExposure.Name = "lblExposure";
			this.lblExposure.Size = new System.Drawing.Size(150, 13);
			this.lblExposure.TabIndex = 6;
			this.lblExposure.Text = "Exposure";
			// 
			// tseExposure
			// 
			this.tseExposure.Location = new System.Drawing.Point(170, 90);
			this.tseExposure.Name = "tseExposure";
			this.tseExposure.Properties.AllowEditDays = false;
			this.tseExposure.Properties.AllowEditMilliseconds = true;
			this.tseExposure.Size = new System.Drawing.Size(120, 20);
			this.tseExposure.TabIndex = 7;
			// 
			// lblDelayBeforePicture
			// 
			this.lblDelayBeforePicture.Location = new System.Drawing.Point(12, 119);
			this.lblDelayBeforePicture.Name = "lblDelayBeforePicture";
			this.lblDelayBeforePicture.Size = new System.Drawing.Size(150, 13);
			this.lblDelayBeforePicture.TabIndex = 8;
			this.lblDelayBeforePicture.Text = "Delay Before Picture";
			// 
			// tseDelayBeforePicture
			// 
			this.tseDelayBeforePicture.Location = new System.Drawing.Point(170, 116);
			this.tseDelayBeforePicture.Name = "tseDelayBeforePicture";
			this.tseDelayBeforePicture.Properties.AllowEditDays = false;
			this.tseDelayBeforePicture.Properties.AllowEditMilliseconds = true;
			this.tseDelayBeforePicture.Size = new System.Drawing.Size(120, 20);
			this.tseDelayBeforePicture.TabIndex = 9;
			// 
			// lblDelayBeforeRepeat
			// 
			this.lblDelayBeforeRepeat.Location = new System.Drawing.Point(12, 145);
			this.lblDelayBeforeRepeat.Name = "lblDelayBeforeRepeat";
			this.lblDelayBeforeRepeat.Size = new System.Drawing.Size(150, 13);
			this.lblDelayBeforeRepeat.TabIndex = 10;
			this.lblDelayBeforeRepeat.Text = "Delay Before Repeat";
			// 
			// tseDelayBeforeRepeat
			// 
			this.tseDelayBeforeRepeat.Location = new System.Drawing.Point(170, 142);
			this.tseDelayBeforeRepeat.Name = "tseDelayBeforeRepeat";
			this.tseDelayBeforeRepeat.Properties.AllowEditDays = false;
			this.tseDelayBeforeRepeat.Properties.AllowEditMilliseconds = true;
			this.tseDelayBeforeRepeat.Size = new System.Drawing.Size(120, 20);
			this.tseDelayBeforeRepeat.TabIndex = 11;
			// 
			// ceRepeat
			// 
			this.ceRepeat.Location = new System.Drawing.Point(10, 168);
			this.ceRepeat.Name = "ceRepeat";
			this.ceRepeat.Properties.Caption = "Repeat";
			this.ceRepeat.Size = new System.Drawing.Size(200, 19);
			this.ceRepeat.TabIndex = 12;
			// 
			// btnDefaults
			// 
			this.btnDefaults.Location = new System.Drawing.Point(70, 200);
			this.btnDefaults.Name = "btnDefaults";
			this.btnDefaults.Size = new System.Drawing.Size(75, 23);
			this.btnDefaults.TabIndex = 13;
			this.btnDefaults.Text = "Defaults";
			this.btnDefaults.Click += new System.EventHandler(this.btnDefaultsClick);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(157, 200);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 14;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnCloseClick);
			// 
			// PanoramaAdvSetup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(302, 235);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnDefaults);
			this.Controls.Add(this.ceRepeat);
			this.Controls.Add(this.lblDelayBeforeRepeat);
			this.Controls.Add(this.tseDelayBeforeRepeat);
			this.Controls.Add(this.lblDelayBeforePicture);
			this.Controls.Add(this.tseDelayBeforePicture);
			this.Controls.Add(this.lblExposure);
			this.Controls.Add(this.tseExposure);
			this.Controls.Add(this.lblPictureOrder);
			this.Controls.Add(this.cbPictureOrder);
			this.Controls.Add(this.lblAspectRatio);
			this.Controls.Add(this.cbAspectRatio);
			this.Controls.Add(this.lblRowOverlap);
			this.Controls.Add(this.seRowOverlap);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PanoramaAdvSetup";
			this.Text = "Panorama Advanced Setup";
			((System.ComponentModel.ISupportInitialize)(this.seRowOverlap.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbAspectRatio.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbPictureOrder.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tseExposure.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tseDelayBeforePicture.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tseDelayBeforeRepeat.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceRepeat.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.LabelControl lblRowOverlap;
		private DevExpress.XtraEditors.SpinEdit seRowOverlap;
		private DevExpress.XtraEditors.LabelControl lblAspectRatio;
		private DevExpress.XtraEditors.ComboBoxEdit cbAspectRatio;
		private DevExpress.XtraEditors.LabelControl lblPictureOrder;
		private DevExpress.XtraEditors.ComboBoxEdit cbPictureOrder;
		private DevExpress.XtraEditors.LabelControl lblExposure;
		private DevExpress.XtraEditors.TimeSpanEdit tseExposure;
		private DevExpress.XtraEditors.LabelControl lblDelayBeforePicture;
		private DevExpress.XtraEditors.TimeSpanEdit tseDelayBeforePicture;
		private DevExpress.XtraEditors.LabelControl lblDelayBeforeRepeat;
		private DevExpress.XtraEditors.TimeSpanEdit tseDelayBeforeRepeat;
		private DevExpress.XtraEditors.CheckEdit ceRepeat;
		private DevExpress.XtraEditors.SimpleButton btnDefaults;
		private DevExpress.XtraEditors.SimpleButton btnClose;
	}
}
