namespace daldaDex
{
    partial class MotorChangeName
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.LabelControl lblMessage1;
        private DevExpress.XtraEditors.SimpleButton btnChange;
        private DevExpress.XtraEditors.LabelControl labelControl;
        private DevExpress.XtraEditors.TextEdit teAxisName;
        private DevExpress.XtraEditors.LabelControl lblMessage2;
        private DevExpress.XtraEditors.ComboBoxEdit cbAxisType;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.lblMessage1 = new DevExpress.XtraEditors.LabelControl();
            this.btnChange = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl = new DevExpress.XtraEditors.LabelControl();
            this.teAxisName = new DevExpress.XtraEditors.TextEdit();
            this.lblMessage2 = new DevExpress.XtraEditors.LabelControl();
            this.cbAxisType = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.teAxisName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAxisType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(86, 152);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnCloseClick);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(172, 152);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 4;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelpClick);
            // 
            // lblMessage1
            // 
            this.lblMessage1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblMessage1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblMessage1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMessage1.Location = new System.Drawing.Point(11, 96);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(311, 13);
            this.lblMessage1.TabIndex = 2;
            this.lblMessage1.Text = "Please wait...";
            this.lblMessage1.Visible = false;
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(73, 56);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(186, 23);
            this.btnChange.TabIndex = 4;
            this.btnChange.Text = "Change Name";
            this.btnChange.Click += new System.EventHandler(this.btnChangeAxisNameClick);
            // 
            // labelControl
            // 
            this.labelControl.Location = new System.Drawing.Point(72, 24);
            this.labelControl.Name = "labelControl";
            this.labelControl.Size = new System.Drawing.Size(74, 13);
            this.labelControl.TabIndex = 2;
            this.labelControl.Text = "New Axis Name";
            // 
            // teAxisName
            // 
            this.teAxisName.Location = new System.Drawing.Point(161, 21);
            this.teAxisName.Name = "teAxisName";
            this.teAxisName.Properties.MaxLength = 12;
            this.teAxisName.Properties.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.teAxisNameEditValueChanging);
            this.teAxisName.Size = new System.Drawing.Size(100, 20);
            this.teAxisName.TabIndex = 3;
            this.teAxisName.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.teAxisNameEditValueChanging);
            // 
            // lblMessage2
            // 
            this.lblMessage2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblMessage2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblMessage2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblMessage2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMessage2.Location = new System.Drawing.Point(11, 115);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(311, 13);
            this.lblMessage2.TabIndex = 5;
            this.lblMessage2.Text = "Please wait...";
            this.lblMessage2.Visible = false;
            // 
            // cbAxisType
            // 
            this.cbAxisType.Location = new System.Drawing.Point(191, 30);
            this.cbAxisType.Name = "cbAxisType";
            this.cbAxisType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbAxisType.Size = new System.Drawing.Size(100, 20);
            this.cbAxisType.TabIndex = 6;
            // 
            // MotorChangeName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 184);
            this.Controls.Add(this.cbAxisType);
            this.Controls.Add(this.teAxisName);
            this.Controls.Add(this.lblMessage2);
            this.Controls.Add(this.labelControl);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnHelp);
            this.Name = "MotorChangeName";
            this.Text = "Change Axis Name";
            ((System.ComponentModel.ISupportInitialize)(this.teAxisName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAxisType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
