/*
 * Shows live-motion controls for the current move: buttons that post LiveMotionActionRequested
 * notifications, two loop-mode radio groups with loop-count spinners, and an external-trigger
 * selector. UpdateControls reads the move and the Brain capabilities again on each
 * PlaybackPositionChanged notification, then stacks the groups vertically. While code is writing
 * control values itself, Tag is non-null so that the change handlers do not write back into the
 * move. The two loop modes exclude each other: choosing a non-zero mode in one group resets the
 * other group to index 0.
 */
using System;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using daldaDex.Shared;
using daldaDex.Resources;

namespace daldaDex
{
    public partial class LiveMotionPanel : XtraUserControl
    {
        /// <summary>
        /// Reads MoveManager.CurrentMove on every access and keeps no copy, so the panel always
        /// works on whichever move is current.
        /// </summary>
        KCMove currentMove
        {
            get { return MoveManager.CurrentMove; }
        }

        AxisList axisList
        {
            get { return currentMove.AxisList; }
        }

        public LiveMotionPanel()
        {
            InitializeComponent();

            // The notification's content is ignored; every playback position change reruns
            // UpdateControls.
            NotificationCenterManager.Instance.AddObserver(notification => UpdateControls(), "PlaybackPositionChanged");
        }

        #region Control Update

        public void UpdateControls()
        {
            // Both reverse buttons need trajectory axes and Brain.CanPerformReverse, while
            // rapid-to-first needs playback to be stopped instead.
            btnRapidReverseToFirst.Enabled = axisList.TrajectoryAxesExist && Brain.CanPerformReverse();
            btnReverseToFirst.Enabled = axisList.TrajectoryAxesExist && Brain.CanPerformReverse();
            btnRapidToFirst.Enabled = axisList.TrajectoryAxesExist && Brain.PlaybackIsStopped;

            lblReverseNotAvailable.Visible = !Brain.CanPerformReverse();
            lblReverseNotAvailable.Text = Brain.ReverseToFirstKeyFrameSupported ? Strings.ReverseNotAvailable : Strings.ReverseNotAvailableSS;

            // While Tag is non-null, the radio, combo and checkbox handlers return early, so the
            // SelectedIndex and Checked writes below neither store values nor post
            // SettingsChanged. The spinner handlers have no such check, so the EditValue writes
            // here run them and store the converted value into the move.
            Tag = 1;

            rgLoopAfterRapidReverse.Enabled = axisList.TrajectoryAxesExist && !currentMove.CameraRollEnabled;
            // Item 1 reads "Loop Multiple Times" only when variable loop counts are supported; the
            // spinner and its label are shown only then.
            rgLoopAfterRapidReverse.Properties.Items[1].Description = Brain.VariableNumberOfLoopsSupported ? "Loop Multiple Times" : "Loop One Time";
            // The handlers cast SelectedIndex to KCLoopMode and treat index 0 as KCLoopMode.None,
            // so the stored mode maps straight to a radio index.
            rgLoopAfterRapidReverse.SelectedIndex = (int)currentMove.LoopAfterRapidReverse;
            lblLoopAfterRapidReverse.Visible = Brain.VariableNumberOfLoopsSupported;
            seLoopAfterRapidReverse.Visible = Brain.VariableNumberOfLoopsSupported;
            seLoopAfterReverse.EditValue = currentMove.LoopsAfterReverse;

            rgLoopAfterReverse.Enabled = axisList.TrajectoryAxesExist && !currentMove.CameraRollEnabled;
            rgLoopAfterReverse.Properties.Items[1].Description = Brain.VariableNumberOfLoopsSupported ? "Loop Multiple Times" : "Loop One Time";
            rgLoopAfterReverse.SelectedIndex = (int)currentMove.LoopAfterReverse;
            lblLoopAfterReverse.Visible = Brain.VariableNumberOfLoopsSupported;
            seLoopAfterReverse.Visible = Brain.VariableNumberOfLoopsSupported;
            seLoopAfterRapidReverse.EditValue = currentMove.LoopsAfterRapidReverse;

            lblLoopingNotAvailable.Text = Strings.LoopingNotAvailable;

            // Two trigger widgets share one slot: the combo group is used when IsDorvaNia is set,
            // the checkbox otherwise, and both are hidden when the trigger is unsupported.
            gcUseExternalTrigger.Visible = Brain.UseExternalTriggerSupported && Brain.IsDorvaNia;
            ceUseExternalTrigger.Visible = Brain.UseExternalTriggerSupported && !Brain.IsDorvaNia;

            // Any non-zero stored trigger value shows as checked.
            ceUseExternalTrigger.Checked = (currentMove.UseExternalTrigger != 0);
            ceUseExternalTrigger.Top = gcUseExternalTrigger.Top;

            UpdateUseExternalTrigger();

            UpdateNumberOfLoopControls();

            Tag = null;

            // Groups are 112 tall when the spinner row is shown and 80 without it. Worked example
            // with the spinner row: the rapid group at 141 ends at 253, the reverse group goes to
            // 261 and ends at 373, the label goes to 381, and the trigger slot goes to 435.
            gcLoopAfterRapidReverse.Height = Brain.VariableNumberOfLoopsSupported ? 112 : 80;

            gcLoopAfterReverse.Height = Brain.VariableNumberOfLoopsSupported ? 112 : 80;

            gcLoopAfterReverse.Top = gcLoopAfterRapidReverse.Bottom + 8;

            lblLoopingNotAvailable.Top = gcLoopAfterReverse.Bottom + 8;

            gcUseExternalTrigger.Top = lblLoopingNotAvailable.Bottom + 8;

            // The combo group and the checkbox share one slot. Only one of them is visible,
            // depending on IsDorvaNia.
            ceUseExternalTrigger.Top = lblLoopingNotAvailable.Bottom + 8;
        }

