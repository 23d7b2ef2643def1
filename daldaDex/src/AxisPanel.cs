/*
 * Runs a strip of up to ten axis selector buttons, each with a matching Enabled button, plus
 * buttons that record key frames, record key marks and reset every axis. Each button's Tag sets
 * its role: 0 to 9 select an axis by index, 10 to 19 are the Enabled buttons for axis index Tag
 * minus 10, and -1 marks the three action buttons, which UpdateControls skips. Click handlers
 * change the axis list and then post "UpdateCurrentAxis", whose observer calls UpdateControls to
 * redraw every button. A second observer lets a "RecordKeyFrameReceived" notification record a key
 * frame the same way the button does.
 */
using daldaDex.Resources;
using daldaDex.Shared;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace daldaDex
{
    public partial class AxisPanel : BasePanel
    {
        /// <summary>
        /// Created on the first UpdateControls call from btnAxis1's font; the bold copy marks the
        /// selected axis.
        /// </summary>
        private Font normalFont;
        private Font boldFont;

        public AxisPanel()
        {
            InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);

            // Because of these observers, posting either notification name from anywhere makes
            // this panel record a key frame or refresh its buttons.
            NotificationCenterManager.Instance.AddObserver(delegate(Notification notification) {
                RecordKeyFrame();
            }, "RecordKeyFrameReceived");

            NotificationCenterManager.Instance.AddObserver(delegate (Notification notification) {
                UpdateControls();
            }, "UpdateCurrentAxis");

            btnRecordKeyFrame.Appearance.Options.UseForeColor = true;
            btnRecordKeyFrame.ForeColor = KCColors.RedColor;
            btnRecordKeyMark.Appearance.Options.UseForeColor = true;
            btnRecordKeyMark.ForeColor = KCColors.RedColor;
        }

        public void EnableControls()
        {
            // Recording and resetting need both an editable move and move playback, so all three
            // action buttons share this one flag.
            bool editMove = Brain.MoveCanBeEdited && Brain.PlaybackIsMove;
            btnRecordKeyFrame.Enabled = editMove;
            btnRecordKeyMark.Enabled = editMove;
            btnResetAllAxes.Enabled = editMove;

            UpdateControls();
        }

        private void UpdateAxisButton(DevExpress.XtraEditors.SimpleButton button)
        {
            int index = Convert.ToInt32(button.Tag);
            // Tags at or past the current move's axis count hide the button; with 4 axes, the
            // buttons tagged 4 to 9 disappear.
            if (index >= currentMove.AxisList.Count) {
                button.Visible = false;
                return;
            }

            Axis axis = axisList.AxisAtIndex(index);

            button.Visible = axis.Visible;
            button.Text = axis.AxisName;
            button.Appearance.Options.UseFont = true;
            button.Appearance.Font = (Object.ReferenceEquals(axis, axisList.SelectedAxis) ? boldFont : normalFont);

            Panel panel;
            // Add panel if it doesn't exist
            Control[] controls = this.Controls.Find("ButtonPanel" + button.Tag, false);
            if (controls.Length > 0)
            {
                panel = (Panel)controls[0];
            }
            else
            {
                // The border panel is created once per tag and is one pixel larger on each side.
                // Bringing the button to the front leaves only a one-pixel rim showing, and that
                // rim turns black for the visible selected axis.
                panel = new Panel()
                {
                    Name = "ButtonPanel" + button.Tag,
                    Location = new Point(button.Left - 1, button.Top - 1),
                    Size = new Size(button.Width + 2, button.Height + 2)
                };
                this.Controls.Add(panel);
                button.BringToFront();
            }
            panel.BackColor = axis.Visible && Object.ReferenceEquals(axis, axisList.SelectedAxis) ? KCColors.BlackColor : KCColors.Transparent;
            button.Update();
        }

        private void UpdateAxisEnabledButton(DevExpress.XtraEditors.SimpleButton button)
        {
            // Enabled buttons are tagged 10 above their axis, so tag 13 drives axis index 3.
            int index = Convert.ToInt32(button.Tag) - 10;
            if (index >= currentMove.AxisList.Count)
            {
                button.Visible = false;
                return;
            }

            Axis axis = axisList.AxisAtIndex(index);

            button.Visible = axis.Visible;
            // An invalid motor profile turns the button into a red UPDATE prompt instead of an
            // on/off toggle.
            button.Text = (axis.MotorProfileIsValid ? "Enabled" : "UPDATE");
            if (!axis.MotorProfileIsValid)
                button.Appearance.ForeColor = KCColors.RedColor;     
            else         
                UpdateOnOffButton(button, axis.Enabled);     
            button.Update();
        }

        public override void UpdateControls()
        {
            // A null normalFont means this is the first run; both fonts are built here, before
            // UpdateAxisButton uses them.
            if (normalFont == null)
            {
                normalFont = btnAxis1.Font;
                boldFont = new Font(normalFont.FontFamily, normalFont.Size, FontStyle.Bold);
            }

            foreach(Control ctl in this.Controls)
            {
                var button = ctl as DevExpress.XtraEditors.SimpleButton;
                // Controls without a Tag and action buttons tagged -1 are skipped; tags below 10
                // go to the axis updater and the rest go to the Enabled updater.
                if (button?.Tag != null && Convert.ToInt32(button.Tag) >= 0)
                {
                    if (Convert.ToByte(button.Tag) < 10)
                        UpdateAxisButton(button);
                    else
                        UpdateAxisEnabledButton(button);
                }
            }
        }

        private void btnAxisMouseClick(object sender, MouseEventArgs e)
        {
            Axis axis = axisList.AxisAtIndex(Convert.ToInt32(((DevExpress.XtraEditors.SimpleButton)sender).Tag));      
            axisList.SelectedAxis = axis;
        }

        private void btnAxisMouseDown(object sender, MouseEventArgs e)
        {
            // Only a right press opens the modal motor configuration. After it closes, the axis
            // drops its last motor values and rebuilds its curve points, and both settings and
            // axis listeners are notified.
            if (e.Button == MouseButtons.Right)
            {
                Axis axis = axisList.AxisAtIndex(Convert.ToInt32(((DevExpress.XtraEditors.SimpleButton)sender).Tag));
                MotorConfiguration frm = new MotorConfiguration(axis);            
                frm.ShowDialog();
                axis.ResetLastMotorValues();
                axis.CreateCurvePoints();
                NotificationCenterManager.Instance.PostNotification("SettingsChanged");
                NotificationCenterManager.Instance.PostNotification("UpdateCurrentAxis");
            }
        }
       
        private void btnAxisEnabledClick(object sender, EventArgs e)
        {
            Axis axis = axisList.AxisAtIndex(Convert.ToInt32(((DevExpress.XtraEditors.SimpleButton)sender).Tag) - 10);
            if (!axis.MotorProfileIsValid)
            {
                // A negative GetAsyncKeyState result means the key is held down. Holding Shift
                // accepts the required profile version directly and skips the change dialog.
                if (NativeMethods.GetAsyncKeyState(Keys.ShiftKey) < 0)
                {
                    axis.ProfileVersion = axis.ProfileVersionRequired;
                    this.UpdateControls();
                    return;
                }
                MotorProfileChangeForm frm = new MotorProfileChangeForm();
                frm.axis = axis;
                frm.ShowDialog();
                NotificationCenterManager.Instance.PostNotification("UpdateCurrentAxis");
            }
            else
            {
                axis.Enabled = !axis.Enabled;
                // With Ctrl held, the toggle above is overridden: after axisList.ResetEnabled,
                // this axis is set enabled no matter what the toggle chose.
                if (NativeMethods.GetAsyncKeyState(Keys.ControlKey) < 0)
                {
                    axisList.ResetEnabled();                
                    axis.Enabled = true;                       
                }
                MultiLapse.Instance.OnAxisEnabledChanged(axis);
                NotificationCenterManager.Instance.PostNotification("UpdateCurrentAxis");
            }
        }

        private void btnResetAllAxesClick(object sender, EventArgs e)
        {
            // The PIN check runs only after the user confirms, because && stops at a declined
            // confirmation.
            if (ZaldaTix.DisplayConfirm(Strings.kResetAllAxisConfirm) && PINEditor.CheckCalibrationPIN())
            {
                axisList.ResetAllAxes();
            }
        }

        public void RecordKeyFrame()
        { 
            // Key frames are refused unless the selected axis reports OnlineEnabledCalibrated;
            // this guard also covers the notification-triggered path.
            if (!axisList.SelectedAxis.OnlineEnabledCalibrated)
            {
                ZaldaTix.DisplayError("The selected axis must be calibrated and enabled before adding key frames.");
                return;
            }
            // The graph option chooses between adding the key frame only to the selected axis or
            // to the whole axis list, in both cases at the graph's current X position.
            if (GraphOptions.Instance.AddKeyFramesToSelectedAxisOnly)
                axisList.SelectedAxis.RecordKeyFrame(GraphPanel.CurrentXPos);
            else
                axisList.RecordKeyFrame(GraphPanel.CurrentXPos);
            GraphPanel.UpdateGraph();
        }
        private void btnRecordKeyFrameClick(object sender, EventArgs e)
        {
            RecordKeyFrame();
        }
        
        public void RecordKeyMark()
        {
            if (!axisList.SelectedAxis.OnlineEnabledCalibrated)
            {
                ZaldaTix.DisplayError("The selected axis must be calibrated and enabled before adding key marks.");
                return;
            }
            // Key marks go only to the selected axis; no option spreads them across the list.
            axisList.SelectedAxis.RecordKeyMarK(GraphPanel.CurrentXPos);
            GraphPanel.UpdateGraph();
        }
        
        private void btnRecordKeyMarkClick(object sender, EventArgs e)
        {
            RecordKeyMark();
        }
    }
}
