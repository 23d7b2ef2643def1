using System;
using daldaDex.Shared;

namespace daldaDex
{
    /// <summary>
    /// Side panel for the graph options. The locks belong to the current move; the other options
    /// are shared by all moves (GraphOptions.Instance). tbGraphZoom is read by MainForm.
    /// </summary>
    public partial class GraphOptionsPanel : BasePanel
    {
        public GraphOptionsPanel()
        {
            InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
        }

        public override void UpdateControls()
        {
            // Tag set to 1 keeps the change handlers from writing the values back while they are
            // loaded.
            Tag = 1;
            GraphOptions moveGraphOptions = MoveManager.CurrentGraphOptions;
            ceLockKeyFrameTimes.Checked = moveGraphOptions.KeyFramesHorizLocked;
            ceLockKeyFramePositions.Checked = moveGraphOptions.KeyFramesVertLocked;
            ceLockHandles.Checked = moveGraphOptions.HandlesLocked;
            GraphOptions graphOptions = GraphOptions.Instance;
            ceAutoLock.Checked = graphOptions.AutoLockEnabled;
            ceAutoKeyFrames.Checked = graphOptions.EnableAutoKeyFrames;
            ceAddKeyFramesToSelectedAxisOnly.Checked = graphOptions.AddKeyFramesToSelectedAxisOnly;
            ceDisplaySelectedAxisOnly.Checked = graphOptions.DisplaySelectedAxisOnly;
            ceHandlesLinked.Checked = graphOptions.HandlesLinked;
            ceHandlesCusped.Checked = graphOptions.HandlesCusped;
            tbSmoothCurve.Value = graphOptions.SmoothCurve;
            Tag = null;
        }

        private void ceOptionCheckedChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;

            GraphOptions moveGraphOptions = MoveManager.CurrentGraphOptions;
            moveGraphOptions.KeyFramesHorizLocked = ceLockKeyFrameTimes.Checked;
            moveGraphOptions.KeyFramesVertLocked = ceLockKeyFramePositions.Checked;
            moveGraphOptions.HandlesLocked = ceLockHandles.Checked;
            GraphOptions graphOptions = GraphOptions.Instance;
            graphOptions.AutoLockEnabled = ceAutoLock.Checked;
            graphOptions.EnableAutoKeyFrames = ceAutoKeyFrames.Checked;
            graphOptions.AddKeyFramesToSelectedAxisOnly = ceAddKeyFramesToSelectedAxisOnly.Checked;
            graphOptions.DisplaySelectedAxisOnly = ceDisplaySelectedAxisOnly.Checked;
            graphOptions.HandlesLinked = ceHandlesLinked.Checked;
            graphOptions.HandlesCusped = ceHandlesCusped.Checked;
            GraphPanel.UpdateGraph();
        }

        private void tbSmoothCurveEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;

            // Applies to the handles of key frames added from now on.
            GraphOptions.Instance.SmoothCurve = tbSmoothCurve.Value;
        }
    }
}
