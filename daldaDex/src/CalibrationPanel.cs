/*
 * Shows the live state of the four aux switch inputs and the selected axis's limit-switch
 * settings, and starts auto calibration or switch back-off from it. UpdateControls loads the
 * selected axis from the current move, rebinds the editors to it and then refreshes the switch
 * display and info text. Notifications drive these refreshes: a status change redraws only the
 * inputs and info text, while settings or axis changes rebuild everything. The Tag property is
 * shared state: while it is non-null, the combo handlers ignore selection changes caused by
 * rebinding.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using daldaDex.Shared;

namespace daldaDex
{
    public partial class CalibrationPanel : XtraUserControl
    {
        /// <summary>
        /// Set only by UpdateControls; UpdateAuxInputStatus, UpdateInfoText and the handlers
        /// dereference it, so UpdateControls must run first.
        /// </summary>
        private Axis selectedAxis;
        /// <summary>
        /// Read afresh on every access, so it always follows the current move.
        /// </summary>
        private AxisList axisList { get { return MoveManager.CurrentMove.AxisList; } }

        public CalibrationPanel()
        {
            InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);

            NotificationCenterManager.Instance.AddObserver(notification =>
            {
                UpdateAuxInputStatus();
                UpdateInfoText();
            }, "AuxInputStatusChanged");

            NotificationCenterManager.Instance.AddObserver(notification =>
            {
                UpdateControls();
            }, "SettingsChanged");

            NotificationCenterManager.Instance.AddObserver(notification =>
            {
                UpdateControls();
            }, "UpdateCurrentAxis");

            // The input list starts with every input; UpdateControls narrows it in developer mode.
            // In the polarity loop, C# evaluates arguments left to right, so value and image index
            // both get i before i++ increments it: the first name gets polarity 0 and image 0.
            AddLimitSwitchInputsToCombo(true);
            int i = 0;
            foreach (var polarity in Axis.LimitSwitchPolarities)
                cbPolarity.Properties.Items.Add(polarity, (LimitSwitchPolarity)(i), i++);
        }

        /// <summary>
        /// A row is hidden when no axis uses its input, and its check state and caption change only
        /// when some axis does. ix indexes Axis.LimitSwitchInputs for the caption. Master inputs
        /// are always enabled; slave inputs are enabled only when Brain reports an aux slave.
        /// </summary>
        private void DisplayAuxInput(int ix, LayoutControlItem lci, LimitSwitchInput input, bool status)
        {
            if (!(lci.Control is CheckEdit))
                return;

            CheckEdit checkEdit = (CheckEdit)lci.Control;
            Axis axis = axisList.AxisUsingLimitSwitchInput(input);
            lci.Visibility = (axis != null) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                                              DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            if (axis != null)
            {
                checkEdit.Checked = status;
                checkEdit.Text = string.Format("{0} ({1})", axis.AxisName, Axis.LimitSwitchInputs[ix]);
            }

            checkEdit.Enabled = (input == LimitSwitchInput.MasterTip ||
                                 input == LimitSwitchInput.MasterRing ||
                                 Brain.AuxSlavePresent);
        }

        /// <summary>
        /// With addAll false, an input is listed only if it is free or already held by the selected
        /// axis, so inputs owned by other axes are left out. The caption index equals the enum
        /// value, so Axis.LimitSwitchInputs must be ordered like LimitSwitchInput.
        /// </summary>
        private void AddLimitSwitchInputToCombo(LimitSwitchInput input, bool addAll)
        {
            var axis = axisList.AxisUsingLimitSwitchInput(input);
            if (addAll || axis == null || axis == selectedAxis)
            {
                int i = (int)input;
                cbInput.Properties.Items.Add(string.Format("{0}", Axis.LimitSwitchInputs[i]),
                                             (LimitSwitchInput)i, i);
            }
        }

        private void AddLimitSwitchInputsToCombo(bool addAll)
        {
            cbInput.Properties.Items.Clear();
            // None is always listed first, whatever addAll is.
            cbInput.Properties.Items.Add(Axis.LimitSwitchInputs[0], LimitSwitchInput.None, 0);
            AddLimitSwitchInputToCombo(LimitSwitchInput.MasterTip, addAll);
            AddLimitSwitchInputToCombo(LimitSwitchInput.MasterRing, addAll);
            AddLimitSwitchInputToCombo(LimitSwitchInput.SlaveTip, addAll);
            AddLimitSwitchInputToCombo(LimitSwitchInput.SlaveRing, addAll);
        }

        public void UpdateAuxInputStatus()
        {
            DisplayAuxInput(1, lciMasterTip, LimitSwitchInput.MasterTip, Brain.AuxMasterTip);
            DisplayAuxInput(2, lciMasterRing, LimitSwitchInput.MasterRing, Brain.AuxMasterRing);
            DisplayAuxInput(3, lciSlaveTip, LimitSwitchInput.SlaveTip, Brain.AuxSlaveTip);
            DisplayAuxInput(4, lciSlaveRing, LimitSwitchInput.SlaveRing, Brain.AuxSlaveRing);
            ceSwitchIsTriggered.Checked = selectedAxis.SwitchIsTriggered;
            btnBackOffSwitch.Enabled = selectedAxis.BackOffSwitchNeeded;
        }

        /// <summary>
        /// Tag = 1 makes the SelectedIndexChanged handlers return while the bindings are rebuilt.
        /// Each binding is cleared before it is added again, because WinForms rejects a second
        /// binding on the same property.
        /// </summary>
        public void UpdateControls()
        {
            selectedAxis = MoveManager.CurrentMove.AxisList.SelectedAxis;
            Tag = 1;

            lcgSelectedAxis.Text = string.Format("Selected Axis ({0})", selectedAxis.AxisName);

            seCalibrationLength.DataBindings.Clear();
            seCalibrationLength.DataBindings.Add("EditValue", selectedAxis, "LimitSwitchLength");
            seBackOffset.DataBindings.Clear();
            seBackOffset.DataBindings.Add("EditValue", selectedAxis, "LimitSwitchBackOffset");
            if (DeveloperHelper.DeveloperMode)
                AddLimitSwitchInputsToCombo(false);
            cbInput.DataBindings.Clear();
            cbInput.DataBindings.Add("EditValue",selectedAxis, "LimitSwitchInput");
            cbPolarity.DataBindings.Clear();
            cbPolarity.DataBindings.Add("EditValue",selectedAxis, "LimitSwitchPolarity");

            // Tag is cleared before the status refresh, so user changes made after this point
            // reach the axis again.
            Tag = null;
            UpdateAuxInputStatus();
            UpdateInfoText();

            cbInput.Enabled = DeveloperHelper.DeveloperMode;
            cbPolarity.Enabled = DeveloperHelper.DeveloperMode;
            // Each calibrate button is enabled only when that axis, or at least one axis, needs
            // calibration.
            btnCalibrateOne.Enabled = selectedAxis.AutoCalibrationNeeded;
            btnCalibrateAll.Enabled = axisList.AutoCalibrationNeededOnAny;
        }

        private void UpdateInfoText()
        {
            string notReadyReason = null;
            // When CanAutoCalibrate returns false, the reason it fills in through ref is shown in
            // red.
            if (selectedAxis.CanAutoCalibrate(ref notReadyReason))
            {
                lblInfoText.ForeColor = KCColors.GreenColor;
                lblInfoText.Text = "This axis is ready to be auto calibrated!";
            }
            else
            {
                lblInfoText.ForeColor = KCColors.RedColor;
                lblInfoText.Text = notReadyReason;
            }
        }

        private void btnCalibrateOneClick(object sender, EventArgs e)
        {
            Settings.WriteSettings(); // We write settings in case we just added new slave axes since the last write
            Brain.StartAutoCalibration(selectedAxis);
        }

        private void btnCalibrateAllClick(object sender, EventArgs e)
        {
            Settings.WriteSettings(); // We write settings in case we just added new slave axes since the last write
            Brain.StartAutoCalibration(null);
        }

        private void cbInputSelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler exits while UpdateControls is rebinding. Otherwise it writes the chosen
            // input to the axis and redraws the status at once.
            if (Tag != null)
                return;
            selectedAxis.LimitSwitchInput = (LimitSwitchInput)((ImageComboBoxEdit)sender).EditValue;
            UpdateAuxInputStatus();
            UpdateInfoText();
        }

        private void cbPolaritySelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tag != null)
                return;
            selectedAxis.LimitSwitchPolarity = (LimitSwitchPolarity)((ImageComboBoxEdit)sender).EditValue;
            UpdateAuxInputStatus();
            UpdateInfoText();
        }

        private void btnDefaultsClick(object sender, EventArgs e)
        {
            selectedAxis.SetLimitSwitchConfigToDefaults();
            // UpdateControls rebinds the editors so they show the reset values.
            UpdateControls();
        }

        private void btnSetAllDefaultsClick(object sender, EventArgs e)
        {
            foreach (var axis in axisList.List)
                axis.SetLimitSwitchConfigToDefaults();
            UpdateControls();
        }

        private void btnBackOffSwitchClick(object sender, EventArgs e)
        {
            // The button is enabled only while BackOffSwitchNeeded is true, as set in
            // UpdateAuxInputStatus.
            selectedAxis.BackOffSwitchIfNeeded();
        }
    }
}
