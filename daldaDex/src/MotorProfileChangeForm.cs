/*
 * Asks the user for a motor profile type, sends a change-profile command for the assigned axis,
 * and waits for either a configured notification or a timeout. The axis must be set before the
 * form is shown, because OnShown reads its name. Start registers the notification handler,
 * suppresses keep-alive expiry, starts a timer and disables the form. The notification handler and
 * the timer tick each call FinishUpdate to undo that setup, then report the outcome and close the
 * form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using daldaDex.Shared;

namespace daldaDex
{
    public partial class MotorProfileChangeForm : XtraForm
    {
        private Axis _axis;
        private Timer progressTimer;

        public Axis axis
        {
            private get { return _axis; }
            set
            {
                _axis = value;
                // Clearing the selection overrides the designer's default of item 0, so the user
                // must choose a type; Start refuses to run while the index is -1.
                rgProfileType.SelectedIndex = -1;
            }
        }

        public MotorProfileChangeForm() :
            base()
        {
            InitializeComponent();

            DevExpressHelper.UpdateStyleSettings(this);
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);

            // Every MOTORNAME placeholder becomes the uppercased axis name.
            lblInstructions.Text =
                ("The MOTORNAME motor requires an updated profile in order to function correctly.\n" +
                 "\n" +
                 "Please do the following:\n" +
                 "\n" +
                 "1) Disconnect all motors (other than the MOTORNAME motor) from DorvaNia.\n" +
                 "2) Select the proper profile type for this motor below.\n" +
                 "3) Click the Start button to begin updating this motor.\n" +
                 "\n" +
                 "It may take up to two minutes to update the motor.").Replace("MOTORNAME", axis.AxisName.ToUpper());
        }

        private void EnableForm(bool enable)
        {
            this.Cursor = enable ? Cursors.Default : Cursors.WaitCursor;
            Enabled = enable;
        }

        private void btnStartClick(object sender, EventArgs e)
        {
            if (rgProfileType.SelectedIndex == -1)
            {
                ZaldaTix.DisplayMessage("Please select the appropriate profile type for this motor.");
                return;
            }

            Network.MotorConfiguredNoteHandler = MotorConfiguredNotificationReceived;
            Network.IgnoreKeepAliveExpired = true;

            // 45000 * 3 gives 135000 ms, which is 135 seconds.
            progressTimer = new Timer
            {
                Interval = 45000 * 3
            };
            progressTimer.Tick += progressTimerTick;

            // The index is cast directly, so radio items 0 and 1 must line up with the
            // MotorProfileType values.
            MotorProfileType profileType = (MotorProfileType)rgProfileType.SelectedIndex;
            Network.SendConfigureMotor(MotorTask.ChangeProfile, axis.MotorAddr, axis.MotorAddr,
                profileType, axis.ProfileVersionRequired, axis.MotorName, AxisType.Unknown);

            progressTimer.Start();
            EnableForm(false);
        }

        /// <summary>
        /// Stopping the timer first keeps a late tick from reporting a timeout after a response has
        /// already been handled.
        /// </summary>
        private void FinishUpdate()
        {
            progressTimer.Stop();
            EnableForm(true);
            Network.IgnoreKeepAliveExpired = false;
            Network.MotorConfiguredNoteHandler = null;
        }

        private void MotorConfiguredNotificationReceived(byte statusCode)
        {
            FinishUpdate();

            if (statusCode == 0)
            {
                // The chosen type and required version are recorded on the axis before it is
                // reset.
                axis.ProfileType = (MotorProfileType) rgProfileType.SelectedIndex;
                axis.ProfileVersion = axis.ProfileVersionRequired;
                axis.ResetAxis(false, true);
                ZaldaTix.DisplayMessage("The motor profile was successfully updated!");
            }
            else
            {
                string statusMsg;

                // Codes 1 to 3 map to known messages; any other nonzero code is shown as a number,
                // so 7 gives "Unknown error code: 7".
                switch (statusCode)
                {
                    case 1:
                        statusMsg = "Error: Motor profile path not found.";
                        break;
                    case 2:
                        statusMsg = "Error: Motor profile not found.";
                        break;
                    case 3:
                        statusMsg = Resources.Strings.kConnectOneMotor;
                        break;
                    default:
                        statusMsg = string.Format("Error: Unknown error code: {0}", statusCode);
                        break;
                }

                ZaldaTix.DisplayError("The motor profile was NOT sucessfully updated!\n" + statusMsg);
            }

            Close();
        }

        /// <summary>
        /// Reached only if no notification arrived within the 135 seconds.
        /// </summary>
        void progressTimerTick(object sender, EventArgs e)
        {
            FinishUpdate();
            ZaldaTix.DisplayError("The motor profile was NOT successfully updated!\n" +
                                      "No response was received from DorvaNia.");
            Close();
        }
    }

}
