namespace daldaDex
{
    partial class TimeEditor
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
            this.seDays = new DevExpress.XtraEditors.SpinEdit();
            this.lblDays = new DevExpress.XtraEditors.LabelControl();
            this.seSeconds = new DevExpress.XtraEditors.SpinEdit();
            this.lblSeconds = new DevExpress.XtraEditors.LabelControl();
            this.seMinutes = new DevExpress.XtraEditors.SpinEdit();
            this.lblMinutes = new DevExpress.XtraEditors.LabelControl();
            this.seHours = new DevExpress.XtraEditors.SpinEdit();
            this.lblHours = new DevExpress.XtraEditors.LabelControl();
            this.seMilliseconds = new DevExpress.XtraEditors.SpinEdit();
            this.lblDecimalPoint = new DevExpress.XtraEditors.LabelControl();
            this.lblMilliseconds = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.seDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSeconds.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMinutes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seHours.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMilliseconds.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // seDays
            // 
            this.seDays.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seDays.Location = new System.Drawing.Point(1, 16);
            this.seDays.Name = "seDays";
            this.seDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seDays.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.seDays.Properties.IsFloatValue = false;
            this.seDays.Properties.Mask.EditMask = "N00";
            this.seDays.Properties.MaxValue = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.seDays.Size = new System.Drawing.Size(48, 20);
            this.seDays.TabIndex = 29;
            this.seDays.EditValueChanged += new System.EventHandler(this.SpinEditValueChanged);
            // 
            // lblDays
            // 
            this.lblDays.Appearance.Options.UseTextOptions = true;
            this.lblDays.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblDays.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDays.Location = new System.Drawing.Point(1, 1);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(48, 13);
            this.lblDays.TabIndex = 28;
            this.lblDays.Tag = "1";
            this.lblDays.Text = "Days";
            // 
            // seSeconds
            // 
            this.seSeconds.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seSeconds.Location = new System.Drawing.Point(141, 16);
            this.seSeconds.Name = "seSeconds";
            this.seSeconds.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seSeconds.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.seSeconds.Properties.IsFloatValue = false;
            this.seSeconds.Properties.Mask.EditMask = "N00";
            this.seSeconds.Properties.MaxValue = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.seSeconds.Size = new System.Drawing.Size(40, 20);
            this.seSeconds.TabIndex = 27;
            this.seSeconds.EditValueChanged += new System.EventHandler(this.SpinEditValueChanged);
            // 
            // lblSeconds
            // 
            this.lblSeconds.Appearance.Options.UseTextOptions = true;
            this.lblSeconds.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblSeconds.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSeconds.Location = new System.Drawing.Point(141, 1);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(40, 13);
            this.lblSeconds.TabIndex = 24;
            this.lblSeconds.Tag = "1";
            this.lblSeconds.Text = "Sec";
            // 
            // seMinutes
            // 
            this.seMinutes.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seMinutes.Location = new System.Drawing.Point(97, 16);
            this.seMinutes.Name = "seMinutes";
            this.seMinutes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seMinutes.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.seMinutes.Properties.IsFloatValue = false;
            this.seMinutes.Properties.Mask.EditMask = "N00";
            this.seMinutes.Properties.MaxValue = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.seMinutes.Size = new System.Drawing.Size(40, 20);
            this.seMinutes.TabIndex = 26;
            this.seMinutes.EditValueChanged += new System.EventHandler(this.SpinEditValueChanged);
            // 
            // lblMinutes
            // 
            this.lblMinutes.Appearance.Options.UseTextOptions = true;
            this.lblMinutes.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblMinutes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMinutes.Location = new System.Drawing.Point(97, 1);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(40, 13);
            this.lblMinutes.TabIndex = 23;
            this.lblMinutes.Tag = "1";
            this.lblMinutes.Text = "Min";
            // 
            // seHours
            // 
            this.seHours.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seHours.Location = new System.Drawing.Point(53, 16);
            this.seHours.Name = "seHours";
            this.seHours.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seHours.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.seHours.Properties.IsFloatValue = false;
            this.seHours.Properties.Mask.EditMask = "N00";
            this.seHours.Properties.MaxValue = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.seHours.Size = new System.Drawing.Size(40, 20);
            this.seHours.TabIndex = 25;
            this.seHours.EditValueChanged += new System.EventHandler(this.SpinEditValueChanged);
            // 
            // lblHours
            // 
            this.lblHours.Appearance.Options.UseTextOptions = true;
            this.lblHours.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblHours.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHours.Location = new System.Drawing.Point(53, 1);
            this.lblHours.Name = "lblHours";
            this.lblHours.Size = new System.Drawing.Size(40, 13);
            this.lblHours.TabIndex = 22;
            this.lblHours.Tag = "1";
            this.lblHours.Text = "Hours";
            // 
            // seMilliseconds
            // 
            this.seMilliseconds.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seMilliseconds.Location = new System.Drawing.Point(193, 16);
            this.seMilliseconds.Name = "seMilliseconds";
            this.seMilliseconds.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seMilliseconds.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.seMilliseconds.Properties.IsFloatValue = false;
            this.seMilliseconds.Properties.Mask.EditMask = "N00";
            this.seMilliseconds.Properties.MaxValue = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.seMilliseconds.Size = new System.Drawing.Size(40, 20);
            this.seMilliseconds.TabIndex = 30;
            this.seMilliseconds.EditValueChanged += new System.EventHandler(this.SpinEditValueChanged);
            // 
            // lblDecimalPoint
            // 
            this.lblDecimalPoint.Appearance.Options.UseTextOptions = true;
            this.lblDecimalPoint.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblDecimalPoint.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDecimalPoint.Location = new System.Drawing.Point(182, 19);
            this.lblDecimalPoint.Name = "lblDecimalPoint";
            this.lblDecimalPoint.Size = new System.Drawing.Size(10, 20);
            this.lblDecimalPoint.TabIndex = 31;
            this.lblDecimalPoint.Tag = "1";
            this.lblDecimalPoint.Text = ".";
            // 
            // lblMilliseconds
            // 
            this.lblMilliseconds.Appearance.Options.UseTextOptions = true;
            this.lblMilliseconds.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblMilliseconds.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMilliseconds.Location = new System.Drawing.Point(193, 1);
            this.lblMilliseconds.Name = "lblMilliseconds";
            this.lblMilliseconds.Size = new System.Drawing.Size(40, 13);
            this.lblMilliseconds.TabIndex = 32;
            this.lblMilliseconds.Tag = "1";
            this.lblMilliseconds.Text = "Sec";
            // 
            // TimeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Controls.Add(this.lblMilliseconds);
            this.Controls.Add(this.lblDecimalPoint);
            this.Controls.Add(this.seMilliseconds);
            this.Controls.Add(this.seDays);
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.seSeconds);
            this.Controls.Add(this.lblSeconds);
            this.Controls.Add(this.seMinutes);
            this.Controls.Add(this.lblMinutes);
            this.Controls.Add(this.seHours);
            this.Controls.Add(this.lblHours);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TimeEditor";
            this.Size = new System.Drawing.Size(236, 38);
            ((System.ComponentModel.ISupportInitialize)(this.seDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSeconds.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMinutes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seHours.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMilliseconds.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SpinEdit seDays;
        private DevExpress.XtraEditors.LabelControl lblDays;
        private DevExpress.XtraEditors.SpinEdit seSeconds;
        private DevExpress.XtraEditors.LabelControl lblSeconds;
        private DevExpress.XtraEditors.SpinEdit seMinutes;
        private DevExpress.XtraEditors.LabelControl lblMinutes;
        private DevExpress.XtraEditors.SpinEdit seHours;
        private DevExpress.XtraEditors.LabelControl lblHours;
        private DevExpress.XtraEditors.SpinEdit seMilliseconds;
        private DevExpress.XtraEditors.LabelControl lblDecimalPoint;
        private DevExpress.XtraEditors.LabelControl lblMilliseconds;
    }
}
