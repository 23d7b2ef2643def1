/*
 * Lets the user either rename an axis or change its axis type, depending on the MotorTask it was
 * given, and sends that change over the network. Clicking the change button checks the input,
 * registers MotorConfiguredReceived as the network's configured-note handler, sends the configure
 * request, starts a 20-second timer and disables the form. Both the reply path and the timeout
 * path end in FinishUpdate, which re-enables the form, stops the timer and clears the handler.
 * Only a zero status code copies the new value onto the local Axis.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using daldaDex.Shared;

namespace daldaDex
{
    public partial class MotorChangeName : XtraForm
    {
        /// <summary>
        /// Selects which of the two edits the form performs; the parameterless constructor fixes it
        /// to ChangeLabel.
        /// </summary>
        private readonly MotorTask task;
        /// <summary>
        /// Holds either "Name" or "Type". It is set in OnLoad and reused in the window title, the
        /// label, the button and the result messages.
        /// </summary>
        private string taskName;
        /// <summary>
        /// A new timer is created on each click. Its 20000 ms interval is the reply timeout, so its
        /// first tick means no answer arrived.
        /// </summary>
        private Timer progressTimer;
        private readonly Axis axis;

        public MotorChangeName()
        {
            this.InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
            this.task = MotorTask.ChangeLabel;
        }

        public MotorChangeName(Axis axis, MotorTask task)
        {
            this.InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
            this.task = task;
            this.axis = axis;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.taskName = this.task == MotorTask.ChangeLabel ? "Name" : "Type";
            this.Text = string.Format("Change Axis {0}", this.taskName);
            this.labelControl.Text = string.Format("Axis {0}", this.taskName);
            // Only the editor that matches the task is shown, but both are still filled below.
            this.teAxisName.Visible = this.task == MotorTask.ChangeLabel;
            this.cbAxisType.Visible = this.task == MotorTask.ChangeAxisType;

            this.teAxisName.Text = this.axis.MotorName;
            foreach (var axisType in Motor.AxisTypes)
            {
                this.cbAxisType.Properties.Items.Add(new ComboBoxItem(axisType));
            }

            // Treats the AxisType value as the item index, so the entries in Motor.AxisTypes must
            // be in the same order as the AxisType values.
            this.cbAxisType.SelectedIndex = (int)this.axis.AxisType;

            this.btnChange.Text = string.Format("Change {0}", this.taskName);
        }

        private void EnableMessageLabels()
        {
            this.lblMessage1.ForeColor = KCColors.GreenColor;
            this.lblMessage2.ForeColor = KCColors.GreenColor;
            // The 20 seconds shown here matches the 20000 ms timer interval set in
            // btnChangeAxisNameClick.
            this.lblMessage1.Text = string.Format("Please wait up to {0} seconds for confirmation...", 20);
            this.lblMessage1.Visible = true;
            this.lblMessage2.Text = "";
            this.lblMessage2.Visible = true;
        }

        /// <summary>
        /// Cancels any edit whose new text contains an underscore, so typing or pasting one leaves
        /// the previous text in place.
        /// </summary>
        private void teAxisNameEditValueChanging(object sender, ChangingEventArgs e)
        {
// ReSharper disable PossibleNullReferenceException
            if (((string)e.NewValue).Contains("_"))
            {
                e.Cancel = true;
            }
// ReSharper restore PossibleNullReferenceException
        }

        private void btnChangeAxisNameClick(object sender, EventArgs e)
        {
            if (this.task == MotorTask.ChangeLabel && string.IsNullOrEmpty(this.teAxisName.Text))
            {
                ZaldaTix.DisplayError("The axis name cannot be blank!");
                return;
            }
            // Index 0 is refused as a type choice unless developer mode is on.
            if (this.task == MotorTask.ChangeAxisType && this.cbAxisType.SelectedIndex == 0 && !DeveloperHelper.DeveloperMode)
            {
                ZaldaTix.DisplayError("A valid axis type must be selected!");
                return;
            }
            // The handler is set before the request is sent so the reply is routed here;
            // FinishUpdate clears it again.
            Network.MotorConfiguredNoteHandler = MotorConfiguredReceived;
            // For a name change, the type argument is the AxisType whose value is 0.
            var axisType = (AxisType)(this.task == MotorTask.ChangeAxisType ? this.cbAxisType.SelectedIndex : 0);
            Network.SendConfigureMotor(this.task, this.axis.MotorAddr, this.axis.MotorAddr, this.axis.ProfileType, this.axis.ProfileVersionRequired, this.teAxisName.Text, axisType);
            this.progressTimer = new Timer { Interval = 20000 };
            this.progressTimer.Tick += this.progressTimerTick;
            this.progressTimer.Start();
            this.EnableMessageLabels();
            // Disabling the whole form blocks a second request until FinishUpdate runs.
            this.Enabled = false;
        }

        /// <summary>
        /// Shared end of both the reply and the timeout. Stopping the timer here keeps a later tick
        /// from reporting a timeout after a reply has already arrived.
        /// </summary>
        private void FinishUpdate()
        {
            this.Enabled = true;
            this.progressTimer.Stop();
            Network.MotorConfiguredNoteHandler = null;
        }

        private void DisplayError(string errorMsg)
        {
            this.lblMessage1.ForeColor = KCColors.RedColor;
            this.lblMessage2.ForeColor = KCColors.RedColor;
            this.lblMessage1.Text = string.Format("The Axis {0} was NOT successfully changed!", this.taskName);
            this.lblMessage2.Text = errorMsg;
        }

        private void progressTimerTick(object sender, EventArgs e)
        {
            this.FinishUpdate();
            this.DisplayError("No response was received from DorvaNia.");
        }

        /// <summary>
        /// A status of zero means success: the typed name, or the selected index cast to AxisType,
        /// is written to the axis. The success text keeps the green colour set by
        /// EnableMessageLabels. Any other code, for example 5, shows "Error: Unknown error code: 5"
        /// in red.
        /// </summary>
        private void MotorConfiguredReceived(byte statusCode)
        {
            this.FinishUpdate();
            if (statusCode == 0)
            {
                if (this.task == MotorTask.ChangeLabel)
                {
                    this.axis.MotorName = this.teAxisName.Text;
                }
                else
                {
                    this.axis.AxisType = (AxisType)this.cbAxisType.SelectedIndex;
                }
                this.lblMessage1.Text = string.Format("The Axis {0} was successfully changed!", this.taskName);
            }
            else
            {
                this.DisplayError(string.Format("Error: Unknown error code: {0}", statusCode));
            }
        }

        private void btnCloseClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnHelpClick(object sender, EventArgs e)
        {
            Help.ShowHelp(this, AppGlobal.HelpFile, HelpNavigator.Topic, "Menu_Options_02.htm#Menu_Options_02_17");
        }
    }
}
