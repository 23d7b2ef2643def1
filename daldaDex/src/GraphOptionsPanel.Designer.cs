namespace daldaDex
{
    partial class GraphOptionsPanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gcLocks = new DevExpress.XtraEditors.GroupControl();
            this.ceLockKeyFrameTimes = new DevExpress.XtraEditors.CheckEdit();
            this.ceLockKeyFramePositions = new DevExpress.XtraEditors.CheckEdit();
            this.ceLockHandles = new DevExpress.XtraEditors.CheckEdit();
            this.ceAutoLock = new DevExpress.XtraEditors.CheckEdit();
            this.gcKeyFrames = new DevExpress.XtraEditors.GroupControl();
            this.ceAutoKeyFrames = new DevExpress.XtraEditors.CheckEdit();
            this.ceAddKeyFramesToSelectedAxisOnly = new DevExpress.XtraEditors.CheckEdit();
            this.ceDisplaySelectedAxisOnly = new DevExpress.XtraEditors.CheckEdit();
            this.gcHandles = new DevExpress.XtraEditors.GroupControl();
            this.ceHandlesLinked = new DevExpress.XtraEditors.CheckEdit();
            this.ceHandlesCusped = new DevExpress.XtraEditors.CheckEdit();
            this.gcSmoothCurve = new DevExpress.XtraEditors.GroupControl();
            this.tbSmoothCurve = new DevExpress.XtraEditors.TrackBarControl();
            this.gcGraphZoom = new DevExpress.XtraEditors.GroupControl();
            this.tbGraphZoom = new DevExpress.XtraEditors.TrackBarControl();
            this.gcLocks.SuspendLayout();
            this.gcKeyFrames.SuspendLayout();
            this.gcHandles.SuspendLayout();
            this.gcSmoothCurve.SuspendLayout();
            this.gcGraphZoom.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcLocks
            // 
            this.gcLocks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gcLocks.Controls.Add(this.ceLockKeyFrameTimes);
            this.gcLocks.Controls.Add(this.ceLockKeyFramePositions);
            this.gcLocks.Controls.Add(this.ceLockHandles);
            this.gcLocks.Controls.Add(this.ceAutoLock);
            this.gcLocks.Location = new System.Drawing.Point(0, 0);
            this.gcLocks.Name = "gcLocks";
            this.gcLocks.Size = new System.Drawing.Size(318, 108);
            this.gcLocks.TabIndex = 0;
            this.gcLocks.Text = "Graph Lock";
            // 
            // ceLockKeyFrameTimes
            // 
            this.ceLockKeyFrameTimes.Location = new System.Drawing.Point(5, 24);
            this.ceLockKeyFrameTimes.Name = "ceLockKeyFrameTimes";
            this.ceLockKeyFrameTimes.Properties.Caption = "Lock Key Frame Times";
            this.ceLockKeyFrameTimes.Size = new System.Drawing.Size(308, 19);
            this.ceLockKeyFrameTimes.TabIndex = 0;
            this.ceLockKeyFrameTimes.CheckedChanged += new System.EventHandler(this.ceOptionCheckedChanged);
            // 
            // ceLockKeyFramePositions
            // 
            this.ceLockKeyFramePositions.Location = new System.Drawing.Point(5, 44);
            this.ceLockKeyFramePositions.Name = "ceLockKeyFramePositions";
            this.ceLockKeyFramePositions.Properties.Caption = "Lock Key Frame Positions";
            this.ceLockKeyFramePositions.Size = new System.Drawing.Size(308, 19);
            this.ceLockKeyFramePositions.TabIndex = 1;
            this.ceLockKeyFramePositions.CheckedChanged += new System.EventHandler(this.ceOptionCheckedChanged);
            // 
            // ceLockHandles
            // 
            this.ceLockHandles.Location = new System.Drawing.Point(5, 64);
            this.ceLockHandles.Name = "ceLockHandles";
            this.ceLockHandles.Properties.Caption = "Lock Handles";
            this.ceLockHandles.Size = new System.Drawing.Size(308, 19);
            this.ceLockHandles.TabIndex = 2;
            this.ceLockHandles.CheckedChanged += new System.EventHandler(this.ceOptionCheckedChanged);
            // 
            // ceAutoLock
            // 
            this.ceAutoLock.Location = new System.Drawing.Point(5, 84);
            this.ceAutoLock.Name = "ceAutoLock";
            this.ceAutoLock.Properties.Caption = "Lock Graph Automatically";
            this.ceAutoLock.Size = new System.Drawing.Size(308, 19);
            this.ceAutoLock.TabIndex = 3;
            this.ceAutoLock.CheckedChanged += new System.EventHandler(this.ceOptionCheckedChanged);
            // 
            // gcKeyFrames
            // 
            this.gcKeyFrames.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gcKeyFrames.Controls.Add(this.ceAutoKeyFrames);
            this.gcKeyFrames.Controls.Add(this.ceAddKeyFramesToSelectedAxisOnly);
            this.gcKeyFrames.Controls.Add(this.ceDisplaySelectedAxisOnly);
            this.gcKeyFrames.Location = new System.Drawing.Point(0, 116);
            this.gcKeyFrames.Name = "gcKeyFrames";
            this.gcKeyFrames.Size = new System.Drawing.Size(318, 88);
            this.gcKeyFrames.TabIndex = 1;
            this.gcKeyFrames.Text = "Key Frames";
            // 
            // ceAutoKeyFrames
            // 
            this.ceAutoKeyFrames.Location = new System.Drawing.Point(5, 24);
            this.ceAutoKeyFrames.Name = "ceAutoKeyFrames";
            this.ceAutoKeyFrames.Properties.Caption = "Automatic Key Frames";
            this.ceAutoKeyFrames.Size = new System.Drawing.Size(308, 19);
            this.ceAutoKeyFrames.TabIndex = 0;
            this.ceAutoKeyFrames.CheckedChanged += new System.EventHandler(this.ceOptionCheckedChanged);
            // 
            // ceAddKeyFramesToSelectedAxisOnly
            // 
            this.ceAddKeyFramesToSelectedAxisOnly.Location = new System.Drawing.Point(5, 44);
            this.ceAddKeyFramesToSelectedAxisOnly.Name = "ceAddKeyFramesToSelectedAxisOnly";
            this.ceAddKeyFramesToSelectedAxisOnly.Properties.Caption = "Add Key Frames to Selected Axis Only";
            this.ceAddKeyFramesToSelectedAxisOnly.Size = new System.Drawing.Size(308, 19);
            this.ceAddKeyFramesToSelectedAxisOnly.TabIndex = 1;
            this.ceAddKeyFramesToSelectedAxisOnly.CheckedChanged += new System.EventHandler(this.ceOptionCheckedChanged);
            // 
            // ceDisplaySelectedAxisOnly
            // 
            this.ceDisplaySelectedAxisOnly.Location = new System.Drawing.Point(5, 64);
            this.ceDisplaySelectedAxisOnly.Name = "ceDisplaySelectedAxisOnly";
            this.ceDisplaySelectedAxisOnly.Properties.Caption = "Display Selected Axis Only";
            this.ceDisplaySelectedAxisOnly.Size = new System.Drawing.Size(308, 19);
            this.ceDisplaySelectedAxisOnly.TabIndex = 2;
            this.ceDisplaySelectedAxisOnly.CheckedChanged += new System.EventHandler(this.ceOptionCheckedChanged);
            // 
            // gcHandles
            // 
            this.gcHandles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gcHandles.Controls.Add(this.ceHandlesLinked);
            this.gcHandles.Controls.Add(this.ceHandlesCusped);
            this.gcHandles.Location = new System.Drawing.Point(0, 212);
            this.gcHandles.Name = "gcHandles";
            this.gcHandles.Size = new System.Drawing.Size(318, 68);
            this.gcHandles.TabIndex = 2;
            this.gcHandles.Text = "Handles";
            // 
            // ceHandlesLinked
            // 
            this.ceHandlesLinked.Location = new System.Drawing.Point(5, 24);
            this.ceHandlesLinked.Name = "ceHandlesLinked";
            this.ceHandlesLinked.Properties.Caption = "Linked Handles";
            this.ceHandlesLinked.Size = new System.Drawing.Size(308, 19);
            this.ceHandlesLinked.TabIndex = 0;
            this.ceHandlesLinked.CheckedChanged += new System.EventHandler(this.ceOptionCheckedChanged);
            // 
            // ceHandlesCusped
            // 
            this.ceHandlesCusped.Location = new System.Drawing.Point(5, 44);
            this.ceHandlesCusped.Name = "ceHandlesCusped";
            this.ceHandlesCusped.Properties.Caption = "Cusped Handles";
            this.ceHandlesCusped.Size = new System.Drawing.Size(308, 19);
            this.ceHandlesCusped.TabIndex = 1;
            this.ceHandlesCusped.CheckedChanged += new System.EventHandler(this.ceOptionCheckedChanged);
            // 
            // gcSmoothCurve
            // 
            this.gcSmoothCurve.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gcSmoothCurve.Controls.Add(this.tbSmoothCurve);
            this.gcSmoothCurve.Location = new System.Drawing.Point(0, 288);
            this.gcSmoothCurve.Name = "gcSmoothCurve";
            this.gcSmoothCurve.Size = new System.Drawing.Size(318, 70);
            this.gcSmoothCurve.TabIndex = 3;
            this.gcSmoothCurve.Text = "Smooth Curve";
            // 
            // tbSmoothCurve
            // 
            this.tbSmoothCurve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSmoothCurve.EditValue = 50;
            this.tbSmoothCurve.Name = "tbSmoothCurve";
            this.tbSmoothCurve.Properties.Maximum = 100;
            this.tbSmoothCurve.Properties.TickFrequency = 10;
            this.tbSmoothCurve.Properties.ShowValueToolTip = true;
            this.tbSmoothCurve.TabIndex = 0;
            this.tbSmoothCurve.EditValueChanged += new System.EventHandler(this.tbSmoothCurveEditValueChanged);
            // 
            // gcGraphZoom
            // 
            this.gcGraphZoom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gcGraphZoom.Controls.Add(this.tbGraphZoom);
            this.gcGraphZoom.Location = new System.Drawing.Point(0, 366);
            this.gcGraphZoom.Name = "gcGraphZoom";
            this.gcGraphZoom.Size = new System.Drawing.Size(318, 70);
            this.gcGraphZoom.TabIndex = 4;
            this.gcGraphZoom.Text = "Graph Zoom (%)";
            // 
            // tbGraphZoom
            // 
            this.tbGraphZoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbGraphZoom.EditValue = 100;
            this.tbGraphZoom.Name = "tbGraphZoom";
            this.tbGraphZoom.Properties.Maximum = 400;
            this.tbGraphZoom.Properties.Minimum = 100;
            this.tbGraphZoom.Properties.TickFrequency = 100;
            this.tbGraphZoom.Properties.ShowValueToolTip = true;
            this.tbGraphZoom.TabIndex = 0;
            // 
            // GraphOptionsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcGraphZoom);
            this.Controls.Add(this.gcSmoothCurve);
            this.Controls.Add(this.gcHandles);
            this.Controls.Add(this.gcKeyFrames);
            this.Controls.Add(this.gcLocks);
            this.Name = "GraphOptionsPanel";
            this.Size = new System.Drawing.Size(321, 440);
            this.gcLocks.ResumeLayout(false);
            this.gcKeyFrames.ResumeLayout(false);
            this.gcHandles.ResumeLayout(false);
            this.gcSmoothCurve.ResumeLayout(false);
            this.gcGraphZoom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl gcLocks;
        private DevExpress.XtraEditors.CheckEdit ceLockKeyFrameTimes;
        private DevExpress.XtraEditors.CheckEdit ceLockKeyFramePositions;
        private DevExpress.XtraEditors.CheckEdit ceLockHandles;
        private DevExpress.XtraEditors.CheckEdit ceAutoLock;
        private DevExpress.XtraEditors.GroupControl gcKeyFrames;
        private DevExpress.XtraEditors.CheckEdit ceAutoKeyFrames;
        private DevExpress.XtraEditors.CheckEdit ceAddKeyFramesToSelectedAxisOnly;
        private DevExpress.XtraEditors.CheckEdit ceDisplaySelectedAxisOnly;
        private DevExpress.XtraEditors.GroupControl gcHandles;
        private DevExpress.XtraEditors.CheckEdit ceHandlesLinked;
        private DevExpress.XtraEditors.CheckEdit ceHandlesCusped;
        private DevExpress.XtraEditors.GroupControl gcSmoothCurve;
        private DevExpress.XtraEditors.TrackBarControl tbSmoothCurve;
        private DevExpress.XtraEditors.GroupControl gcGraphZoom;
        public DevExpress.XtraEditors.TrackBarControl tbGraphZoom;
    }
}
