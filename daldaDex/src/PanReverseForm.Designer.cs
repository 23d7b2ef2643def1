namespace daldaDex
{
	partial class PanReverseForm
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
			this.ceReversePan = new DevExpress.XtraEditors.CheckEdit();
			this.ceReverseTilt = new DevExpress.XtraEditors.CheckEdit();
			this.btnClose = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.ceReversePan.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceReverseTilt.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// ceReversePan
			// 
			this.ceReversePan.Location = new System.Drawing.Point(12, 12);
			this.ceReversePan.Name = "ceReversePan";
			this.ceReversePan.Properties.Caption = "Reverse Pan Orientation";
			this.ceReversePan.Size = new System.Drawing.Size(221, 19);
			this.ceReversePan.TabIndex = 0;
			// 
			// ceReverseTilt
			// 
			this.ceReverseTilt.Location = new System.Drawing.Point(12, 37);
			this.ceReverseTilt.Name = "ceReverseTilt";
			this.ceReverseTilt.Properties.Caption = "Reverse Tilt Orientation";
			this.ceReverseTilt.Size = new System.Drawing.Size(219, 19);
			this.ceReverseTilt.TabIndex = 1;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(130, 75);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// PanReverseForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(334, 109);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.ceReverseTilt);
			this.Controls.Add(this.ceReversePan);
			this.Name = "PanReverseForm";
			this.Text = "Reverse Orientation";
			((System.ComponentModel.ISupportInitialize)(this.ceReversePan.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceReverseTilt.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.CheckEdit ceReversePan;
		private DevExpress.XtraEditors.CheckEdit ceReverseTilt;
		private DevExpress.XtraEditors.SimpleButton btnClose;
	}
}
