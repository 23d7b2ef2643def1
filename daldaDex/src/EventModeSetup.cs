/*
 * Edits an EventMode's global motor settings and its event settings through data-bound spin
 * editors, and keeps a grid of DMX channel names in step with the per-tile channel values. The
 * constructor binds controls to eventMode and its EventModeEvent. The two transition handlers keep
 * a 5-second gap between minimum and maximum. The grid handlers add or remove one value in every
 * tile whenever a channel row is added or removed. Closing posts "RefreshEventMode".
 */
using System;
using System.Drawing;
using System.Linq;

namespace daldaDex
{
    public partial class EventModeSetup : DevExpress.XtraEditors.XtraForm
    {
        private EventMode eventMode { get; }

        public EventModeSetup(EventMode eventMode)
        {
            this.eventMode = eventMode;

            InitializeComponent();
            // Tag holds 1 from construction until OnShown clears it.
            Tag = 1;

            DevExpressHelper.UpdateStyleSettings(this);

            // The designer's fixed 12000 limit and label are replaced here by
            // eventMode.EventModeDefaultMaxSpeed.
            lciMaxSpeed.Text = string.Format("Max Speed (100-{0})", eventMode.EventModeDefaultMaxSpeed);
            seMaxSpeed.DataBindings.Add("Text", eventMode, "MaxSpeed");
            seMaxSpeed.Properties.MinValue = 100;
            seMaxSpeed.Properties.MaxValue = eventMode.EventModeDefaultMaxSpeed;
            seDampingSeconds.DataBindings.Add("EditValue", eventMode, "DampingSeconds");
            seMinTransitionTime.DataBindings.Add("EditValue", eventMode.EventModeEvent, "MinTransitionTime");
            // OnPropertyChanged pushes model changes into the editor as soon as the property
            // changes, not only on validation.
            seMinTransitionTime.DataBindings[0].ControlUpdateMode = System.Windows.Forms.ControlUpdateMode.OnPropertyChanged;
            seMaxTransitionTime.DataBindings.Add("EditValue", eventMode.EventModeEvent, "MaxTransitionTime");
            seMaxTransitionTime.DataBindings[0].ControlUpdateMode = System.Windows.Forms.ControlUpdateMode.OnPropertyChanged;
            seDefaultDelay.DataBindings.Add("EditValue", eventMode.EventModeEvent, "DefaultSequencerDelay");
            seDefaultDelay.DataBindings[0].ControlUpdateMode = System.Windows.Forms.ControlUpdateMode.OnPropertyChanged;
            gcDMXChannelNames.DataSource = eventMode.EventModeEvent.DMXChannelNames;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Only the height changes: it becomes the layout's height plus 8 pixels, and the width
            // is kept.
            ClientSize = new Size(ClientSize.Width, LayoutControl.Height + 8);
            Tag = null;
        }

        private void seMinTransitionTimeEditValueChanged(object sender, EventArgs e)
        {
            // Raises the maximum editor's floor to stay 5 above the minimum: a minimum of 10 gives
            // 15, and 0 gives 5.
            seMaxTransitionTime.Properties.MinValue = Math.Max(5, seMinTransitionTime.Value + 5);
        }

        private void seMaxTransitionTimeEditValueChanged(object sender, EventArgs e)
        {
            // Caps the minimum editor 5 below the maximum: a maximum of 20 gives 15, and 30 gives
            // 25.
            seMinTransitionTime.Properties.MaxValue = Math.Min(25, seMaxTransitionTime.Value - 5);
        }

        private void gcDMXChannelNamesEmbeddedNavigatorButtonClick(object sender,
            DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Append)
            {
                // Append is cancelled at 32 names. Below that, the grid appends a row and
                // gvDMXChannelNamesInitNewRow fills it.
                if (eventMode.EventModeEvent.DMXChannelNames.Count >= 32)
                {
                    e.Handled = true;
                }
            }
            else if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
            {
                // Removal always takes the last row, whatever row has focus, so each tile can drop
                // its last value and stay aligned with the channel list. With no rows left there is
                // nothing to remove.
                if (eventMode.EventModeEvent.DMXChannelNames.Count == 0)
                {
                    e.Handled = true;
                    return;
                }
                gvDMXChannelNames.MoveLast();
                gvDMXChannelNames.DeleteRow(gvDMXChannelNames.FocusedRowHandle);

                foreach (var tile in eventMode.EventModeEvent.EventTiles)
                {
                    var value = tile.DMXChannelValues.Last();
                    tile.DMXChannelValues.Remove(value);
                }

                // Marking the click handled stops the navigator's own remove action, since the row
                // was already deleted above.
                e.Handled = true;
            }

        }

        private void gvDMXChannelNamesInitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // The new row is already counted, so Count - 2 is the previous row. With channels 1, 2
            // and 3 plus the new row, Count is 4 and index is 2, giving channel 4. With an empty
            // list, index is -1 and the channel is 1.
            var index = eventMode.EventModeEvent.DMXChannelNames.Count - 2;
            var newDMXChannel = index < 0 ? 1 : eventMode.EventModeEvent.DMXChannelNames[index].DMXChannel + 1;
            gvDMXChannelNames.SetRowCellValue(e.RowHandle, gcDMXChannel, newDMXChannel);
            gvDMXChannelNames.SetRowCellValue(e.RowHandle, gcChannelName, string.Format("Channel {0}", newDMXChannel));

            foreach (var tile in eventMode.EventModeEvent.EventTiles)
            {
                // Each tile gets one value for the new channel, matching the row just added.
                var dmxChannelValue = new DMXChannelValue() { Channel = (ushort)newDMXChannel };
                tile.DMXChannelValues.Add(dmxChannelValue);
            }
        }

        private void btnSetToDefaultClick(object sender, EventArgs e)
        {
            eventMode.SetToDefaults();
            // The defaults are written back into each editor explicitly.
            seMinTransitionTime.EditValue = eventMode.EventModeEvent.MinTransitionTime;
            seMaxTransitionTime.EditValue = eventMode.EventModeEvent.MaxTransitionTime;
            seMaxSpeed.EditValue = eventMode.MaxSpeed;
            seDampingSeconds.EditValue = eventMode.DampingSeconds;
            seDefaultDelay.EditValue = eventMode.EventModeEvent.DefaultSequencerDelay;
        }

        private void btnCloseClick(object sender, EventArgs e)
        {
            // The notification is posted before the form closes.
            NotificationCenterManager.Instance.PostNotification("RefreshEventMode");
            Close();
        }
    }
}
