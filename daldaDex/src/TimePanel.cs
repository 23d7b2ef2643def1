using System;
using System.Collections.Generic;
using daldaDex.Shared;

namespace daldaDex
{
    /// <summary>
    /// Bottom panel of the main window: playback mode, play and stop, move time, the time slider
    /// (it places the graph's time line, and moves the axes when scrubbing is on) and playback
    /// progress. In GigaPixel mode the panorama controls take the place of the time controls.
    /// </summary>
    public partial class TimePanel : BasePanel
    {
        /// <summary>
        /// Modes in the order of the combo items. TimeLapseContinuous stands for both time-lapse
        /// modes; the move's time-lapse mode picks between them.
        /// </summary>
        private readonly List<KCPlaybackMode> playbackModes = new List<KCPlaybackMode>();

        /// <summary>
        /// True while the user holds the time slider, so scrubbing motion doesn't disable it.
        /// </summary>
        private bool inControl;

        public TimePanel()
        {
            InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
            btnPlay.ForeColor = KCColors.PlayButtonColor;
            btnStop.ForeColor = KCColors.RedColor;
            teMoveTime.ShowDays = true;
            trackBarTime.TrackBarMouseDown = new Action(trackBarTimeMouseDown);
            trackBarTime.TrackBarMouseUp = new Action(trackBarTimeMouseUp);
            trackBarTime.TrackBarValueChanged = new Action(trackBarTimeValueChanged);
            trackBarTime.DelayUpdates = true;
            // The graph's popup moves the time line to a key frame (GraphPanel.MoveTimeLineToKeyFramePosition).
            NotificationCenterManager.Instance.AddObserver(notification =>
                UpdateTimeSliderGraphAndProgress((float)notification.Message), Global.kUpdateTimeLinePosition);
        }

        /// <summary>
        /// The slider runs 0..1000, so 500 is the middle of the move.
        /// </summary>
        private float TimePosition
        {
            get { return trackBarTime.Value / 1000f; }
        }

        #region Control Update

        private void AddPlaybackMode(KCPlaybackMode mode, string name)
        {
            playbackModes.Add(mode);
            cbPlaybackMode.Properties.Items.Add(name);
        }

        public override void UpdateControls()
        {
            // Tag is non-null while values are loaded, so the change handlers don't act on them.
            Tag = 1;
            playbackModes.Clear();
            cbPlaybackMode.Properties.Items.Clear();
            AddPlaybackMode(KCPlaybackMode.LiveMotion, "Live Motion");
            AddPlaybackMode(KCPlaybackMode.TimeLapseContinuous, "Time Lapse");
            AddPlaybackMode(KCPlaybackMode.StopMotion, "Stop Motion");
            if (Brain.MultiLapseSupported)
                AddPlaybackMode(KCPlaybackMode.MultiLapse, "MultiLapse");
            AddPlaybackMode(KCPlaybackMode.Panorama, "GigaPixel");
            AddPlaybackMode(KCPlaybackMode.EventMode, "Event Mode");
            cbPlaybackMode.SelectedIndex = playbackModes.IndexOf(Brain.PlaybackIsTimeLapse ? KCPlaybackMode.TimeLapseContinuous : Brain.PlaybackMode);
            btnSettings.Visible = Brain.PlaybackIsStopMotion || Brain.PlaybackIsTimeOrMultiLapse;

            teMoveTime.ShowDeciseconds = DeveloperHelper.Instance.ShowRunTimeDeciseconds;
            teMoveTime.MinimumTime = Brain.MinimumRunTime;
            teMoveTime.MaximumTime = KCMove.MaxMoveTime;
            teMoveTime.Time = Brain.RunTime;
            trackBarTime.TrackbarUpdateInterval = Brain.IsDorvaNia ? GUIGlobal.kTrackbarUpdateInterval : GUIGlobal.kSSTrackbarUpdateInterval;
            Tag = null;

            UpdateLayout();
            EnableControls();
            UpdateTimeGraphAndProgress();
        }

        public void UpdateLayout()
        {
            lblAudioTime.Visible = MoveManager.CurrentAudioSync.Enabled;
            UpdateLiveMotionProgress();
        }

        public void UpdateControlsForPanorama()
        {
            bool panorama = Brain.PlaybackIsGigaPixel;
            pnlTime.Visible = !panorama;
            panoramaPanel.Visible = panorama;
            if (panorama)
            {
                panoramaPanel.UpdateControls();
                panoramaPanel.PanoramaPanelDisplayed();
            }
        }

        /// <summary>
        /// Controls are disabled while axes move, unless this panel's slider is moving them.
        /// </summary>
        public void EnableControls()
        {
            EnableControls(Brain.MoveCanBeEdited && (!axisList.AxesInMotion || inControl));
        }

