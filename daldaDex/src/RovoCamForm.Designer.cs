namespace daldaDex
{
	partial class RovoCamForm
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
			this.pnlPages = new DevExpress.XtraEditors.PanelControl();
			this.btnCameraControl = new DevExpress.XtraEditors.SimpleButton();
			this.btnEPTZ = new DevExpress.XtraEditors.SimpleButton();
			this.btnFeatures = new DevExpress.XtraEditors.SimpleButton();
			this.btnSystem = new DevExpress.XtraEditors.SimpleButton();
			this.rovoCamUI = new daldaDex.RovoCamUI();
			this.pnlPages.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlPages
			// 
			this.pnlPages.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlPages.Controls.Add(this.btnCameraControl);
			this.pnlPages.Controls.Add(this.btnEPTZ);
			this.pnlPages.Controls.Add(this.btnFeatures);
			this.pnlPages.Controls.Add(this.btnSystem);
			this.pnlPages.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlPages.Location = new System.Drawing.Point(0, 0);
			this.pnlPages.Name = "pnlPages";
			this.pnlPages.Size = new System.Drawing.Size(546, 35);
			this.pnlPages.TabIndex = 0;
			// 
			// btnCameraControl
			// 
			this.btnCameraControl.Location = new System.Drawing.Point(12, 6);
			this.btnCameraControl.Name = "btnCameraControl";
			this.btnCameraControl.Size = new System.Drawing.Size(120, 23);
			this.btnCameraControl.TabIndex = 0;
			this.btnCameraControl.Tag = "navPageCameraControl";
			this.btnCameraControl.Text = "Camera Control";
			this.btnCameraControl.Click += new System.EventHandler(this.btnPageClick);
			// 
			// btnEPTZ
			// 
			this.btnEPTZ.Location = new System.Drawing.Point(138, 6);
			this.btnEPTZ.Name = "btnEPTZ";
			this.btnEPTZ.Size = new System.Drawing.Size(120, 23);
			this.btnEPTZ.TabIndex = 1;
			this.btnEPTZ.Tag = "NavPageePTZ";
			this.btnEPTZ.Text = "ePTZ";
			this.btnEPTZ.Click += new System.EventHandler(this.btnPageClick);
			// 
			// btnFeatures
			// 
			this.btnFeatures.Location = new System.Drawing.Point(264, 6);
			this.btnFeatures.Name = "btnFeatures";
			this.btnFeatures.Size = new System.Drawing.Size(120, 23);
			this.btnFeatures.TabIndex = 2;
			this.btnFeatures.Tag = "NavPageFeatures";
			this.btnFeatures.Text = "Features";
			this.btnFeatures.Click += new System.EventHandler(this.btnPageClick);
			// 
			// btnSystem
			// 
			this.btnSystem.Location = new System.Drawing.Point(390, 6);
			this.btnSystem.Name = "btnSystem";
			this.btnSystem.Size = new System.Drawing.Size(120, 23);
			this.btnSystem.TabIndex = 3;
			this.btnSystem.Tag = "navPageSystem";
			this.btnSystem.Text = "System";
			this.btnSystem.Click += new System.EventHandler(this.btnPageClick);
			// 
			// rovoCamUI
			// 
			this.rovoCamUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rovoCamUI.Location = new System.Drawing.Point(0, 35);
			this.rovoCamUI.Name = "rovoCamUI";
			this.rovoCamUI.Size = new System.Drawing.Size(546, 430);
			this.rovoCamUI.TabIndex = 1;
			// 
			// RovoCamForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(546, 465);
			this.Controls.Add(this.rovoCamUI);
			this.Controls.Add(this.pnlPages);
			this.Name = "RovoCamForm";
			this.Text = "RovoCam";
			this.pnlPages.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.PanelControl pnlPages;
		private DevExpress.XtraEditors.SimpleButton btnCameraControl;
		private DevExpress.XtraEditors.SimpleButton btnEPTZ;
		private DevExpress.XtraEditors.SimpleButton btnFeatures;
		private DevExpress.XtraEditors.SimpleButton btnSystem;
		private daldaDex.RovoCamUI rovoCamUI;
	}
}
