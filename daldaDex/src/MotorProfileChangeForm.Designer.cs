namespace daldaDex
{
    partial class MotorProfileChangeForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnStart;
        protected DevExpress.XtraEditors.LabelControl lblInstructions;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.RadioGroup rgProfileType;
        private DevExpress.XtraEditors.LabelControl lblProfileType;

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
            this.btnStart = new DevExpress.XtraEditors.SimpleButton();
            this.lblInstructions = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.rgProfileType = new DevExpress.XtraEditors.RadioGroup();
            this.lblProfileType = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.rgProfileType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStart.Location = new System.Drawing.Point(154, 245);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStartClick);
            // 
            // lblInstructions
            // 
            this.lblInstructions.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblInstructions.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblInstructions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInstructions.Location = new System.Drawing.Point(12, 12);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Padding = new System.Windows.Forms.Padding(3, 10, 0, 0);
            this.lblInstructions.Size = new System.Drawing.Size(440, 148);
            this.lblInstructions.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(235, 245);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // rgProfileType
            // 
            this.rgProfileType.EditValue = ((byte)(0));
            this.rgProfileType.Location = new System.Drawing.Point(163, 184);
            this.rgProfileType.Name = "rgProfileType";
            this.rgProfileType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((byte)(0)), "Slider, Pan or Tilt"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((byte)(1)), "Zoom or Focus")});
            this.rgProfileType.Size = new System.Drawing.Size(137, 51);
            this.rgProfileType.TabIndex = 3;
            // 
            // lblProfileType
            // 
            this.lblProfileType.Location = new System.Drawing.Point(163, 169);
            this.lblProfileType.Name = "lblProfileType";
            this.lblProfileType.Size = new System.Drawing.Size(89, 13);
            this.lblProfileType.TabIndex = 5;
            this.lblProfileType.Text = "Select Profile Type";
            // 
            // MotorProfileChangeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(464, 278);
            this.ControlBox = false;
            this.Controls.Add(this.lblProfileType);
            this.Controls.Add(this.rgProfileType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblInstructions);
            this.Controls.Add(this.btnStart);
            this.Name = "ChangeMotorProfile";
            this.Text = "Update Motor Profile";
            ((System.ComponentModel.ISupportInitialize)(this.rgProfileType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
