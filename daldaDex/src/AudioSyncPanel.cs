/*
 * Edits the current move's audio sync settings and the global waveform display settings. The
 * binding source points at MoveManager.CurrentAudioSync, and UpdateControls rebinds it and loads
 * the spin editors from GraphGlobal. The control's Tag serves as a guard: while it is non-null,
 * every EditValueChanged handler returns early, so values pushed in by binding or code are not
 * written back. CloseUp handlers reject dropdown times that would break the start/end ordering or
 * exceed the current run time.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace daldaDex
{
    public partial class AudioSyncPanel : XtraUserControl
    {
        /// <summary>
        /// Tag is non-null during InitializeComponent so the EditValueChanged events raised by the
        /// designer's initial values are ignored.
        /// </summary>
        public AudioSyncPanel()
        {
            Tag = 1;
            InitializeComponent();

            tseMoveOffset.Tag = "DEFAULT";
            tseStartTime.Tag = "DEFAULTMS";
            tseEndTime.Tag = "DEFAULTMS";

            Tag = null;

            foreach(var str in AudioSyncManager.PlaybackRateStrs)
            {
                cbePlaybackRate.Properties.Items.Add(str);
            }

            // The rate list is still filled so bound values have matching items, but the row is
            // never shown.
            ItemForPlaybackRate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

		/// <summary>
		/// Called on every refresh, so the playback-rate combo stays disabled whatever the binding
		/// does.
		/// </summary>
		public void UpdateEnabled()
		{
			cbePlaybackRate.Enabled = false;
		}

        /// <summary>
        /// Restores the caller's Tag rather than clearing it, so a call from UpdateControls (Tag
        /// already 1) keeps the guard up for the steps that follow.
        /// </summary>
        private void ResetAllBindings()
        {
            Object savedTag = Tag;
            Tag = 1;
            audioSyncManagerBindingSource.ResetBindings(false);
            Tag = savedTag;

        }

        /// <summary>
        /// DataSource is reassigned before the reset so editors read the new current audio sync;
        /// Tag stays 1 throughout, so setting the spin editors neither writes back nor posts a
        /// graph update.
        /// </summary>
        public void UpdateControls()
        {
            UpdateEnabled();
            Tag = 1;
            audioSyncManagerBindingSource.DataSource = daldaDex.Shared.MoveManager.CurrentAudioSync;
            ResetAllBindings();

            seWaveHeight.EditValue = daldaDex.Shared.GraphGlobal.Instance.WaveHeight;
            seWaveOpacity.EditValue = daldaDex.Shared.GraphGlobal.Instance.WaveOpacity;
            beSourceName.ToolTip = daldaDex.Shared.MoveManager.CurrentAudioSync.SourceName;
            Tag = null;
        }

        private void ceEnabledEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null)
                return;

            daldaDex.Shared.MoveManager.CurrentAudioSync.Enabled = ceEnabled.Checked;
        }

        /// <summary>
        /// The Delete button clears the path. Any other button opens the dialog seeded with the
        /// current text, and a rebind follows because the model was changed directly rather than
        /// through the editor.
        /// </summary>
        private void beSourceNameButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                beSourceName.Text = "";
                daldaDex.Shared.MoveManager.CurrentMove.AudioSync.SourceName = "";
                return;
            }


            openFileDialog.Title = "Select Audio File";
            openFileDialog.FileName = beSourceName.Text;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                daldaDex.Shared.MoveManager.CurrentMove.AudioSync.SourceName = openFileDialog.FileName;
                ResetAllBindings();
                beSourceName.ToolTip = daldaDex.Shared.MoveManager.CurrentAudioSync.SourceName;
            }
        }

        /// <summary>
        /// Only the file name is shown; the full path is kept in the tooltip. Empty text is left as
        /// is.
        /// </summary>
        private void SourceNameButtonEditCustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (e.DisplayText.Length > 0)
                e.DisplayText = System.IO.Path.GetFileName(e.DisplayText);
        }

        private void tseMoveOffsetCloseUp(object sender, CloseUpEventArgs e)
        {
            // Only offsets strictly below Brain.CurrentRunTime are accepted from the dropdown.
            e.AcceptValue = (TimeSpan) e.Value < Shared.Brain.CurrentRunTime;
        }

        private void tseMoveOffsetEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null)
                return;

            var editedValue = (TimeSpan) tseMoveOffset.EditValue;
            daldaDex.Shared.MoveManager.CurrentAudioSync.MoveOffset = editedValue;
        }

        private void tseStartTimeCloseUp(object sender, CloseUpEventArgs e)
        {
            // Strict comparison: with an end of 00:01:00, a start of 00:01:00 is rejected.
            e.AcceptValue = (TimeSpan) e.Value < daldaDex.Shared.MoveManager.CurrentAudioSync.AudioEnd;
        }

        private void tseStartTimeEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null)
                return;

            var editedValue = (TimeSpan)tseStartTime.EditValue;
            daldaDex.Shared.MoveManager.CurrentAudioSync.AudioStart = editedValue;
        }

        private void tseEndTimeCloseUp(object sender, CloseUpEventArgs e)
        {
            // Mirrors the start check, so equal start and end times are never accepted from either
            // dropdown.
            e.AcceptValue = (TimeSpan)e.Value > daldaDex.Shared.MoveManager.CurrentAudioSync.AudioStart;
        }

        private void tseEndTimeEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null)
                return;

            var editedValue = (TimeSpan)tseEndTime.EditValue;
            daldaDex.Shared.MoveManager.CurrentAudioSync.AudioEnd = editedValue;
        }

        private void btnResetTimesClick(object sender, EventArgs e)
        {
            daldaDex.Shared.MoveManager.CurrentAudioSync.ResetStartEndTimes();
            // The model changed outside the editors, so rebinding pulls the new times in while Tag
            // suppresses echoes.
            ResetAllBindings();
        }

        private void ceLoopAudioEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null)
                return;

            daldaDex.Shared.MoveManager.CurrentAudioSync.LoopAudio = ceLoopAudio.Checked;
        }

        private void seWaveHeightEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null)
                return;

            // The editor holds a whole-number decimal capped at 100 by the designer; posting the
            // notification asks listeners to redraw the graph.
            Shared.GraphGlobal.Instance.WaveHeight = Convert.ToInt32(seWaveHeight.EditValue);
            Shared.NotificationCenterManager.Instance.PostNotification("GraphUpdateNeeded");
        }

        private void seWaveOpacityEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null)
                return;

            Shared.GraphGlobal.Instance.WaveOpacity = Convert.ToInt32(seWaveOpacity.EditValue);
            Shared.NotificationCenterManager.Instance.PostNotification("GraphUpdateNeeded");
        }
       
    }
}
