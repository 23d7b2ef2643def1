/*
 * Edits the stop-motion settings of the current move: an exposure time, a photo count and an
 * auto-advance flag. UpdateControls copies values from MoveManager.CurrentMove into the three
 * editors, and each editor's change handler writes its value back to that same move. The control's
 * own Tag is a loading flag shared by these methods: UpdateControls sets it while filling the
 * editors, so the handlers return early instead of writing the just-loaded values back. Exposure
 * and photo changes also post a TimePanelUpdateNeeded notification; the auto-advance change does
 * not.
 */
using System;
using daldaDex.Shared;

namespace daldaDex
{
    public class StopMotionPanel : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl StopMotionPanelLayoutControl;
        private DevExpress.XtraEditors.CheckEdit ceSMAutoAdvance;
        private DevExpress.XtraEditors.SpinEdit seSMPhotos;
        private DevExpress.XtraEditors.TimeSpanEdit tseSMExposure;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;

        public StopMotionPanel()
        {
            InitializeComponent();

            tseSMExposure.Tag = "EXP";

            // These limits replace the designer's MaxValue of 10 because they are set after
            // InitializeComponent; the upper bound of 30000 also keeps the photo count within the
            // ushort range used when the current frame is clamped.
            seSMPhotos.Properties.MinValue = 2;
            seSMPhotos.Properties.MaxValue = 30000;
        }

        public void UpdateEnabled()
        {
            // Nothing depends on the selected Move at this time
        }

        public void UpdateControls()
        {
            // Any non-null Tag makes every change handler return early, so the assignments below
            // update the editors without writing back to the move.
            Tag = 1;

            tseSMExposure.TimeSpan = MoveManager.CurrentMove.StopMotionExposure;
            seSMPhotos.EditValue = MoveManager.CurrentMove.StopMotionPhotos;
            ceSMAutoAdvance.Checked = MoveManager.CurrentMove.StopMotionAutoAdvance;

            Tag = null;
        }

        private void tseSMExposureEditValueChanged(object sender, EventArgs e)
        {
            // Do not process Change events while loading a gimball
            if (Tag != null) { return; }

            MoveManager.CurrentMove.StopMotionExposure = tseSMExposure.TimeSpan;

            NotificationCenterManager.Instance.PostNotification("TimePanelUpdateNeeded");
        }

        private void seSMPhotosEditValueChanged(object sender, EventArgs e)
        {
            // Do not process Change events while loading a gimball
            if (Tag != null) { return; }

            // The stored count is read back right after this assignment to clamp the current
            // frame: for example, lowering photos from 200 to 120 while the frame is 150 sets the
            // frame to 120.
            MoveManager.CurrentMove.StopMotionPhotos = Convert.ToUInt32(seSMPhotos.EditValue);

            // Deal with the fact that the KSM frame could be longer than the PROP value
            // since both values can be changed freely by the user.
            if (MoveManager.CurrentMove.StopMotionCurrentFrame > MoveManager.CurrentMove.StopMotionPhotos) { MoveManager.CurrentMove.StopMotionCurrentFrame = (ushort)MoveManager.CurrentMove.StopMotionPhotos; }

            NotificationCenterManager.Instance.PostNotification("TimePanelUpdateNeeded");
        }