        void UpdateNumberOfLoopControls()
        {
            if (!Brain.VariableNumberOfLoopsSupported)
            {
                return;
            }

            // A spinner is enabled only when the move can be edited and its group selects index 1.
            bool editing = axisList.TrajectoryAxesExist && Brain.MoveCanBeEdited;

            lblLoopAfterRapidReverse.Enabled = editing && rgLoopAfterRapidReverse.SelectedIndex == 1;
            seLoopAfterRapidReverse.Enabled = editing && rgLoopAfterRapidReverse.SelectedIndex == 1;

            lblLoopAfterReverse.Enabled = editing && rgLoopAfterReverse.SelectedIndex == 1;
            seLoopAfterReverse.Enabled = editing && rgLoopAfterReverse.SelectedIndex == 1;
        }

        void UpdateUseExternalTrigger()
        {
            if (!Brain.UseExternalTriggerSupported || !Brain.IsDorvaNia)
            {
                return;
            }

            // The combo items are rebuilt from IPosAxisList on every update, and the selection is
            // matched by axis name.
            var items = axisList.IPosAxisList();

            cbUseExternalTrigger.Properties.Items.Clear();
            cbUseExternalTrigger.Properties.Items.AddRange(items);

            // The move stores the trigger as a motor address. A zero value, or an address that
            // matches no axis, selects the first item.
            if (currentMove.UseExternalTrigger == 0)
            {
                cbUseExternalTrigger.SelectedIndex = 0;
            }
            else
            {
                Axis axis = axisList.AxisWithMotorAddress(currentMove.UseExternalTrigger);

                if (axis == null)
                {
                    cbUseExternalTrigger.SelectedIndex = 0;
                }
                else
                {
                    cbUseExternalTrigger.SelectedItem = axis.AxisName;
                }
            }
        }

        #endregion

        #region Event Handlers

        void btnRapidReverseClick(object sender, EventArgs e)
        {
            NotificationCenterManager.Instance.PostNotification("LiveMotionActionRequested", new Notification(null, LiveMotionAction.RapidReverseToFirst));
        }

        void btnRapidToFirstClick(object sender, EventArgs e)
        {
            // Only this action asks the user for confirmation first; nothing is posted if the user
            // cancels.
            if (ZaldaTix.DisplayConfirmCancel(Strings.RapidToFirstWarning))
            {
                NotificationCenterManager.Instance.PostNotification("LiveMotionActionRequested", new Notification(null, LiveMotionAction.RapidToFirst));
            }
        }

        void btnReverseToFirstClick(object sender, EventArgs e)
        {
            NotificationCenterManager.Instance.PostNotification("LiveMotionActionRequested", new Notification(null, LiveMotionAction.ReverseToFirst));
        }

        void rgLoopAfterRapidReverseSelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tag != null)
            {
                return;
            }

            // Tag is set around the reset of the other group so that its handler does not run and
            // clear this group in turn. For example, choosing index 2 here sets LoopAfterReverse
            // to None and moves the other group to index 0.
            currentMove.LoopAfterRapidReverse = (KCLoopMode)rgLoopAfterRapidReverse.SelectedIndex;

            if (rgLoopAfterRapidReverse.SelectedIndex != 0)
            {
                currentMove.LoopAfterReverse = KCLoopMode.None;

                Tag = 1;

                rgLoopAfterReverse.SelectedIndex = 0;

                Tag = null;
            }
            
            UpdateNumberOfLoopControls();

            NotificationCenterManager.Instance.PostNotification("SettingsChanged", new Notification(this, null));
        }

        void seLoopAfterRapidReverseEditValueChanged(object sender, EventArgs e)
        {
            // The designer limits the spinner to 1–254, so the value fits in a byte.
            currentMove.LoopsAfterRapidReverse = Convert.ToByte(seLoopAfterRapidReverse.EditValue);
        }

        void rgLoopAfterReverseSelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tag != null)
            {
                return;
            }

            currentMove.LoopAfterReverse = (KCLoopMode)rgLoopAfterReverse.SelectedIndex;

            if (rgLoopAfterReverse.SelectedIndex != 0)
            {
                currentMove.LoopAfterRapidReverse = KCLoopMode.None;

                Tag = 1;

                rgLoopAfterRapidReverse.SelectedIndex = 0;

                Tag = null;
            }

            UpdateNumberOfLoopControls();

            NotificationCenterManager.Instance.PostNotification("SettingsChanged", new Notification(this, null));
        }

        void seLoopAfterReverseEditValueChanged(object sender, EventArgs e)
        {
            currentMove.LoopsAfterReverse = Convert.ToByte(seLoopAfterReverse.EditValue);
        }

        void cbUseExternalTriggerSelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tag != null)
            {
                return;
            }

            string axisName = (string)cbUseExternalTrigger.SelectedItem;

            Axis axis = axisList.AxisWithAxisName(axisName);

            // The selected name is mapped back to the axis's motor address; a name with no
            // matching axis stores 0.
            currentMove.UseExternalTrigger = (axis != null) ? axis.MotorAddr : (byte)0;
        }

        void ceUseExternalTriggerCheckedChanged(object sender, EventArgs e)
        {
            if (Tag != null)
            {
                return;
            }

            // The checkbox stores only 1 or 0, not a motor address.
            currentMove.UseExternalTrigger = (ceUseExternalTrigger.Checked ? (byte)1 : (byte)0);
        }

        #endregion
    }
}
