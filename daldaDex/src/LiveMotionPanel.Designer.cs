namespace daldaDex
{
    partial class LiveMotionPanel
    {
        System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        void InitializeComponent()
        {
            lblLoopingNotAvailable = new DevExpress.XtraEditors.LabelControl();
            lblReverseNotAvailable = new DevExpress.XtraEditors.LabelControl();
            gcLoopAfterReverse = new DevExpress.XtraEditors.GroupControl();
            lblLoopAfterReverse = new DevExpress.XtraEditors.LabelControl();
            seLoopAfterReverse = new DevExpress.XtraEditors.SpinEdit();
            rgLoopAfterReverse = new DevExpress.XtraEditors.RadioGroup();
            gcLoopAfterRapidReverse = new DevExpress.XtraEditors.GroupControl();
            lblLoopAfterRapidReverse = new DevExpress.XtraEditors.LabelControl();
            seLoopAfterRapidReverse = new DevExpress.XtraEditors.SpinEdit();
            rgLoopAfterRapidReverse = new DevExpress.XtraEditors.RadioGroup();
            btnReverseToFirst = new DevExpress.XtraEditors.SimpleButton();
            btnRapidToFirst = new DevExpress.XtraEditors.SimpleButton();
            btnRapidReverseToFirst = new DevExpress.XtraEditors.SimpleButton();
            cbUseExternalTrigger = new DevExpress.XtraEditors.ComboBoxEdit();
            gcUseExternalTrigger = new DevExpress.XtraEditors.GroupControl();
            ceUseExternalTrigger = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(gcLoopAfterReverse)).BeginInit();
            gcLoopAfterReverse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(seLoopAfterReverse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rgLoopAfterReverse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gcLoopAfterRapidReverse)).BeginInit();
            gcLoopAfterRapidReverse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(seLoopAfterRapidReverse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rgLoopAfterRapidReverse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbUseExternalTrigger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gcUseExternalTrigger)).BeginInit();
            gcUseExternalTrigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ceUseExternalTrigger.Properties)).BeginInit();
            SuspendLayout();
            // 
            // lblLoopingNotAvailable
            // 
            lblLoopingNotAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblLoopingNotAvailable.Appearance.Options.UseTextOptions = true;
            lblLoopingNotAvailable.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            lblLoopingNotAvailable.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblLoopingNotAvailable.Location = new System.Drawing.Point(0, 381);
            lblLoopingNotAvailable.Name = "lblLoopingNotAvailable";
            lblLoopingNotAvailable.Padding = new System.Windows.Forms.Padding(10);
            lblLoopingNotAvailable.Size = new System.Drawing.Size(321, 46);
            lblLoopingNotAvailable.TabIndex = 16;
            lblLoopingNotAvailable.Text = "Looping is not available when Camera Roll is enabled.";
            // 
            // lblReverseNotAvailable
            // 
            lblReverseNotAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            lblReverseNotAvailable.Appearance.Options.UseTextOptions = true;
            lblReverseNotAvailable.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            lblReverseNotAvailable.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblReverseNotAvailable.Location = new System.Drawing.Point(0, 89);
            lblReverseNotAvailable.Name = "lblReverseNotAvailable";
            lblReverseNotAvailable.Padding = new System.Windows.Forms.Padding(10);
            lblReverseNotAvailable.Size = new System.Drawing.Size(321, 46);
            lblReverseNotAvailable.TabIndex = 15;
            lblReverseNotAvailable.Text = "Reverse to First Key Frame is only available from the end of a move.";
            // 
            // gcLoopAfterReverse
            // 
            gcLoopAfterReverse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            gcLoopAfterReverse.Controls.Add(lblLoopAfterReverse);
            gcLoopAfterReverse.Controls.Add(seLoopAfterReverse);
            gcLoopAfterReverse.Controls.Add(rgLoopAfterReverse);
            gcLoopAfterReverse.Location = new System.Drawing.Point(0, 263);
            gcLoopAfterReverse.Name = "gcLoopAfterReverse";
            gcLoopAfterReverse.Size = new System.Drawing.Size(318, 112);
            gcLoopAfterReverse.TabIndex = 14;
            gcLoopAfterReverse.Text = "Loop After Reverse";
            // 
            // lblLoopAfterReverse
            // 
            lblLoopAfterReverse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblLoopAfterReverse.Location = new System.Drawing.Point(4, 89);
            lblLoopAfterReverse.Name = "lblLoopAfterReverse";
            lblLoopAfterReverse.Size = new System.Drawing.Size(143, 13);
            lblLoopAfterReverse.TabIndex = 8;
            lblLoopAfterReverse.Text = "Number of Loops";
            // 
            // seLoopAfterReverse
            // 
            seLoopAfterReverse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            seLoopAfterReverse.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            seLoopAfterReverse.Location = new System.Drawing.Point(248, 86);
            seLoopAfterReverse.MinimumSize = new System.Drawing.Size(65, 20);
            seLoopAfterReverse.Name = "seLoopAfterReverse";
            seLoopAfterReverse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            seLoopAfterReverse.Properties.IsFloatValue = false;
            seLoopAfterReverse.Properties.Mask.EditMask = "N00";
            seLoopAfterReverse.Properties.MaxValue = new decimal(new int[] { 254, 0, 0, 0 });
            seLoopAfterReverse.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            seLoopAfterReverse.Size = new System.Drawing.Size(65, 20);
            seLoopAfterReverse.TabIndex = 7;
            seLoopAfterReverse.EditValueChanged += new System.EventHandler(seLoopAfterReverseEditValueChanged);
            // 
            // rgLoopAfterReverse
            // 
            rgLoopAfterReverse.Dock = System.Windows.Forms.DockStyle.Top;
            rgLoopAfterReverse.Location = new System.Drawing.Point(2, 20);
            rgLoopAfterReverse.Name = "rgLoopAfterReverse";
            rgLoopAfterReverse.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "No Looping"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Loop One Time"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Loop Continuously")});
            rgLoopAfterReverse.Size = new System.Drawing.Size(314, 60);
            rgLoopAfterReverse.TabIndex = 3;
            rgLoopAfterReverse.SelectedIndexChanged += new System.EventHandler(rgLoopAfterReverseSelectedIndexChanged);
            // 
            // gcLoopAfterRapidReverse
            // 
            gcLoopAfterRapidReverse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            gcLoopAfterRapidReverse.Controls.Add(lblLoopAfterRapidReverse);
            gcLoopAfterRapidReverse.Controls.Add(seLoopAfterRapidReverse);
            gcLoopAfterRapidReverse.Controls.Add(rgLoopAfterRapidReverse);
            gcLoopAfterRapidReverse.Location = new System.Drawing.Point(0, 141);
            gcLoopAfterRapidReverse.Name = "gcLoopAfterRapidReverse";
            gcLoopAfterRapidReverse.Size = new System.Drawing.Size(318, 112);
            gcLoopAfterRapidReverse.TabIndex = 13;
            gcLoopAfterRapidReverse.Text = "Loop After Rapid Reverse";
            // 
            // lblLoopAfterRapidReverse
            // 
            lblLoopAfterRapidReverse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblLoopAfterRapidReverse.Location = new System.Drawing.Point(4, 89);
            lblLoopAfterRapidReverse.Name = "lblLoopAfterRapidReverse";
            lblLoopAfterRapidReverse.Size = new System.Drawing.Size(143, 13);
            lblLoopAfterRapidReverse.TabIndex = 6;
            lblLoopAfterRapidReverse.Text = "Number of Loops";
            // 
            // seLoopAfterRapidReverse
            // 
            seLoopAfterRapidReverse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            seLoopAfterRapidReverse.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            seLoopAfterRapidReverse.Location = new System.Drawing.Point(248, 86);
            seLoopAfterRapidReverse.MinimumSize = new System.Drawing.Size(65, 20);
            seLoopAfterRapidReverse.Name = "seLoopAfterRapidReverse";
            seLoopAfterRapidReverse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            seLoopAfterRapidReverse.Properties.IsFloatValue = false;
            seLoopAfterRapidReverse.Properties.Mask.EditMask = "N00";
            seLoopAfterRapidReverse.Properties.MaxValue = new decimal(new int[] { 254, 0, 0, 0 });
            seLoopAfterRapidReverse.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            seLoopAfterRapidReverse.Size = new System.Drawing.Size(65, 20);
            seLoopAfterRapidReverse.TabIndex = 5;
            seLoopAfterRapidReverse.EditValueChanged += new System.EventHandler(seLoopAfterRapidReverseEditValueChanged);
            // 
            // rgLoopAfterRapidReverse
            // 
            rgLoopAfterRapidReverse.Dock = System.Windows.Forms.DockStyle.Top;
            rgLoopAfterRapidReverse.Location = new System.Drawing.Point(2, 20);
            rgLoopAfterRapidReverse.Name = "rgLoopAfterRapidReverse";
            rgLoopAfterRapidReverse.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "No Looping"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Loop One Time"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Loop Continuously")});
            rgLoopAfterRapidReverse.Size = new System.Drawing.Size(314, 60);
            rgLoopAfterRapidReverse.TabIndex = 3;
            rgLoopAfterRapidReverse.SelectedIndexChanged += new System.EventHandler(rgLoopAfterRapidReverseSelectedIndexChanged);
            // 
            // btnReverseToFirst
            // 
            btnReverseToFirst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            btnReverseToFirst.Location = new System.Drawing.Point(0, 60);
            btnReverseToFirst.Name = "btnReverseToFirst";
            btnReverseToFirst.Size = new System.Drawing.Size(321, 23);
            btnReverseToFirst.TabIndex = 12;
            btnReverseToFirst.Text = "Reverse to First Key Frame";
            btnReverseToFirst.Click += new System.EventHandler(btnReverseToFirstClick);
            // 
            // btnRapidToFirst
            // 
            btnRapidToFirst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            btnRapidToFirst.Location = new System.Drawing.Point(0, 30);
            btnRapidToFirst.Name = "btnRapidToFirst";
            btnRapidToFirst.Size = new System.Drawing.Size(321, 23);
            btnRapidToFirst.TabIndex = 11;
            btnRapidToFirst.Text = "Rapid to First Key Frame";
            btnRapidToFirst.Click += new System.EventHandler(btnRapidToFirstClick);
            // 
            // btnRapidReverseToFirst
            // 
            btnRapidReverseToFirst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            btnRapidReverseToFirst.Location = new System.Drawing.Point(0, 0);
            btnRapidReverseToFirst.Name = "btnRapidReverseToFirst";
            btnRapidReverseToFirst.Size = new System.Drawing.Size(321, 23);
            btnRapidReverseToFirst.TabIndex = 17;
            btnRapidReverseToFirst.Text = "Rapid Reverse to First Key Frame";
            btnRapidReverseToFirst.Click += new System.EventHandler(btnRapidReverseClick);
            // 
            // cbUseExternalTrigger
            // 
            cbUseExternalTrigger.Location = new System.Drawing.Point(5, 26);
            cbUseExternalTrigger.Name = "cbUseExternalTrigger";
            cbUseExternalTrigger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cbUseExternalTrigger.Size = new System.Drawing.Size(167, 20);
            cbUseExternalTrigger.TabIndex = 18;
            cbUseExternalTrigger.SelectedIndexChanged += new System.EventHandler(cbUseExternalTriggerSelectedIndexChanged);
            // 
            // gcUseExternalTrigger
            // 
            gcUseExternalTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            gcUseExternalTrigger.Controls.Add(cbUseExternalTrigger);
            gcUseExternalTrigger.Location = new System.Drawing.Point(0, 433);
            gcUseExternalTrigger.Name = "gcUseExternalTrigger";
            gcUseExternalTrigger.Size = new System.Drawing.Size(318, 56);
            gcUseExternalTrigger.TabIndex = 21;
            gcUseExternalTrigger.Text = "Use External Trigger to Start Move";
            // 
            // ceUseExternalTrigger
            // 
            ceUseExternalTrigger.Location = new System.Drawing.Point(5, 495);
            ceUseExternalTrigger.Name = "ceUseExternalTrigger";
            ceUseExternalTrigger.Properties.Caption = "Use External Trigger to Start Move";
            ceUseExternalTrigger.Size = new System.Drawing.Size(311, 19);
            ceUseExternalTrigger.TabIndex = 19;
            ceUseExternalTrigger.CheckedChanged += new System.EventHandler(ceUseExternalTriggerCheckedChanged);
            // 
            // LiveMotionPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(ceUseExternalTrigger);
            Controls.Add(gcUseExternalTrigger);
            Controls.Add(btnRapidReverseToFirst);
            Controls.Add(btnReverseToFirst);
            Controls.Add(btnRapidToFirst);
            Controls.Add(lblReverseNotAvailable);
            Controls.Add(gcLoopAfterReverse);
            Controls.Add(gcLoopAfterRapidReverse);
            Controls.Add(lblLoopingNotAvailable);
            Name = "LiveMotionPanel";
            Size = new System.Drawing.Size(321, 525);
            ((System.ComponentModel.ISupportInitialize)(gcLoopAfterReverse)).EndInit();
            gcLoopAfterReverse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(seLoopAfterReverse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rgLoopAfterReverse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gcLoopAfterRapidReverse)).EndInit();
            gcLoopAfterRapidReverse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(seLoopAfterRapidReverse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rgLoopAfterRapidReverse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbUseExternalTrigger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gcUseExternalTrigger)).EndInit();
            gcUseExternalTrigger.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ceUseExternalTrigger.Properties)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        DevExpress.XtraEditors.LabelControl lblLoopingNotAvailable;
        DevExpress.XtraEditors.LabelControl lblReverseNotAvailable;
        DevExpress.XtraEditors.GroupControl gcLoopAfterReverse;
        DevExpress.XtraEditors.RadioGroup rgLoopAfterReverse;
        DevExpress.XtraEditors.GroupControl gcLoopAfterRapidReverse;
        DevExpress.XtraEditors.RadioGroup rgLoopAfterRapidReverse;
        DevExpress.XtraEditors.SimpleButton btnReverseToFirst;
        DevExpress.XtraEditors.SimpleButton btnRapidToFirst;
        DevExpress.XtraEditors.SimpleButton btnRapidReverseToFirst;
        DevExpress.XtraEditors.ComboBoxEdit cbUseExternalTrigger;
        DevExpress.XtraEditors.GroupControl gcUseExternalTrigger;
        DevExpress.XtraEditors.LabelControl lblLoopAfterReverse;
        DevExpress.XtraEditors.SpinEdit seLoopAfterReverse;
        DevExpress.XtraEditors.LabelControl lblLoopAfterRapidReverse;
        DevExpress.XtraEditors.SpinEdit seLoopAfterRapidReverse;
        DevExpress.XtraEditors.CheckEdit ceUseExternalTrigger;
    }
}
