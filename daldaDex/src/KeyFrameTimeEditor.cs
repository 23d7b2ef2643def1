using System;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using daldaDex.Shared;

namespace daldaDex
{
    public partial class KeyFrameTimeEditor : XtraForm
    {
        public KeyFrameTimeEditor()
        {
            this.InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
            this.timeEditor.ShowCentiseconds = true;
            // A key lies inside the run, so both editors stop at the run's end.
            this.timeEditor.MaximumTime = Brain.RunTime;
            this.seFrames.Properties.MaxValue = GraphGlobal.Instance.FramesFromNormalTime(1.0f);
            // The caller edits frames or time by the same setting.
            this.lciTime.Visibility = GUIGlobal.ShowFrames ? LayoutVisibility.Never : LayoutVisibility.Always;
            this.lciFrames.Visibility = GUIGlobal.ShowFrames ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        public TimeSpan Time
        {
            get { return this.timeEditor.Time; }
            set { this.timeEditor.Time = value; }
        }

        public uint Frames
        {
            get { return (uint)this.seFrames.Value; }
            set { this.seFrames.Value = value; }
        }
    }
}