        /// <summary>
        /// Stop stays usable whatever enable is, so playback or jogging can always be stopped.
        /// </summary>
        public void EnableControls(bool enable)
        {
            cbPlaybackMode.Enabled = enable;
            btnSettings.Enabled = enable;
            teMoveTime.Enabled = enable && Brain.PlaybackIsLiveMotion;
            trackBarTime.Enabled = enable;
            ceScrub.Enabled = enable;
            btnStop.Enabled = true;
            panoramaPanel.EnableControls(enable);
            UpdatePlayButton();
        }

        public void EnableScrub(bool enable)
        {
            GUIGlobal.ScrubEnabled = enable;
            ceScrub.Checked = enable;
        }

        public void UpdatePlayButton()
        {
            KCPlaybackState state = Brain.PlaybackState;
            btnPlay.Text = Brain.PlayButtonTitle;
            // Enabled only where the button has an action: load, go, pause or resume.
            btnPlay.Enabled = state == KCPlaybackState.Stopped || state == KCPlaybackState.Paused ||
                              (state == KCPlaybackState.Ready && !Brain.WaitingOnExternalTrigger) ||
                              (state == KCPlaybackState.Playing && Brain.CanPausePlayback);
        }

        public void UpdateTimeSliderGraphAndProgress(float timePosition)
        {
            // Tag marks the change as coming from code, so the slider doesn't report it back.
            trackBarTime.Tag = (byte)1;
            trackBarTime.Value = (int)Math.Round(timePosition * 1000);
            trackBarTime.Tag = null;
            UpdateTimeGraphAndProgress();
        }

        public void UpdateTimeGraphAndProgress()
        {
            UpdateGraphTime();
            UpdateLiveMotionProgress();
        }

        public void UpdateGraphTime()
        {
            GraphPanel.SetTimeLinePos(TimePosition);
            lblSliderTime.Text = Global.MoveTimeIntervalString(TimeSpan.FromSeconds(Brain.CurrentRunTime.TotalSeconds * TimePosition), true);
        }

        public void UpdateLiveMotionProgress()
        {
            lblProgressTitle.Text = Brain.LiveMotionTitle;
            progressBar.Position = (int)Math.Round(Brain.ElapsedTotalTimePct * 1000);
            lblElapsedTime.Text = "Elapsed " + Global.MoveTimeIntervalString(Brain.ElapsedTotalTime);
            lblRemainingTime.Text = "Remaining " + Global.MoveTimeIntervalString(Brain.RemainingTotalTime);
            lblFrames.Text = String.Format("Frames {0:F0} / {1:F0}", Brain.ElapsedFrameCount, Brain.ElapsedFrameCount + Brain.RemainingFrameCount);
            lblAudioTime.Text = "Audio " + Global.TimeIntervalString(MoveManager.CurrentAudioSync.RemainingTime);
        }

        #endregion

        #region Event Handlers

        public void btnPlayClick(object sender, EventArgs e)
        {
            Brain.PlayButtonPressed();
        }

        public void btnStopClick(object sender, EventArgs e)
        {
            Brain.StopButtonPressed();
        }

        private void cbPlaybackModeSelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tag != null || cbPlaybackMode.SelectedIndex < 0) return;

            KCPlaybackMode mode = playbackModes[cbPlaybackMode.SelectedIndex];
            if (mode == KCPlaybackMode.TimeLapseContinuous)
            {
                if (!Brain.PlaybackIsTimeLapse)
                    Brain.PlaybackIsTimeLapse = true;
            }
            else if (mode != Brain.PlaybackMode)
            {
                Brain.PlaybackMode = mode;
            }
        }

        private void btnSettingsClick(object sender, EventArgs e)
        {
            if (Brain.PlaybackIsStopMotion)
                NotificationCenterManager.Instance.PostNotification("StopMotionSettingsRequested");
            else if (Brain.PlaybackIsMultiLapse)
                NotificationCenterManager.Instance.PostNotification("MultiLapseSettingsRequested");
            else
                NotificationCenterManager.Instance.PostNotification("TimeLapseSettingsRequested");
        }

        private void teMoveTimeEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;

            currentMove.LiveRunTime = teMoveTime.Time;
            GraphPanel.UpdateGraph();
            UpdateTimeGraphAndProgress();
        }

        private void ceScrubCheckedChanged(object sender, EventArgs e)
        {
            GUIGlobal.ScrubEnabled = ceScrub.Checked;
        }

        private void trackBarTimeMouseDown()
        {
            GraphPanel.HandleMainWindowMouseDown();
            inControl = true;
        }

        private void trackBarTimeMouseUp()
        {
            inControl = false;
            EnableControls();
        }

        /// <summary>
        /// With scrubbing on, the axes move to the slider's time and Brain reports back through
        /// OnScrubPositionChanged; otherwise only the graph's time line follows.
        /// </summary>
        private void trackBarTimeValueChanged()
        {
            if (GUIGlobal.ScrubEnabled)
                Brain.UpdatePositionOnScrub(TimePosition);
            else
                UpdateTimeGraphAndProgress();
        }

        #endregion
    }
}
