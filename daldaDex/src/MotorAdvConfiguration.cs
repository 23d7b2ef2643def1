/*
 * Lets the user reorder, remove and reset the axes of the current move and, when a DorvaNia is
 * present, change a motor's address or push a motor profile over the network. Rows in the list box
 * match axisList.List by index, and every reorder or removal applies the same change to motorList
 * so both lists stay aligned row for row. An address or profile change registers
 * MotorConfiguredReceived as the network reply handler, sends the request, starts a timeout timer
 * and disables the form. Either the reply or the timer then calls FinishUpdate, which stops the
 * timer, re-enables the form and clears the handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using daldaDex.Resources;
using daldaDex.Shared;


#region Code Style Rules
#pragma warning disable 1591 // suppress "missing xml comment" warning
#endregion

namespace daldaDex
{
    public partial class MotorAdvConfiguration : XtraForm
    {
        /// <summary>
        /// A new timer is created for each request: 10 seconds for an address change, 135 seconds
        /// for a profile update.
        /// </summary>
        private Timer progressTimer;
        /// <summary>
        /// Records which request is pending, so the reply and timeout handlers pick the matching
        /// messages and updates.
        /// </summary>
        private MotorTask motorTask;
        /// <summary>
        /// Kept from the click until the reply, because a successful reply applies this address to
        /// the axis and motor.
        /// </summary>
        private byte newAddress;
        private Axis currentAxis;
        /// <summary>
        /// The version sent with a profile request; on success it is stored on the axis and the
        /// motor.
        /// </summary>
        private byte profileVersion;

        /// <summary>
        /// motorList and axisList are parallel lists; entry i of each belongs to list box row i.
        /// </summary>
        private MotorList motorList { get { return MotorList.Inst; } }
        private AxisList axisList { get { return MoveManager.CurrentMove.AxisList; } }
        private bool isDorvaNia { get { return Shared.LicenseManager.Manager.IsDorvaNia; } }

        public MotorAdvConfiguration()
        {
            InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);

            FillAxisListbox();
            // Selecting the first row raises the selection handler, which loads currentAxis; the
            // action buttons all act on currentAxis.
            listBoxControl.SelectedIndex = 0;

            // The old-profile button appears only in developer mode.
            lciUpdateOldProfile.Visibility = DeveloperHelper.DeveloperMode ?
                DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // The address and profile group appears only when a DorvaNia is present.
            lcgRight.Visibility = DevExpressHelper.LayoutVisible(isDorvaNia);

            lblMessage1.Text = "";
            lblMessage2.Text = "";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!isDorvaNia)
            {
                // Without a DorvaNia the right-hand group is hidden, so the window is shrunk by
                // its width. The slack beside Close and Help is split in half, which keeps the two
                // buttons centred.
                ClientSize = new Size (ClientSize.Width - lcgRight.Width + 20, ClientSize.Height);

                // For example, a client width of 336 leaves 336 - 240 = 96 pixels beside the two
                // 120-wide buttons, so each spacer gets 48; an odd remainder gives the extra pixel
                // to the Help side.
                int width = ClientSize.Width - (lciClose.Width + lciHelp.Width);
                esiClose.Width = width / 2;
                esiHelpSpace.Width = width - esiClose.Width;
            }
        }

        private void FillAxisListbox()
        {
            listBoxControl.Items.Clear();
            foreach (Axis axis in axisList.List)
            {
                // Builds rows such as "3: <None> (Offline)"; rows are added in list order, so row
                // index equals list index.
                string name = string.IsNullOrEmpty(axis.AxisName) ? "<None>" : axis.AxisName;
                string s = string.Format("{0}: {1}", axis.MotorAddr, name);
                if (!axis.Online)
                    s += " (Offline)";

                listBoxControl.Items.Add(s);
            }
        }

        private void listBoxControlSelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxControl.SelectedIndex == -1) return;
            // Selection changes are ignored while the form's Tag holds any value.
            if (Tag != null) return;

            currentAxis = axisList.AxisAtIndex(listBoxControl.SelectedIndex);

            teOldAddress.Text = currentAxis.MotorAddr.ToString();
            seNewAddress.EditValue = currentAxis.MotorAddr;
            // The enum value is used as the combo row, so the enum order must match the items
            // Slider, F.I.Z.
            ceProfileType.SelectedIndex = (int)currentAxis.ProfileType;

            // Address, profile and default actions need both the global connection and this axis
            // online; removal is allowed only for an offline axis.
            bool online = Brain.Online && currentAxis.Online;
            lciNewAddress.Enabled = online;
            btnChangeAddress.Enabled = online;
            lciProfileType.Enabled = online;
            btnUpdateProfile.Enabled = online;
            btnDefault.Enabled = online;
            btnRemove.Enabled = !currentAxis.Online;
        }

        private void teMotorLabelEditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (((string)e.NewValue).Contains("_"))
                e.Cancel = true;
        }

        private void EnableMessageLabels()
        {
            lblMessage1.ForeColor = KCColors.GreenColor;
            lblMessage2.ForeColor = KCColors.GreenColor;
            // With the 10000 ms address timer this reads 10 seconds; the profile path overwrites
            // the text afterwards.
            lblMessage1.Text = string.Format("Please wait up to {0} seconds for confirmation...", progressTimer.Interval / 1000);
            lblMessage1.Visible = true;
            lblMessage2.Text = "";
            lblMessage2.Visible = true;
        }

        private void btnChangeAddressClick(object sender, EventArgs e)
        {
            // The spin editor limits the value to 1-10, so the conversion stays in byte range.
            newAddress = Convert.ToByte(seNewAddress.Text);
            if (newAddress == currentAxis.MotorAddr)
            {
                ZaldaTix.DisplayError("The new address must be different than the old address!");
                return;
            }

            // An address held by an offline axis is accepted; the reply handler then merges the
            // two entries.
            Axis axis = axisList.AxisWithMotorAddress(newAddress);
            if (axis != null && axis.Online)
            {
                ZaldaTix.DisplayError("The new address has already been assigned to another motor!");
                return;
            }

            motorTask = MotorTask.ChangeAddress;
            // The reply handler is set before the request is sent.
            Network.MotorConfiguredNoteHandler = MotorConfiguredReceived;
            Network.SendConfigureMotor(motorTask, currentAxis.MotorAddr, newAddress, currentAxis.ProfileType, currentAxis.ProfileVersionRequired, currentAxis.MotorName, AxisType.Unknown);

            progressTimer = new Timer() { Interval = 10000 };
            progressTimer.Tick += progressTimerTick;
            progressTimer.Start();
            EnableMessageLabels();
            // The disabled form blocks further clicks until FinishUpdate re-enables it.
            Enabled = false;
        }

        private void ChangeMotorProfile()
        {
            motorTask = MotorTask.ChangeProfile;
            Network.MotorConfiguredNoteHandler = MotorConfiguredReceived;

            MotorProfileType profileType = (MotorProfileType)ceProfileType.SelectedIndex;
            Network.SendConfigureMotor(motorTask, currentAxis.MotorAddr, currentAxis.MotorAddr, profileType, profileVersion, currentAxis.MotorName, AxisType.Unknown);

            // Keep-alive expiry is ignored during the long profile update; FinishUpdate turns it
            // back on.
            Network.IgnoreKeepAliveExpired = true;

            // 135000 ms is 135 seconds, a margin over the two minutes shown to the user.
            progressTimer = new Timer() { Interval = 135000 };
            progressTimer.Tick += progressTimerTick;
            progressTimer.Start();
            EnableMessageLabels();
            lblMessage1.Text = "Please wait up to two minutes for confirmation...";
            Enabled = false;
        }

        private void btnChangeProfileClick(object sender, EventArgs e)
        {
            profileVersion = currentAxis.ProfileVersionRequired;
            ChangeMotorProfile();
        }

        private void btnChangeOldProfileClick(object sender, EventArgs e)
        {
            // Sends one version below the required one, for example 4 when 5 is required.
            profileVersion = (byte)(currentAxis.ProfileVersionRequired - 1);
            ChangeMotorProfile();
        }

        private void FinishUpdate()
        {
            // Shared by the reply and timeout paths, so whichever comes first ends the pending
            // request.
            progressTimer.Stop();
            Enabled = true;
            Network.MotorConfiguredNoteHandler = null;
            Network.IgnoreKeepAliveExpired = false;
        }

        void MotorConfiguredReceived(byte statusCode)
        {
            FinishUpdate();

            // Status 0 means success; any other value is an error code.
            if (statusCode == 0)    //Success
            {
                int index = listBoxControl.SelectedIndex;
                // Relies on motorList being parallel to the list box rows.
                Motor motor = motorList.List[index];
                
                if (motorTask == MotorTask.ChangeAddress)
                {
                    Axis axis = axisList.AxisWithMotorAddress(newAddress);
                    if (axis != null && !axis.Online)
                    {
                        // Example: selected row 1, offline axis with the new address at 3.
                        // currentAxis is written to 3, row 1 is removed, so it lands at 2 and
                        // index becomes 2; had the offline axis been at 0, index would become 0.
                        int i = axisList.List.IndexOf(axis);
                        axisList.List[i] = currentAxis;
                        axisList.List.RemoveAt(index);
                        motorList.List[i] = motor;
                        motorList.List.RemoveAt(index);
                        index = i > index ? i - 1 : i;
                    }

                    currentAxis.MotorAddr = newAddress;
                    motor.MotorAddr = newAddress;

                    lblMessage1.Text = "The motor address was successfully changed!";
                }
                else if (motorTask == MotorTask.ChangeProfile)
                {
                    currentAxis.ProfileType = (MotorProfileType)ceProfileType.SelectedIndex;
                    currentAxis.ProfileVersion = profileVersion;

                    motor.ProfileVersion = profileVersion;
                    currentAxis.ResetAxis(false, true);
                    
                    lblMessage1.Text = "The motor profile was successfully updated!";
                }

                FillAxisListbox();
                // Reselects the row now holding the changed axis.
                listBoxControl.SelectedIndex = index;
            }
            else
            {
                lblMessage1.ForeColor = KCColors.RedColor;
                lblMessage2.ForeColor = KCColors.RedColor;

                // A generic message, replaced below for the known cases.
                lblMessage2.Text = string.Format("Error: Unknown error code: {0}", statusCode);

                if (motorTask == MotorTask.ChangeAddress)
                {
                    lblMessage1.Text = "The motor address was NOT successfully changed!";
                    // For address changes every nonzero code gives this same message.
                    lblMessage2.Text = "Error: Bad checksum or cannot write to EEPROM.";
                }
                else if (motorTask == MotorTask.ChangeProfile)
                {
                    lblMessage1.Text = "The motor profile was NOT sucessfully updated!";

                    // Codes 1 to 3 have specific texts; other codes keep the generic message.
                    if (statusCode == 1)
                        lblMessage2.Text = "Error: Motor profile path not found.";
                    else if (statusCode == 2)
                        lblMessage2.Text = "Error: Motor profile not found.";
                    else if (statusCode == 3)
                        lblMessage2.Text = daldaDex.Resources.Strings.kConnectOneMotor;
                }
            }
        }

        void progressTimerTick(object sender, EventArgs e)
        {
            FinishUpdate();
            if (motorTask == MotorTask.ChangeAddress)
                lblMessage1.Text = "The motor address was NOT successfully changed!";
            else if (motorTask == MotorTask.ChangeProfile)
                lblMessage1.Text = "The motor profile was NOT sucessfully updated!";

            // Reached only if no reply arrived before the timer fired.
            lblMessage2.Text = "No response was received from DorvaNia.";
        }

        private void btnMoveUpClick(object sender, EventArgs e)
        {
            int index = listBoxControl.SelectedIndex;
            // The top row, or no selection, cannot move up.
            if (index <= 0) return;

            Axis axisRef = axisList.List[index];
            axisList.List[index] = axisList.List[index - 1];
            axisList.List[index - 1] = axisRef;

            Motor motorRef = motorList.List[index];
            motorList.List[index] = motorList.List[index - 1];
            motorList.List[index - 1] = motorRef;

            FillAxisListbox();
            listBoxControl.SelectedIndex = index - 1;
        }

        private void btnMoveDownClick(object sender, EventArgs e)
        {
            int index = listBoxControl.SelectedIndex;
            // The last row cannot move down; on an empty list -1 also satisfies this test.
            if (index >= axisList.Count - 1) return;

            Axis axisRef = axisList.List[index];
            axisList.List[index] = axisList.List[index + 1];
            axisList.List[index + 1] = axisRef;

            Motor motorRef = motorList.List[index];
            motorList.List[index] = motorList.List[index + 1];
            motorList.List[index + 1] = motorRef;

            FillAxisListbox();
            listBoxControl.SelectedIndex = index + 1;
        }

        private void btnRemoveClick(object sender, EventArgs e)
        {
            int index = listBoxControl.SelectedIndex;
            // The same index is removed from both lists to keep them aligned.
            axisList.List.RemoveAt(index);
            motorList.List.RemoveAt(index);

            FillAxisListbox();
            listBoxControl.SelectedIndex = 0;
        }

        private void btnDefaultClick(object sender, EventArgs e)
        {
            currentAxis.SetAxisAndMotorToDefault();

            FillAxisListbox();
            // Calls the selection handler directly to refresh the editors and button states.
            listBoxControlSelectedIndexChanged(null, null);
        }

        private void btnAllDefaultClick(object sender, EventArgs e)
        {
            axisList.SetAllToDefault();

            FillAxisListbox();
            listBoxControlSelectedIndexChanged(null, null);
        }

        private void btnCloseClick(object sender, EventArgs e)
        {
            // Settings are written before the form closes through this button.
            Settings.WriteSettings();
            Close();
        }

        private void btnHelpClick(object sender, EventArgs e)
        {
            Help.ShowHelp(this, AppGlobal.HelpFile, HelpNavigator.Topic, "menu_options_03.htm#menu_options_03_11");
        }
    }

    #pragma warning restore 1591
}
