namespace daldaDex
{
    partial class AxisPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.btnRecordKeyMark = new DevExpress.XtraEditors.SimpleButton();
            this.btnEnabled10 = new DevExpress.XtraEditors.SimpleButton();
            this.btnEnabled9 = new DevExpress.XtraEditors.SimpleButton();
            this.btnEnabled8 = new DevExpress.XtraEditors.SimpleButton();
            this.btnEnabled7 = new DevExpress.XtraEditors.SimpleButton();
            this.btnEnabled6 = new DevExpress.XtraEditors.SimpleButton();
            this.btnEnabled5 = new DevExpress.XtraEditors.SimpleButton();
            this.btnEnabled4 = new DevExpress.XtraEditors.SimpleButton();
            this.btnEnabled3 = new DevExpress.XtraEditors.SimpleButton();
            this.btnEnabled2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnEnabled1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnRecordKeyFrame = new DevExpress.XtraEditors.SimpleButton();
            this.btnAxis10 = new DevExpress.XtraEditors.SimpleButton();
            this.btnAxis9 = new DevExpress.XtraEditors.SimpleButton();
            this.btnAxis8 = new DevExpress.XtraEditors.SimpleButton();
            this.btnResetAllAxes = new DevExpress.XtraEditors.SimpleButton();
            this.btnAxis7 = new DevExpress.XtraEditors.SimpleButton();
            this.btnAxis6 = new DevExpress.XtraEditors.SimpleButton();
            this.btnAxis5 = new DevExpress.XtraEditors.SimpleButton();
            this.btnAxis4 = new DevExpress.XtraEditors.SimpleButton();
            this.btnAxis3 = new DevExpress.XtraEditors.SimpleButton();
            this.btnAxis2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnAxis1 = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // btnRecordKeyMark
            // 
            this.btnRecordKeyMark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRecordKeyMark.Location = new System.Drawing.Point(1104, 33);
            this.btnRecordKeyMark.Name = "btnRecordKeyMark";
            this.btnRecordKeyMark.Size = new System.Drawing.Size(90, 23);
            this.btnRecordKeyMark.TabIndex = 69;
            this.btnRecordKeyMark.Tag = "-1";
            this.btnRecordKeyMark.Text = "Record Mark";
            this.btnRecordKeyMark.Click += new System.EventHandler(this.btnRecordKeyMarkClick);
            // 
            // btnEnabled10
            // 
            this.btnEnabled10.Location = new System.Drawing.Point(741, 35);
            this.btnEnabled10.Name = "btnEnabled10";
            this.btnEnabled10.Size = new System.Drawing.Size(64, 19);
            this.btnEnabled10.TabIndex = 66;
            this.btnEnabled10.Tag = "19";
            this.btnEnabled10.Text = "Enabled";
            this.btnEnabled10.Click += new System.EventHandler(this.btnAxisEnabledClick);
            // 
            // btnEnabled9
            // 
            this.btnEnabled9.Location = new System.Drawing.Point(661, 35);
            this.btnEnabled9.Name = "btnEnabled9";
            this.btnEnabled9.Size = new System.Drawing.Size(64, 19);
            this.btnEnabled9.TabIndex = 65;
            this.btnEnabled9.Tag = "18";
            this.btnEnabled9.Text = "Enabled";
            this.btnEnabled9.Click += new System.EventHandler(this.btnAxisEnabledClick);
            // 
            // btnEnabled8
            // 
            this.btnEnabled8.Location = new System.Drawing.Point(579, 35);
            this.btnEnabled8.Name = "btnEnabled8";
            this.btnEnabled8.Size = new System.Drawing.Size(64, 19);
            this.btnEnabled8.TabIndex = 64;
            this.btnEnabled8.Tag = "17";
            this.btnEnabled8.Text = "Enabled";
            this.btnEnabled8.Click += new System.EventHandler(this.btnAxisEnabledClick);
            // 
            // btnEnabled7
            // 
            this.btnEnabled7.Location = new System.Drawing.Point(499, 35);
            this.btnEnabled7.Name = "btnEnabled7";
            this.btnEnabled7.Size = new System.Drawing.Size(64, 19);
            this.btnEnabled7.TabIndex = 63;
            this.btnEnabled7.Tag = "16";
            this.btnEnabled7.Text = "Enabled";
            this.btnEnabled7.Click += new System.EventHandler(this.btnAxisEnabledClick);
            // 
            // btnEnabled6
            // 
            this.btnEnabled6.Location = new System.Drawing.Point(417, 35);
            this.btnEnabled6.Name = "btnEnabled6";
            this.btnEnabled6.Size = new System.Drawing.Size(64, 19);
            this.btnEnabled6.TabIndex = 62;
            this.btnEnabled6.Tag = "15";
            this.btnEnabled6.Text = "Enabled";
            this.btnEnabled6.Click += new System.EventHandler(this.btnAxisEnabledClick);
            // 
            // btnEnabled5
            // 
            this.btnEnabled5.Location = new System.Drawing.Point(337, 35);
            this.btnEnabled5.Name = "btnEnabled5";
            this.btnEnabled5.Size = new System.Drawing.Size(64, 19);
            this.btnEnabled5.TabIndex = 61;
            this.btnEnabled5.Tag = "14";
            this.btnEnabled5.Text = "Enabled";
            this.btnEnabled5.Click += new System.EventHandler(this.btnAxisEnabledClick);
            // 
            // btnEnabled4
            // 
            this.btnEnabled4.Location = new System.Drawing.Point(255, 35);
            this.btnEnabled4.Name = "btnEnabled4";
            this.btnEnabled4.Size = new System.Drawing.Size(64, 19);
            this.btnEnabled4.TabIndex = 60;
            this.btnEnabled4.Tag = "13";
            this.btnEnabled4.Text = "Enabled";
            this.btnEnabled4.Click += new System.EventHandler(this.btnAxisEnabledClick);
            // 
            // btnEnabled3
            // 
            this.btnEnabled3.Location = new System.Drawing.Point(175, 35);
            this.btnEnabled3.Name = "btnEnabled3";
            this.btnEnabled3.Size = new System.Drawing.Size(64, 19);
            this.btnEnabled3.TabIndex = 59;
            this.btnEnabled3.Tag = "12";
            this.btnEnabled3.Text = "Enabled";
            this.btnEnabled3.Click += new System.EventHandler(this.btnAxisEnabledClick);
            // 
            // btnEnabled2
            // 
            this.btnEnabled2.Location = new System.Drawing.Point(93, 35);
            this.btnEnabled2.Name = "btnEnabled2";
            this.btnEnabled2.Size = new System.Drawing.Size(64, 19);
            this.btnEnabled2.TabIndex = 58;
            this.btnEnabled2.Tag = "11";
            this.btnEnabled2.Text = "Enabled";
            this.btnEnabled2.Click += new System.EventHandler(this.btnAxisEnabledClick);
            // 
            // btnEnabled1
            // 
            this.btnEnabled1.Location = new System.Drawing.Point(13, 35);
            this.btnEnabled1.Name = "btnEnabled1";
            this.btnEnabled1.Size = new System.Drawing.Size(64, 19);
            this.btnEnabled1.TabIndex = 57;
            this.btnEnabled1.Tag = "10";
            this.btnEnabled1.Text = "Enabled";
            this.btnEnabled1.Click += new System.EventHandler(this.btnAxisEnabledClick);
            // 
            // btnRecordKeyFrame
            // 
            this.btnRecordKeyFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRecordKeyFrame.Location = new System.Drawing.Point(1078, 8);
            this.btnRecordKeyFrame.Name = "btnRecordKeyFrame";
            this.btnRecordKeyFrame.Size = new System.Drawing.Size(116, 23);
            this.btnRecordKeyFrame.TabIndex = 67;
            this.btnRecordKeyFrame.Tag = "-1";
            this.btnRecordKeyFrame.Text = "Record Key Frame";
            this.btnRecordKeyFrame.Click += new System.EventHandler(this.btnRecordKeyFrameClick);
            // 
            // btnAxis10
            // 
            this.btnAxis10.Location = new System.Drawing.Point(736, 8);
            this.btnAxis10.Name = "btnAxis10";
            this.btnAxis10.Size = new System.Drawing.Size(74, 23);
            this.btnAxis10.TabIndex = 56;
            this.btnAxis10.Tag = "9";
            this.btnAxis10.Text = "Axis";
            this.btnAxis10.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnAxisMouseClick);
            this.btnAxis10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAxisMouseDown);
            // 
            // btnAxis9
            // 
            this.btnAxis9.Location = new System.Drawing.Point(656, 8);
            this.btnAxis9.Name = "btnAxis9";
            this.btnAxis9.Size = new System.Drawing.Size(74, 23);
            this.btnAxis9.TabIndex = 55;
            this.btnAxis9.Tag = "8";
            this.btnAxis9.Text = "Axis";
            this.btnAxis9.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnAxisMouseClick);
            this.btnAxis9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAxisMouseDown);
            // 
            // btnAxis8
            // 
            this.btnAxis8.Location = new System.Drawing.Point(574, 8);
            this.btnAxis8.Name = "btnAxis8";
            this.btnAxis8.Size = new System.Drawing.Size(74, 23);
            this.btnAxis8.TabIndex = 54;
            this.btnAxis8.Tag = "7";
            this.btnAxis8.Text = "Axis";
            this.btnAxis8.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnAxisMouseClick);
            this.btnAxis8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAxisMouseDown);
            // 
            // btnResetAllAxes
            // 
            this.btnResetAllAxes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetAllAxes.Location = new System.Drawing.Point(1008, 33);
            this.btnResetAllAxes.Name = "btnResetAllAxes";
            this.btnResetAllAxes.Size = new System.Drawing.Size(90, 23);
            this.btnResetAllAxes.TabIndex = 68;
            this.btnResetAllAxes.Tag = "-1";
            this.btnResetAllAxes.Text = "Reset All Axes";
            this.btnResetAllAxes.Click += new System.EventHandler(this.btnResetAllAxesClick);
            // 
            // btnAxis7
            // 
            this.btnAxis7.Location = new System.Drawing.Point(494, 8);
            this.btnAxis7.Name = "btnAxis7";
            this.btnAxis7.Size = new System.Drawing.Size(74, 23);
            this.btnAxis7.TabIndex = 53;
            this.btnAxis7.Tag = "6";
            this.btnAxis7.Text = "Axis";
            this.btnAxis7.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnAxisMouseClick);
            this.btnAxis7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAxisMouseDown);
            // 
            // btnAxis6
            // 
            this.btnAxis6.Location = new System.Drawing.Point(412, 8);
            this.btnAxis6.Name = "btnAxis6";
            this.btnAxis6.Size = new System.Drawing.Size(74, 23);
            this.btnAxis6.TabIndex = 52;
            this.btnAxis6.Tag = "5";
            this.btnAxis6.Text = "Axis";
            this.btnAxis6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnAxisMouseClick);
            this.btnAxis6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAxisMouseDown);
            // 
            // btnAxis5
            // 
            this.btnAxis5.Location = new System.Drawing.Point(332, 8);
            this.btnAxis5.Name = "btnAxis5";
            this.btnAxis5.Size = new System.Drawing.Size(74, 23);
            this.btnAxis5.TabIndex = 51;
            this.btnAxis5.Tag = "4";
            this.btnAxis5.Text = "Axis";
            this.btnAxis5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnAxisMouseClick);
            this.btnAxis5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAxisMouseDown);
            // 
            // btnAxis4
            // 
            this.btnAxis4.Location = new System.Drawing.Point(250, 8);
            this.btnAxis4.Name = "btnAxis4";
            this.btnAxis4.Size = new System.Drawing.Size(74, 23);
            this.btnAxis4.TabIndex = 50;
            this.btnAxis4.Tag = "3";
            this.btnAxis4.Text = "Axis";
            this.btnAxis4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnAxisMouseClick);
            this.btnAxis4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAxisMouseDown);
            // 
            // btnAxis3
            // 
            this.btnAxis3.Location = new System.Drawing.Point(170, 8);
            this.btnAxis3.Name = "btnAxis3";
            this.btnAxis3.Size = new System.Drawing.Size(74, 23);
            this.btnAxis3.TabIndex = 49;
            this.btnAxis3.Tag = "2";
            this.btnAxis3.Text = "Axis";
            this.btnAxis3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnAxisMouseClick);
            this.btnAxis3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAxisMouseDown);
            // 
            // btnAxis2
            // 
            this.btnAxis2.Location = new System.Drawing.Point(88, 8);
            this.btnAxis2.Name = "btnAxis2";
            this.btnAxis2.Size = new System.Drawing.Size(74, 23);
            this.btnAxis2.TabIndex = 48;
            this.btnAxis2.Tag = "1";
            this.btnAxis2.Text = "Axis";
            this.btnAxis2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnAxisMouseClick);
            this.btnAxis2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAxisMouseDown);
            // 
            // btnAxis1
            // 
            this.btnAxis1.Location = new System.Drawing.Point(8, 8);
            this.btnAxis1.Name = "btnAxis1";
            this.btnAxis1.Size = new System.Drawing.Size(74, 23);
            this.btnAxis1.TabIndex = 47;
            this.btnAxis1.Tag = "0";
            this.btnAxis1.Text = "Axis";
            this.btnAxis1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnAxisMouseClick);
            this.btnAxis1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAxisMouseDown);
            // 
            // AxisPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnRecordKeyMark);
            this.Controls.Add(this.btnEnabled10);
            this.Controls.Add(this.btnEnabled9);
            this.Controls.Add(this.btnEnabled8);
            this.Controls.Add(this.btnEnabled7);
            this.Controls.Add(this.btnEnabled6);
            this.Controls.Add(this.btnEnabled5);
            this.Controls.Add(this.btnEnabled4);
            this.Controls.Add(this.btnEnabled3);
            this.Controls.Add(this.btnEnabled2);
            this.Controls.Add(this.btnEnabled1);
            this.Controls.Add(this.btnRecordKeyFrame);
            this.Controls.Add(this.btnAxis10);
            this.Controls.Add(this.btnAxis9);
            this.Controls.Add(this.btnAxis8);
            this.Controls.Add(this.btnResetAllAxes);
            this.Controls.Add(this.btnAxis7);
            this.Controls.Add(this.btnAxis6);
            this.Controls.Add(this.btnAxis5);
            this.Controls.Add(this.btnAxis4);
            this.Controls.Add(this.btnAxis3);
            this.Controls.Add(this.btnAxis2);
            this.Controls.Add(this.btnAxis1);
            this.Name = "AxisPanel";
            this.Size = new System.Drawing.Size(1202, 60);
            this.ResumeLayout(false);
        }

        #endregion

        public DevExpress.XtraEditors.SimpleButton btnRecordKeyMark;
        private DevExpress.XtraEditors.SimpleButton btnEnabled10;
        private DevExpress.XtraEditors.SimpleButton btnEnabled9;
        private DevExpress.XtraEditors.SimpleButton btnEnabled8;
        private DevExpress.XtraEditors.SimpleButton btnEnabled7;
        private DevExpress.XtraEditors.SimpleButton btnEnabled6;
        private DevExpress.XtraEditors.SimpleButton btnEnabled5;
        private DevExpress.XtraEditors.SimpleButton btnEnabled4;
        private DevExpress.XtraEditors.SimpleButton btnEnabled3;
        private DevExpress.XtraEditors.SimpleButton btnEnabled2;
        private DevExpress.XtraEditors.SimpleButton btnEnabled1;
        public DevExpress.XtraEditors.SimpleButton btnRecordKeyFrame;
        private DevExpress.XtraEditors.SimpleButton btnAxis10;
        private DevExpress.XtraEditors.SimpleButton btnAxis9;
        private DevExpress.XtraEditors.SimpleButton btnAxis8;
        public DevExpress.XtraEditors.SimpleButton btnResetAllAxes;
        private DevExpress.XtraEditors.SimpleButton btnAxis7;
        private DevExpress.XtraEditors.SimpleButton btnAxis6;
        private DevExpress.XtraEditors.SimpleButton btnAxis5;
        private DevExpress.XtraEditors.SimpleButton btnAxis4;
        private DevExpress.XtraEditors.SimpleButton btnAxis3;
        private DevExpress.XtraEditors.SimpleButton btnAxis2;
        private DevExpress.XtraEditors.SimpleButton btnAxis1;
    }
}
