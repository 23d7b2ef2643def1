namespace daldaDex
{
	partial class GraphBump
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private KCButton btnKeyFrameRight;
		private KCButton btnKeyFrameUp;
		private KCButton btnKeyFrameLeft;
		private KCButton btnKeyFrameDown;
		private DevExpress.XtraEditors.PanelControl panelControl;
		private DevExpress.XtraEditors.SimpleButton btnDeleteAllAxes;
		private DevExpress.XtraEditors.SimpleButton btnDeleteAxis;
		private DevExpress.XtraEditors.SimpleButton btnDeleteKeyFrame;
		public DevExpress.XtraEditors.SimpleButton btnMoveToMotorPosition;
		private DevExpress.XtraEditors.LabelControl lblTime;
		private DevExpress.XtraEditors.LabelControl lblPosition;
		private DevExpress.XtraEditors.SimpleButton btnNextKeyFrame;
		private DevExpress.XtraEditors.SimpleButton btnPreviousKeyFrame;
		private DevExpress.XtraEditors.SimpleButton btnMoveTimeLine;
		

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panelControl = new DevExpress.XtraEditors.PanelControl();
            this.btnMoveTimeLine = new DevExpress.XtraEditors.SimpleButton();
            this.btnNextKeyFrame = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreviousKeyFrame = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveToMotorPosition = new DevExpress.XtraEditors.SimpleButton();
            this.lblTime = new DevExpress.XtraEditors.LabelControl();
            this.lblPosition = new DevExpress.XtraEditors.LabelControl();
            this.btnDeleteAllAxes = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteAxis = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteKeyFrame = new DevExpress.XtraEditors.SimpleButton();
            this.btnKeyFrameDown = new KCButton();
            this.btnKeyFrameRight = new KCButton();
            this.btnKeyFrameLeft = new KCButton();
            this.btnKeyFrameUp = new KCButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).BeginInit();
            this.panelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.panelControl.Controls.Add(this.btnMoveTimeLine);
            this.panelControl.Controls.Add(this.btnNextKeyFrame);
            this.panelControl.Controls.Add(this.btnPreviousKeyFrame);
            this.panelControl.Controls.Add(this.btnMoveToMotorPosition);
            this.panelControl.Controls.Add(this.lblTime);
            this.panelControl.Controls.Add(this.lblPosition);
            this.panelControl.Controls.Add(this.btnDeleteAllAxes);
            this.panelControl.Controls.Add(this.btnDeleteAxis);
            this.panelControl.Controls.Add(this.btnDeleteKeyFrame);
            this.panelControl.Controls.Add(this.btnKeyFrameDown);
            this.panelControl.Controls.Add(this.btnKeyFrameRight);
            this.panelControl.Controls.Add(this.btnKeyFrameLeft);
            this.panelControl.Controls.Add(this.btnKeyFrameUp);
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl.Location = new System.Drawing.Point(0, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(171, 294);
            this.panelControl.TabIndex = 0;
            // 
            // btnMoveTimeLine
            // 
            this.btnMoveTimeLine.Location = new System.Drawing.Point(10, 147);
            this.btnMoveTimeLine.Name = "btnMoveTimeLine";
            this.btnMoveTimeLine.Size = new System.Drawing.Size(150, 23);
            this.btnMoveTimeLine.TabIndex = 12;
            this.btnMoveTimeLine.Text = "Move Time Line Here";
            this.btnMoveTimeLine.Click += new System.EventHandler(this.btnMoveTimeLineClick);
            // 
            // btnNextKeyFrame
            // 
            this.btnNextKeyFrame.Location = new System.Drawing.Point(90, 263);
            this.btnNextKeyFrame.Name = "btnNextKeyFrame";
            this.btnNextKeyFrame.Size = new System.Drawing.Size(70, 23);
            this.btnNextKeyFrame.TabIndex = 8;
            this.btnNextKeyFrame.Text = "Next";
            this.btnNextKeyFrame.Click += new System.EventHandler(this.btnNextKeyFrameClick);
            // 
            // btnPreviousKeyFrame
            // 
            this.btnPreviousKeyFrame.Location = new System.Drawing.Point(10, 263);
            this.btnPreviousKeyFrame.Name = "btnPreviousKeyFrame";
            this.btnPreviousKeyFrame.Size = new System.Drawing.Size(70, 23);
            this.btnPreviousKeyFrame.TabIndex = 7;
            this.btnPreviousKeyFrame.Text = "Previous";
            this.btnPreviousKeyFrame.Click += new System.EventHandler(this.btnPreviousKeyFrameClick);
            // 
            // btnMoveToMotorPosition
            // 
            this.btnMoveToMotorPosition.Location = new System.Drawing.Point(10, 92);
            this.btnMoveToMotorPosition.Name = "btnMoveToMotorPosition";
            this.btnMoveToMotorPosition.Size = new System.Drawing.Size(150, 23);
            this.btnMoveToMotorPosition.TabIndex = 4;
            this.btnMoveToMotorPosition.Text = "Move to Motor Position";
            this.btnMoveToMotorPosition.Click += new System.EventHandler(this.btnMoveToMotorPositionClick);
            // 
            // lblTime
            // 
            this.lblTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblTime.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTime.Location = new System.Drawing.Point(10, 121);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(70, 20);
            this.lblTime.TabIndex = 5;
            this.lblTime.Text = "00:00:00.000";
            this.lblTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblTimeMouseClick);
            // 
            // lblPosition
            // 
            this.lblPosition.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPosition.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblPosition.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPosition.Location = new System.Drawing.Point(90, 121);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(70, 20);
            this.lblPosition.TabIndex = 6;
            this.lblPosition.Text = "-000000000";
            // 
            // btnDeleteAllAxes
            // 
            this.btnDeleteAllAxes.Location = new System.Drawing.Point(10, 234);
            this.btnDeleteAllAxes.Name = "btnDeleteAllAxes";
            this.btnDeleteAllAxes.Size = new System.Drawing.Size(150, 23);
            this.btnDeleteAllAxes.TabIndex = 11;
            this.btnDeleteAllAxes.Text = "Delete All Axes";
            this.btnDeleteAllAxes.Click += new System.EventHandler(this.btnDeleteAllAxesClick);
            // 
            // btnDeleteAxis
            // 
            this.btnDeleteAxis.Location = new System.Drawing.Point(10, 205);
            this.btnDeleteAxis.Name = "btnDeleteAxis";
            this.btnDeleteAxis.Size = new System.Drawing.Size(150, 23);
            this.btnDeleteAxis.TabIndex = 10;
            this.btnDeleteAxis.Text = "Delete Axis";
            this.btnDeleteAxis.Click += new System.EventHandler(this.btnDeleteAxisClick);
            // 
            // btnDeleteKeyFrame
            // 
            this.btnDeleteKeyFrame.Location = new System.Drawing.Point(10, 176);
            this.btnDeleteKeyFrame.Name = "btnDeleteKeyFrame";
            this.btnDeleteKeyFrame.Size = new System.Drawing.Size(150, 23);
            this.btnDeleteKeyFrame.TabIndex = 9;
            this.btnDeleteKeyFrame.Text = "Delete Key Frame";
            this.btnDeleteKeyFrame.Click += new System.EventHandler(this.btnDeleteKeyFrameClick);
            // 
            // btnKeyFrameDown
            // 
            this.btnKeyFrameDown.Image = global::daldaDex.Properties.Resources.arrow_blue_down_16;
            this.btnKeyFrameDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnKeyFrameDown.Location = new System.Drawing.Point(49, 63);
            this.btnKeyFrameDown.Name = "btnKeyFrameDown";
            this.btnKeyFrameDown.RepeatInterval = 500;
            this.btnKeyFrameDown.Size = new System.Drawing.Size(72, 23);
            this.btnKeyFrameDown.TabIndex = 3;
            this.btnKeyFrameDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnBumpMouseDown);
            this.btnKeyFrameDown.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.HandlePreviewKeyDown);
            // 
            // btnKeyFrameRight
            // 
            this.btnKeyFrameRight.Image = global::daldaDex.Properties.Resources.arrow_blue_right_16;
            this.btnKeyFrameRight.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnKeyFrameRight.Location = new System.Drawing.Point(88, 34);
            this.btnKeyFrameRight.Name = "btnKeyFrameRight";
            this.btnKeyFrameRight.RepeatInterval = 500;
            this.btnKeyFrameRight.Size = new System.Drawing.Size(72, 23);
            this.btnKeyFrameRight.TabIndex = 2;
            this.btnKeyFrameRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnBumpMouseDown);
            this.btnKeyFrameRight.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.HandlePreviewKeyDown);
            // 
            // btnKeyFrameLeft
            // 
            this.btnKeyFrameLeft.Image = global::daldaDex.Properties.Resources.arrow_blue_left_16;
            this.btnKeyFrameLeft.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnKeyFrameLeft.Location = new System.Drawing.Point(10, 34);
            this.btnKeyFrameLeft.Name = "btnKeyFrameLeft";
            this.btnKeyFrameLeft.RepeatInterval = 500;
            this.btnKeyFrameLeft.Size = new System.Drawing.Size(72, 23);
            this.btnKeyFrameLeft.TabIndex = 1;
            this.btnKeyFrameLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnBumpMouseDown);
            this.btnKeyFrameLeft.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.HandlePreviewKeyDown);
            // 
            // btnKeyFrameUp
            // 
            this.btnKeyFrameUp.Image = global::daldaDex.Properties.Resources.arrow_blue_up_16;
            this.btnKeyFrameUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnKeyFrameUp.Location = new System.Drawing.Point(49, 5);
            this.btnKeyFrameUp.Name = "btnKeyFrameUp";
            this.btnKeyFrameUp.RepeatInterval = 500;
            this.btnKeyFrameUp.Size = new System.Drawing.Size(72, 23);
            this.btnKeyFrameUp.TabIndex = 0;
            this.btnKeyFrameUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnBumpMouseDown);
            this.btnKeyFrameUp.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.HandlePreviewKeyDown);
            // 
            // GraphBump
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl);
            this.Name = "GraphBump";
            this.Size = new System.Drawing.Size(171, 294);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).EndInit();
            this.panelControl.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