        private void ceSMAutoAdvanceEditValueChanged(object sender, EventArgs e)
        {
            // Do not process Change events while loading a gimball
            if (Tag != null) { return; }

            MoveManager.CurrentMove.StopMotionAutoAdvance = ceSMAutoAdvance.Checked;
        }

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
            this.StopMotionPanelLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.ceSMAutoAdvance = new DevExpress.XtraEditors.CheckEdit();
            this.seSMPhotos = new DevExpress.XtraEditors.SpinEdit();
            this.tseSMExposure = new DevExpress.XtraEditors.TimeSpanEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.StopMotionPanelLayoutControl)).BeginInit();
            this.StopMotionPanelLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceSMAutoAdvance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSMPhotos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseSMExposure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // StopMotionPanelLayoutControl
            // 
            this.StopMotionPanelLayoutControl.Controls.Add(this.ceSMAutoAdvance);
            this.StopMotionPanelLayoutControl.Controls.Add(this.seSMPhotos);
            this.StopMotionPanelLayoutControl.Controls.Add(this.tseSMExposure);
            this.StopMotionPanelLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StopMotionPanelLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.StopMotionPanelLayoutControl.Name = "StopMotionPanelLayoutControl";
            this.StopMotionPanelLayoutControl.Root = this.layoutControlGroup1;
            this.StopMotionPanelLayoutControl.Size = new System.Drawing.Size(201, 373);
            this.StopMotionPanelLayoutControl.TabIndex = 0;
            this.StopMotionPanelLayoutControl.Text = "layoutControl1";
            // 
            // ceSMAutoAdvance
            // 
            this.ceSMAutoAdvance.Location = new System.Drawing.Point(24, 92);
            this.ceSMAutoAdvance.Name = "ceSMAutoAdvance";
            this.ceSMAutoAdvance.Properties.Caption = "Auto Advance";
            this.ceSMAutoAdvance.Size = new System.Drawing.Size(153, 19);
            this.ceSMAutoAdvance.StyleController = this.StopMotionPanelLayoutControl;
            this.ceSMAutoAdvance.TabIndex = 6;
            this.ceSMAutoAdvance.EditValueChanged += new System.EventHandler(this.ceSMAutoAdvanceEditValueChanged);
            // 
            // seSMPhotos
            // 
            this.seSMPhotos.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seSMPhotos.Location = new System.Drawing.Point(72, 58);
            this.seSMPhotos.Name = "seSMPhotos";
            this.seSMPhotos.Properties.Appearance.Options.UseTextOptions = true;
            this.seSMPhotos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.seSMPhotos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seSMPhotos.Properties.IsFloatValue = false;
            this.seSMPhotos.Properties.Mask.EditMask = "N00";
            this.seSMPhotos.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.seSMPhotos.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.seSMPhotos.Size = new System.Drawing.Size(105, 20);
            this.seSMPhotos.StyleController = this.StopMotionPanelLayoutControl;
            this.seSMPhotos.TabIndex = 5;
            this.seSMPhotos.EditValueChanged += new System.EventHandler(this.seSMPhotosEditValueChanged);
            // 
            // tseSMExposure
            // 
            this.tseSMExposure.EditValue = System.TimeSpan.Parse("00:00:00");
            this.tseSMExposure.Location = new System.Drawing.Point(72, 24);
            this.tseSMExposure.Name = "tseSMExposure";
            this.tseSMExposure.Properties.Appearance.Options.UseTextOptions = true;
            this.tseSMExposure.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tseSMExposure.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tseSMExposure.Size = new System.Drawing.Size(105, 20);
            this.tseSMExposure.StyleController = this.StopMotionPanelLayoutControl;
            this.tseSMExposure.TabIndex = 4;
            this.tseSMExposure.EditValueChanged += new System.EventHandler(this.tseSMExposureEditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(201, 373);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 115);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(181, 238);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.layoutControlItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(181, 115);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ceSMAutoAdvance;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 58);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(157, 33);
            this.layoutControlItem3.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.seSMPhotos;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(157, 34);
            this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItem2.Text = "Photos";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(45, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.tseSMExposure;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(157, 24);
            this.layoutControlItem1.Text = "Exposure";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(45, 13);
            // 
            // StopMotionPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.StopMotionPanelLayoutControl);
            this.Name = "StopMotionPanel";
            this.Size = new System.Drawing.Size(201, 373);
            ((System.ComponentModel.ISupportInitialize)(this.StopMotionPanelLayoutControl)).EndInit();
            this.StopMotionPanelLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceSMAutoAdvance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSMPhotos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseSMExposure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
