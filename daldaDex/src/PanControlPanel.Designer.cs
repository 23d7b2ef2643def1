namespace daldaDex
{
	partial class PanControlPanel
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
			this.btnUp = new daldaDex.KCMotorButton();
			this.btnRight = new daldaDex.KCMotorButton();
			this.btnLeft = new daldaDex.KCMotorButton();
			this.btnDown = new daldaDex.KCMotorButton();
			this.btnReverse = new daldaDex.KCButton();
			this.btnUseFineControl = new daldaDex.KCButton();
			this.SuspendLayout();
			// 
			// btnUp
			// 
			this.btnUp.Location = new System.Drawing.Point(396, 27);
			this.btnUp.Name = "btnUp";
			this.btnUp.RepeatInterval = 500;
			this.btnUp.Size = new System.Drawing.Size(75, 23);
			this.btnUp.TabIndex = 0;
			this.btnUp.Text = "Tilt Up";
			this.btnUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
			this.btnUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
			// 
			// btnRight
			// 
			this.btnRight.Location = new System.Drawing.Point(477, 61);
			this.btnRight.Name = "btnRight";
			this.btnRight.RepeatInterval = 500;
			this.btnRight.Size = new System.Drawing.Size(75, 23);
			this.btnRight.TabIndex = 1;
			this.btnRight.Text = "Pan Right";
			this.btnRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
			this.btnRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
			// 
			// btnLeft
			// 
			this.btnLeft.Location = new System.Drawing.Point(326, 61);
			this.btnLeft.Name = "btnLeft";
			this.btnLeft.RepeatInterval = 500;
			this.btnLeft.Size = new System.Drawing.Size(75, 23);
			this.btnLeft.TabIndex = 2;
			this.btnLeft.Text = "Pan Left";
			this.btnLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
			this.btnLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
			// 
			// btnDown
			// 
			this.btnDown.Location = new System.Drawing.Point(396, 104);
			this.btnDown.Name = "btnDown";
			this.btnDown.RepeatInterval = 500;
			this.btnDown.Size = new System.Drawing.Size(75, 23);
			this.btnDown.TabIndex = 3;
			this.btnDown.Text = "Tilt Down";
			this.btnDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
			this.btnDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
			// 
			// btnReverse
			// 
			this.btnReverse.Location = new System.Drawing.Point(664, 151);
			this.btnReverse.Name = "btnReverse";
			this.btnReverse.RepeatInterval = 500;
			this.btnReverse.Size = new System.Drawing.Size(128, 23);
			this.btnReverse.TabIndex = 4;
			this.btnReverse.Text = "Reverse Orientation";
			this.btnReverse.Click += new System.EventHandler(this.btnReverseClick);
			// 
			// btnUseFineControl
			// 
			this.btnUseFineControl.Location = new System.Drawing.Point(530, 151);
			this.btnUseFineControl.Name = "btnUseFineControl";
			this.btnUseFineControl.RepeatInterval = 500;
			this.btnUseFineControl.Size = new System.Drawing.Size(128, 23);
			this.btnUseFineControl.TabIndex = 5;
			this.btnUseFineControl.Text = "Use Fine Control";
			this.btnUseFineControl.Click += new System.EventHandler(this.btnUseFineControlClick);
			// 
			// PanControlPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnUseFineControl);
			this.Controls.Add(this.btnReverse);
			this.Controls.Add(this.btnDown);
			this.Controls.Add(this.btnLeft);
			this.Controls.Add(this.btnRight);
			this.Controls.Add(this.btnUp);
			this.Name = "PanControlPanel";
			this.Size = new System.Drawing.Size(826, 193);
			this.ParentChanged += new System.EventHandler(this.PanControlPanelParentChanged);
			this.ResumeLayout(false);
		}

		private KCMotorButton btnUp;
		private KCMotorButton btnRight;
		private KCMotorButton btnLeft;
		private KCMotorButton btnDown;
		private KCButton btnReverse;
		private KCButton btnUseFineControl;
	}
}
