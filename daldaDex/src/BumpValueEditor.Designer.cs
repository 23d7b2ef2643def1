namespace daldaDex
{
    partial class BumpValueEditor
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.SpinEdit seFineInterval;
        private DevExpress.XtraEditors.SpinEdit seCoarseInterval;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem lciFineInterval;
        private DevExpress.XtraLayout.LayoutControlItem lciCoarseAdjustment;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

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
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.seFineInterval = new DevExpress.XtraEditors.SpinEdit();
            this.seCoarseInterval = new DevExpress.XtraEditors.SpinEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciFineInterval = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCoarseAdjustment = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seFineInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seCoarseInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFineInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCoarseAdjustment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.seFineInterval);
            this.layoutControl.Controls.Add(this.seCoarseInterval);
            this.layoutControl.Controls.Add(this.btnOK);
            this.layoutControl.Controls.Add(this.btnCancel);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(300, 94);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // seFineInterval
            // 
            this.seFineInterval.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seFineInterval.Location = new System.Drawing.Point(175, 12);
            this.seFineInterval.Name = "seFineInterval";
            this.seFineInterval.Properties.DisplayFormat.FormatString = "f2";
            this.seFineInterval.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seFineInterval.Properties.EditFormat.FormatString = "f2";
            this.seFineInterval.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seFineInterval.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.seFineInterval.Properties.Mask.EditMask = "f2";
            this.seFineInterval.Properties.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seFineInterval.Size = new System.Drawing.Size(113, 20);
            this.seFineInterval.StyleController = this.layoutControl;
            this.seFineInterval.TabIndex = 1;
            // 
            // seCoarseInterval
            // 
            this.seCoarseInterval.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seCoarseInterval.Location = new System.Drawing.Point(175, 36);
            this.seCoarseInterval.Name = "seCoarseInterval";
            this.seCoarseInterval.Properties.IsFloatValue = false;
            this.seCoarseInterval.Properties.Mask.EditMask = "N00";
            this.seCoarseInterval.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.seCoarseInterval.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seCoarseInterval.Size = new System.Drawing.Size(113, 20);
            this.seCoarseInterval.StyleController = this.layoutControl;
            this.seCoarseInterval.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(132, 60);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 22);
            this.btnOK.StyleController = this.layoutControl;
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOKClick);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(212, 60);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 22);
            this.btnCancel.StyleController = this.layoutControl;
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciFineInterval,
            this.lciCoarseAdjustment,
            this.emptySpaceItem1,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "Root";
            this.layoutControlGroup.Size = new System.Drawing.Size(300, 94);
            this.layoutControlGroup.TextVisible = false;
            // 
            // lciFineInterval
            // 
            this.lciFineInterval.Control = this.seFineInterval;
            this.lciFineInterval.Location = new System.Drawing.Point(0, 0);
            this.lciFineInterval.Name = "lciFineInterval";
            this.lciFineInterval.Size = new System.Drawing.Size(280, 24);
            this.lciFineInterval.Text = "Fine Adjustment (0.0-1.0)";
            this.lciFineInterval.TextSize = new System.Drawing.Size(160, 13);
            // 
            // lciCoarseAdjustment
            // 
            this.lciCoarseAdjustment.Control = this.seCoarseInterval;
            this.lciCoarseAdjustment.Location = new System.Drawing.Point(0, 24);
            this.lciCoarseAdjustment.Name = "lciCoarseAdjustment";
            this.lciCoarseAdjustment.Size = new System.Drawing.Size(280, 24);
            this.lciCoarseAdjustment.Text = "Coarse Adjustment (1-100)";
            this.lciCoarseAdjustment.TextSize = new System.Drawing.Size(160, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(120, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnOK;
            this.layoutControlItem3.Location = new System.Drawing.Point(120, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(80, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.btnCancel;
            this.layoutControlItem4.Location = new System.Drawing.Point(200, 48);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(80, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // BumpValueEditor
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 94);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BumpValueEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bump Buttons (Revolutions)";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.seFineInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seCoarseInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFineInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCoarseAdjustment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
