/*
 * Shows the selected axis of the current move in one DevExpress property grid and sends user edits
 * and commands back to that axis or to the network. When an "UpdateCurrentAxis" notification
 * arrives, the panel reads the selected axis again, rebinds the grid and calls UpdateControls.
 * UpdateControls sets which categories are visible from the DorvaNia flag and the axis's iPOS
 * support, then refreshes the two aux input status rows. Combo-box edits write bytes to the axis,
 * and the shared Send button dispatches on the focused row. The aux status rows are colored only
 * while Network.Online is true.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Events;
using daldaDex.Shared;

namespace daldaDex
{
    public class SelectedAxisPanel : XtraUserControl
    {
        /// <summary>
        /// Holds the axis shown in the grid and is read by every handler below. It is null when
        /// nothing is selected, and UpdateControls returns early in that case.
        /// </summary>
        private Axis selectedAxis;

        ///<summary>
        /// The main list of axes of the current move
        ///</summary>
        private AxisList axisList { get { return MoveManager.CurrentMove.AxisList; } }

        /// <summary>
        /// Construct the UI and perform initialization of data not directly bound.
        /// </summary>
        public SelectedAxisPanel()
        {
            InitializeComponent();

            DevExpressHelper.UpdateStyleSettings(this);

            // This observer and the one registered at 45 use the same notification name, so each
            // notification rereads the selected axis and rebinds the grid through both of them.
            NotificationCenterManager.Instance.AddObserver(notification =>
            {
                selectedAxis = MoveManager.CurrentMove.AxisList.SelectedAxis;
                
                // Clearing the grid first makes the next assignment count as a change even when
                // the same axis object is selected again, so the grid reads every row afresh.
                gcSelectedAxis.SelectedObject = null;
                gcSelectedAxis.SelectedObject = selectedAxis;

                UpdateControls();
            }, "UpdateCurrentAxis");

            NotificationCenterManager.Instance.AddObserver(notification =>
            {
                // Reloads the bound values for the axis already shown without replacing it, then
                // reapplies visibility in case the DorvaNia setting changed.
                gcSelectedAxis.ResetBindings();
                UpdateControls();

            }, "SettingsChanged");

            // Goes through the SelectedAxis setter, which does the same clear, rebind and
            // UpdateControls steps as the lambda above.
            NotificationCenterManager.Instance.AddObserver(notification => {
                SelectedAxis = axisList.SelectedAxis;
            }, "UpdateCurrentAxis");


            //disable DorvaNia options for OEM
            bool isDorvaNia = LicenseManager.Manager.IsDorvaNia;

            // These licence-based settings are temporary: the SelectedAxis assignment below runs
            // UpdateControls, which sets the same categories again from Brain.IsDorvaNia and the
            // selected axis.
            catEncLossProtection.Visible = isDorvaNia;
            catIPosAuxStatus.Visible = isDorvaNia;
            catIPosControl.Visible = isDorvaNia;
            catManufacturing.Visible = isDorvaNia;

            // This runs last, after InitializeComponent has created every row this call touches.
            SelectedAxis = MoveManager.CurrentMove.AxisList.SelectedAxis;
        }

        /// <summary>
        /// The property is write-only. Its setter keeps the field, the grid and the category
        /// visibility in step, in that order.
        /// </summary>
        private Axis SelectedAxis
        {
            set
            {
                selectedAxis = value;

                gcSelectedAxis.SelectedObject = null;
                gcSelectedAxis.SelectedObject = value;

                UpdateControls();
            }
        }

        /// <summary>
        /// The rows for every drive type are set before the null check, so they still follow the
        /// DorvaNia flag when no axis is selected. The iPOS categories need both a static support
        /// flag and an iPOS axis. For example, if IPosControlSupported is true and IsIPos is false,
        /// both iPOS categories are hidden.
        /// </summary>
        public void UpdateControls()
        {
            var dorvaNia = Brain.IsDorvaNia;

            // valid for all axes:
            grDriverType.Visible = dorvaNia;
            // The same caption slot is relabelled by drive type, so the row reads as a profile on
            // DorvaNia and as a motor type otherwise; the bound field stays ProfileType either
            // way.
            grProfileType.Properties.Caption = dorvaNia ? "Profile Type" : "Motor Type";
            grProfileVersion.Visible = dorvaNia;
            //OEM: Hide Manufacturing and Auto-Calibration categories
            catManufacturing.Visible = dorvaNia;
            catAutoCalibration.Visible = dorvaNia;
            // no axes selected? don't update any further
            if (selectedAxis == null)
                return;


            // valid only for iPOS axes:
            catIPosAuxStatus.Visible = Axis.IPosControlSupported && selectedAxis.IsIPos;
            catIPosControl.Visible = Axis.IPosControlSupported && selectedAxis.IsIPos;
            // Encoder loss protection checks its own support flag, so it can be shown or hidden
            // independently of the other two iPOS categories.
            catEncLossProtection.Visible = Axis.EncLossProtectionSupported && selectedAxis.IsIPos;

            // This runs only when an axis is selected, because it reads status strings from
            // selectedAxis.
            UpdateAuxInputStatus();
        }

        /// <summary>
        /// Input is 1 or 2 and is passed to IPosAuxInputStatusEnabled. An enabled input is green
        /// and any other is blue. Because UseForeColor follows Network.Online, the color has no
        /// effect while offline.
        /// </summary>
        private void UpdateAppearance(DevExpress.Utils.AppearanceObject appearance, byte input)
        {
            appearance.ForeColor = selectedAxis.IPosAuxInputStatusEnabled(input) ? KCColors.GreenColor : KCColors.BlueColor;
            appearance.Options.UseForeColor = Network.Online;
        }

        private void UpdateAuxInputStatus()
        {
            // Writes the status strings into the rows directly rather than waiting for the grid to
            // read the bound fields again.
            grIPosAuxInputStatus1.Properties.Value = selectedAxis.IPosAuxInputStatus1Str;
            grIPosAuxInputStatus2.Properties.Value = selectedAxis.IPosAuxInputStatus2Str;

            UpdateAppearance(ribeIPosAuxInputStatus1.Appearance, 1);
            UpdateAppearance(ribeIPosAuxInputStatus2.Appearance, 2);
        }

        /// <summary>
        /// Colors cells by their text: only an exact, case-sensitive "Enabled" turns green, and any
        /// other text, including an empty one, turns blue. The color applies only while online.
        /// </summary>
        private void gcSelectedAxisCustomDrawRowValueCell(object sender, CustomDrawRowValueCellEventArgs e)
        {
            if (e.Properties.Row == grIPosAuxInputStatus1 || e.Properties.Row == grIPosAuxInputStatus2)
            {
                e.Appearance.ForeColor = e.CellText.Equals("Enabled") ? KCColors.GreenColor : KCColors.BlueColor;
                e.Appearance.Options.UseForeColor = Network.Online;
            }
        }

        private void ricbIPosAuxStateSelectedValueChanged(object sender, EventArgs e)
        {
            // The combo items carry byte values 0 for Output and 1 for Input. The byte is stored
            // first, so the axis already has its new state when the list call below receives it.
            selectedAxis.IPosAuxStateByte = Convert.ToByte(gcSelectedAxis.EditingValue);
            axisList.EnsureSingleAuxInput(selectedAxis);
        }

        private void ricbIPosLedStateSelectedValueChanged(object sender, EventArgs e)
        {
            // The combo items carry byte values 0 for Disabled and 1 for Enabled.
            selectedAxis.IPosLedStateByte = System.Convert.ToByte(gcSelectedAxis.EditingValue);
        }

        /// <summary>
        /// Every command row uses the same button editor, so the focused row decides which command
        /// runs. A click on any other row does nothing.
        /// </summary>
        private void ribeDeveloperTaskButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (gcSelectedAxis.FocusedRow == grSendEnableAxis)
                Network.SendEnableAxis(selectedAxis.MotorAddr);
            else if (gcSelectedAxis.FocusedRow == grSendDisableAxis)
                Network.SendDisableAxis(selectedAxis.MotorAddr);
            else if (gcSelectedAxis.FocusedRow == grSendSoftReset)
            {
                // The axis is reset locally before the reset command is sent. The soft and hard
                // branches differ only in the ResetAxisKind they send.
                selectedAxis.ResetAxis(false, true);
                selectedAxis.SendResetAxis(ResetAxisKind.Soft);
            }
            else if (gcSelectedAxis.FocusedRow == grSendHardReset)
            {
                selectedAxis.ResetAxis(false, true);
                selectedAxis.SendResetAxis(ResetAxisKind.Hard);
            }
            else if (gcSelectedAxis.FocusedRow == grCheckMotorMotionStatus)
                Network.SendCheckMotorMotionStatus(selectedAxis.MotorAddr);
            else if (gcSelectedAxis.FocusedRow == grAutoCalibrateGet)
                selectedAxis.SendGetAutoCalibration();
            else if (gcSelectedAxis.FocusedRow == grAutoCalibrateSet)
                selectedAxis.SendSetAutoCalibration();
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this null check keeps Dispose from
            // throwing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls, including the grid.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.gcSelectedAxis = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.ricbIPosAuxState = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.ribeDeveloperTask = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.riceAuxTest = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.riceEncLossState = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ricbIPosLedState = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.ribeIPosAuxInputStatus1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ribeIPosAuxInputStatus2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.riIntEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.riFloatEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.riLimitSwitchInput = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.riLimitSwitchPolarity = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.riLimitSwitchVertSlider = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.riLimitSwitchLength = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.riseLimitSwitchBackOffset = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.catAxisInfo = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.grAxisName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.grMotorAddress = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.grAxisType = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.grProfileType = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.grDriverType = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.grProfileVersion = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.fgMaxMaxSetupSpeed = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.grMaxMaxMoveSpeed = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.grMaxMaxAccel = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.catIPosAuxStatus = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.grIPosAuxInputStatus1 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.grIPosAuxInputStatus2 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.catIPosControl = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.grIPosAuxState = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.grIPosLedState = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.grIPosAuxTest = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.catEncLossProtection = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.grEncLossProtectionEnabled = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.grCalLimitProtectionEnabled = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.grChkLimFunctionStarted = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.catManufacturing = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.grSendSoftReset = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.grSendHardReset = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.grSendEnableAxis = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.grSendDisableAxis = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.grCheckMotorMotionStatus = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.catAutoCalibration = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.grAutoCalibrateSpeed = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.grAutoCalibrateAccel = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.grAutoCalibrateMotorCurrent = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.grAutoCalibrateHomePosition = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.grAutoCalibrateGet = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            this.grAutoCalibrateSet = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
            ((System.ComponentModel.ISupportInitialize)(this.gcSelectedAxis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbIPosAuxState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribeDeveloperTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riceAuxTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riceEncLossState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbIPosLedState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribeIPosAuxInputStatus1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribeIPosAuxInputStatus2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riIntEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFloatEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLimitSwitchInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLimitSwitchPolarity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLimitSwitchVertSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLimitSwitchLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riseLimitSwitchBackOffset)).BeginInit();
            this.SuspendLayout();
            // 
            // gcSelectedAxis
            // 
            this.gcSelectedAxis.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcSelectedAxis.DefaultEditors.AddRange(new DevExpress.XtraVerticalGrid.Rows.DefaultEditor[] {
            new DevExpress.XtraVerticalGrid.Rows.DefaultEditor(null, null)});
            this.gcSelectedAxis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSelectedAxis.Location = new System.Drawing.Point(0, 0);
            this.gcSelectedAxis.Name = "gcSelectedAxis";
            this.gcSelectedAxis.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            this.gcSelectedAxis.RecordWidth = 85;
            this.gcSelectedAxis.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricbIPosAuxState,
            this.ribeDeveloperTask,
            this.riceAuxTest,
            this.riceEncLossState,
            this.ricbIPosLedState,
            this.ribeIPosAuxInputStatus1,
            this.ribeIPosAuxInputStatus2,
            this.repositoryItemButtonEdit1,
            this.riIntEdit,
            this.riFloatEdit,
            this.riLimitSwitchInput,
            this.riLimitSwitchPolarity,
            this.riLimitSwitchVertSlider,
            this.riLimitSwitchLength,
            this.riseLimitSwitchBackOffset});
            this.gcSelectedAxis.RowHeaderWidth = 115;
            this.gcSelectedAxis.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.catAxisInfo,
            this.catIPosAuxStatus,
            this.catIPosControl,
            this.catEncLossProtection,
            this.catManufacturing,
            this.catAutoCalibration});
            this.gcSelectedAxis.Size = new System.Drawing.Size(260, 479);
            this.gcSelectedAxis.TabIndex = 2;
            this.gcSelectedAxis.CustomDrawRowValueCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventHandler(this.gcSelectedAxisCustomDrawRowValueCell);
            // 
            // ricbIPosAuxState
            // 
            this.ricbIPosAuxState.AutoHeight = false;
            this.ricbIPosAuxState.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricbIPosAuxState.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Output", ((byte)(0)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Input", ((byte)(1)), -1)});
            this.ricbIPosAuxState.Name = "ricbIPosAuxState";
            this.ricbIPosAuxState.SelectedValueChanged += new System.EventHandler(this.ricbIPosAuxStateSelectedValueChanged);
            // 
            // ribeDeveloperTask
            // 
            this.ribeDeveloperTask.AutoHeight = false;
            this.ribeDeveloperTask.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Send", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.ribeDeveloperTask.Name = "ribeDeveloperTask";
            this.ribeDeveloperTask.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ribeDeveloperTask.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribeDeveloperTaskButtonClick);
            // 
            // riceAuxTest
            // 
            this.riceAuxTest.AutoHeight = false;
            this.riceAuxTest.Name = "riceAuxTest";
            // 
            // riceEncLossState
            // 
            this.riceEncLossState.AutoHeight = false;
            this.riceEncLossState.Name = "riceEncLossState";
            // 
            // ricbIPosLedState
            // 
            this.ricbIPosLedState.AutoHeight = false;
            this.ricbIPosLedState.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricbIPosLedState.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Disabled", ((byte)(0)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Enabled", ((byte)(1)), -1)});
            this.ricbIPosLedState.Name = "ricbIPosLedState";
            this.ricbIPosLedState.SelectedValueChanged += new System.EventHandler(this.ricbIPosLedStateSelectedValueChanged);
            // 
            // ribeIPosAuxInputStatus1
            // 
            this.ribeIPosAuxInputStatus1.AutoHeight = false;
            this.ribeIPosAuxInputStatus1.Name = "ribeIPosAuxInputStatus1";
            this.ribeIPosAuxInputStatus1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // ribeIPosAuxInputStatus2
            // 
            this.ribeIPosAuxInputStatus2.AutoHeight = false;
            this.ribeIPosAuxInputStatus2.Name = "ribeIPosAuxInputStatus2";
            this.ribeIPosAuxInputStatus2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // riIntEdit
            // 
            this.riIntEdit.AutoHeight = false;
            this.riIntEdit.DisplayFormat.FormatString = "d";
            this.riIntEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.riIntEdit.EditFormat.FormatString = "d";
            this.riIntEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.riIntEdit.Mask.EditMask = "d";
            this.riIntEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.riIntEdit.Name = "riIntEdit";
            // 
            // riFloatEdit
            // 
            this.riFloatEdit.AutoHeight = false;
            this.riFloatEdit.DisplayFormat.FormatString = "#0.###";
            this.riFloatEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.riFloatEdit.EditFormat.FormatString = "#0.###";
            this.riFloatEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.riFloatEdit.Mask.EditMask = "#0.###";
            this.riFloatEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.riFloatEdit.Name = "riFloatEdit";
            // 
            // riLimitSwitchInput
            // 
            this.riLimitSwitchInput.AutoHeight = false;
            this.riLimitSwitchInput.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLimitSwitchInput.Name = "riLimitSwitchInput";
            // 
            // riLimitSwitchPolarity
            // 
            this.riLimitSwitchPolarity.AutoHeight = false;
            this.riLimitSwitchPolarity.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLimitSwitchPolarity.Name = "riLimitSwitchPolarity";
            // 
            // riLimitSwitchVertSlider
            // 
            this.riLimitSwitchVertSlider.AutoHeight = false;
            this.riLimitSwitchVertSlider.Name = "riLimitSwitchVertSlider";
            // 
            // riLimitSwitchLength
            // 
            this.riLimitSwitchLength.AutoHeight = false;
            this.riLimitSwitchLength.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLimitSwitchLength.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.riLimitSwitchLength.Mask.EditMask = "n1";
            this.riLimitSwitchLength.Name = "riLimitSwitchLength";
            // 
            // riseLimitSwitchBackOffset
            // 
            this.riseLimitSwitchBackOffset.AutoHeight = false;
            this.riseLimitSwitchBackOffset.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riseLimitSwitchBackOffset.Name = "riseLimitSwitchBackOffset";
            // 
            // catAxisInfo
            // 
            this.catAxisInfo.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.grAxisName,
            this.grMotorAddress,
            this.grAxisType,
            this.grProfileType,
            this.grDriverType,
            this.grProfileVersion,
            this.fgMaxMaxSetupSpeed,
            this.grMaxMaxMoveSpeed,
            this.grMaxMaxAccel});
            this.catAxisInfo.Name = "catAxisInfo";
            this.catAxisInfo.Properties.Caption = "Axis Info";
            // 
            // grAxisName
            // 
            this.grAxisName.Name = "grAxisName";
            this.grAxisName.Properties.Caption = "Name";
            this.grAxisName.Properties.FieldName = "AxisName";
            this.grAxisName.Properties.ReadOnly = true;
            // 
            // grMotorAddress
            // 
            this.grMotorAddress.Name = "grMotorAddress";
            this.grMotorAddress.Properties.Caption = "Address";
            this.grMotorAddress.Properties.FieldName = "MotorAddr";
            this.grMotorAddress.Properties.ReadOnly = true;
            // 
            // grAxisType
            // 
            this.grAxisType.Name = "grAxisType";
            this.grAxisType.Properties.Caption = "Axis Type";
            this.grAxisType.Properties.FieldName = "AxisType";
            this.grAxisType.Properties.ReadOnly = true;
            // 
            // grProfileType
            // 
            this.grProfileType.Name = "grProfileType";
            this.grProfileType.Properties.Caption = "Profile Type";
            this.grProfileType.Properties.FieldName = "ProfileType";
            this.grProfileType.Properties.ReadOnly = true;
            // 
            // grDriverType
            // 
            this.grDriverType.Name = "grDriverType";
            this.grDriverType.Properties.Caption = "Driver Type";
            this.grDriverType.Properties.FieldName = "DriverType";
            this.grDriverType.Properties.ReadOnly = true;
            // 
            // grProfileVersion
            // 
            this.grProfileVersion.Name = "grProfileVersion";
            this.grProfileVersion.Properties.Caption = "Profile Version";
            this.grProfileVersion.Properties.FieldName = "ProfileVersion";
            this.grProfileVersion.Properties.ReadOnly = true;
            // 
            // fgMaxMaxSetupSpeed
            // 
            this.fgMaxMaxSetupSpeed.Name = "fgMaxMaxSetupSpeed";
            this.fgMaxMaxSetupSpeed.Properties.Caption = "Max Max Setup Speed";
            this.fgMaxMaxSetupSpeed.Properties.FieldName = "MaxMaxSetupSpeed";
            // 
            // grMaxMaxMoveSpeed
            // 
            this.grMaxMaxMoveSpeed.Name = "grMaxMaxMoveSpeed";
            this.grMaxMaxMoveSpeed.Properties.Caption = "Max Max Move Speed";
            this.grMaxMaxMoveSpeed.Properties.FieldName = "MaxMaxMoveSpeed";
            // 
            // grMaxMaxAccel
            // 
            this.grMaxMaxAccel.Name = "grMaxMaxAccel";
            this.grMaxMaxAccel.Properties.Caption = "Max Max Acceleration";
            this.grMaxMaxAccel.Properties.FieldName = "MaxMaxAccel";
            // 
            // catIPosAuxStatus
            // 
            this.catIPosAuxStatus.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.grIPosAuxInputStatus1,
            this.grIPosAuxInputStatus2});
            this.catIPosAuxStatus.Name = "catIPosAuxStatus";
            this.catIPosAuxStatus.Properties.Caption = "iPOS Aux Input Status";
            // 
            // grIPosAuxInputStatus1
            // 
            this.grIPosAuxInputStatus1.Appearance.Options.UseForeColor = true;
            this.grIPosAuxInputStatus1.Name = "grIPosAuxInputStatus1";
            this.grIPosAuxInputStatus1.Properties.Caption = "Input 1";
            this.grIPosAuxInputStatus1.Properties.FieldName = "IPosAuxInputStatus1Str";
            this.grIPosAuxInputStatus1.Properties.RowEdit = this.ribeIPosAuxInputStatus1;
            // 
            // grIPosAuxInputStatus2
            // 
            this.grIPosAuxInputStatus2.Appearance.Options.UseForeColor = true;
            this.grIPosAuxInputStatus2.Name = "grIPosAuxInputStatus2";
            this.grIPosAuxInputStatus2.Properties.Caption = "Input 2";
            this.grIPosAuxInputStatus2.Properties.FieldName = "IPosAuxInputStatus2Str";
            this.grIPosAuxInputStatus2.Properties.RowEdit = this.ribeIPosAuxInputStatus2;
            // 
            // catIPosControl
            // 
            this.catIPosControl.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.grIPosAuxState,
            this.grIPosLedState,
            this.grIPosAuxTest});
            this.catIPosControl.Name = "catIPosControl";
            this.catIPosControl.Properties.Caption = "iPOS Control";
            // 
            // grIPosAuxState
            // 
            this.grIPosAuxState.Name = "grIPosAuxState";
            this.grIPosAuxState.Properties.Caption = "Aux Output";
            this.grIPosAuxState.Properties.FieldName = "IPosAuxStateByte";
            this.grIPosAuxState.Properties.RowEdit = this.ricbIPosAuxState;
            // 
            // grIPosLedState
            // 
            this.grIPosLedState.IsChildRowsLoaded = true;
            this.grIPosLedState.Name = "grIPosLedState";
            this.grIPosLedState.Properties.Caption = "LED State";
            this.grIPosLedState.Properties.FieldName = "IPosLedStateByte";
            this.grIPosLedState.Properties.RowEdit = this.ricbIPosLedState;
            // 
            // grIPosAuxTest
            // 
            this.grIPosAuxTest.IsChildRowsLoaded = true;
            this.grIPosAuxTest.Name = "grIPosAuxTest";
            this.grIPosAuxTest.Properties.Caption = "Run Aux Input Test";
            this.grIPosAuxTest.Properties.FieldName = "AuxTestRunning";
            this.grIPosAuxTest.Properties.RowEdit = this.riceAuxTest;
            // 
            // catEncLossProtection
            // 
            this.catEncLossProtection.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.grEncLossProtectionEnabled,
            this.grCalLimitProtectionEnabled,
            this.grChkLimFunctionStarted});
            this.catEncLossProtection.Name = "catEncLossProtection";
            this.catEncLossProtection.Properties.Caption = "Encoder Loss Protection";
            // 
            // grEncLossProtectionEnabled
            // 
            this.grEncLossProtectionEnabled.Name = "grEncLossProtectionEnabled";
            this.grEncLossProtectionEnabled.Properties.Caption = "Enabled";
            this.grEncLossProtectionEnabled.Properties.FieldName = "EncLossProtectionEnabled";
            this.grEncLossProtectionEnabled.Properties.RowEdit = this.riceEncLossState;
            this.grEncLossProtectionEnabled.Tag = ((byte)(0));
            // 
            // grCalLimitProtectionEnabled
            // 
            this.grCalLimitProtectionEnabled.Name = "grCalLimitProtectionEnabled";
            this.grCalLimitProtectionEnabled.Properties.Caption = "Calibration Limit Check";
            this.grCalLimitProtectionEnabled.Properties.FieldName = "CalLimitProtectionEnabled";
            this.grCalLimitProtectionEnabled.Properties.RowEdit = this.riceEncLossState;
            // 
            // grChkLimFunctionStarted
            // 
            this.grChkLimFunctionStarted.Name = "grChkLimFunctionStarted";
            this.grChkLimFunctionStarted.Properties.Caption = "Error Threshold Check";
            this.grChkLimFunctionStarted.Properties.FieldName = "ChkLimFunctionStarted";
            this.grChkLimFunctionStarted.Properties.RowEdit = this.riceEncLossState;
            // 
            // catManufacturing
            // 
            this.catManufacturing.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.grSendSoftReset,
            this.grSendHardReset,
            this.grSendEnableAxis,
            this.grSendDisableAxis,
            this.grCheckMotorMotionStatus});
            this.catManufacturing.Name = "catManufacturing";
            this.catManufacturing.Properties.Caption = "DorvaNia Manufacturing";
            // 
            // grSendSoftReset
            // 
            this.grSendSoftReset.Name = "grSendSoftReset";
            this.grSendSoftReset.Properties.Caption = "Soft Reset";
            this.grSendSoftReset.Properties.FieldName = "SendSoftReset";
            this.grSendSoftReset.Properties.RowEdit = this.ribeDeveloperTask;
            // 
            // grSendHardReset
            // 
            this.grSendHardReset.Height = 20;
            this.grSendHardReset.Name = "grSendHardReset";
            this.grSendHardReset.Properties.Caption = "Hard Reset";
            this.grSendHardReset.Properties.FieldName = "SendHardReset";
            this.grSendHardReset.Properties.RowEdit = this.ribeDeveloperTask;
            // 
            // grSendEnableAxis
            // 
            this.grSendEnableAxis.Name = "grSendEnableAxis";
            this.grSendEnableAxis.Properties.Caption = "Enable Axis";
            this.grSendEnableAxis.Properties.FieldName = "SendEnableAxis";
            this.grSendEnableAxis.Properties.RowEdit = this.ribeDeveloperTask;
            // 
            // grSendDisableAxis
            // 
            this.grSendDisableAxis.Name = "grSendDisableAxis";
            this.grSendDisableAxis.Properties.Caption = "Disable Axis";
            this.grSendDisableAxis.Properties.FieldName = "SendDisableAxis";
            this.grSendDisableAxis.Properties.RowEdit = this.ribeDeveloperTask;
            // 
            // grCheckMotorMotionStatus
            // 
            this.grCheckMotorMotionStatus.Name = "grCheckMotorMotionStatus";
            this.grCheckMotorMotionStatus.Properties.Caption = "Check Motion Status";
            this.grCheckMotorMotionStatus.Properties.FieldName = "CheckMotorMotionStatus";
            this.grCheckMotorMotionStatus.Properties.RowEdit = this.ribeDeveloperTask;
            // 
            // catAutoCalibration
            // 
            this.catAutoCalibration.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.grAutoCalibrateSpeed,
            this.grAutoCalibrateAccel,
            this.grAutoCalibrateMotorCurrent,
            this.grAutoCalibrateHomePosition,
            this.grAutoCalibrateGet,
            this.grAutoCalibrateSet});
            this.catAutoCalibration.Name = "catAutoCalibration";
            this.catAutoCalibration.Properties.Caption = "Auto Calibration";
            // 
            // grAutoCalibrateSpeed
            // 
            this.grAutoCalibrateSpeed.Name = "grAutoCalibrateSpeed";
            this.grAutoCalibrateSpeed.Properties.Caption = "Speed";
            this.grAutoCalibrateSpeed.Properties.FieldName = "AutoCalibrateSpeed";
            this.grAutoCalibrateSpeed.Properties.RowEdit = this.riIntEdit;
            // 
            // grAutoCalibrateAccel
            // 
            this.grAutoCalibrateAccel.Name = "grAutoCalibrateAccel";
            this.grAutoCalibrateAccel.Properties.Caption = "Acceleration";
            this.grAutoCalibrateAccel.Properties.FieldName = "AutoCalibrateAccel";
            this.grAutoCalibrateAccel.Properties.RowEdit = this.riIntEdit;
            // 
            // grAutoCalibrateMotorCurrent
            // 
            this.grAutoCalibrateMotorCurrent.Name = "grAutoCalibrateMotorCurrent";
            this.grAutoCalibrateMotorCurrent.Properties.Caption = "Motor Current";
            this.grAutoCalibrateMotorCurrent.Properties.FieldName = "AutoCalibrateMotorCurrent";
            this.grAutoCalibrateMotorCurrent.Properties.RowEdit = this.riFloatEdit;
            // 
            // grAutoCalibrateHomePosition
            // 
            this.grAutoCalibrateHomePosition.Name = "grAutoCalibrateHomePosition";
            this.grAutoCalibrateHomePosition.Properties.Caption = "Home Position";
            this.grAutoCalibrateHomePosition.Properties.FieldName = "AutoCalibrateHomePosition";
            this.grAutoCalibrateHomePosition.Properties.RowEdit = this.riFloatEdit;
            // 
            // grAutoCalibrateGet
            // 
            this.grAutoCalibrateGet.Name = "grAutoCalibrateGet";
            this.grAutoCalibrateGet.Properties.Caption = "GetAutoCalibration";
            this.grAutoCalibrateGet.Properties.FieldName = "AutoCalibrationGet";
            this.grAutoCalibrateGet.Properties.RowEdit = this.ribeDeveloperTask;
            // 
            // grAutoCalibrateSet
            // 
            this.grAutoCalibrateSet.Name = "grAutoCalibrateSet";
            this.grAutoCalibrateSet.Properties.Caption = "SetAutoCalibration";
            this.grAutoCalibrateSet.Properties.FieldName = "AutoCalibrationSet";
            this.grAutoCalibrateSet.Properties.RowEdit = this.ribeDeveloperTask;
            // 
            // SelectedAxisPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcSelectedAxis);
            this.Name = "SelectedAxisPanel";
            this.Size = new System.Drawing.Size(260, 479);
            ((System.ComponentModel.ISupportInitialize)(this.gcSelectedAxis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbIPosAuxState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribeDeveloperTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riceAuxTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riceEncLossState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbIPosLedState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribeIPosAuxInputStatus1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribeIPosAuxInputStatus2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riIntEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riFloatEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLimitSwitchInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLimitSwitchPolarity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLimitSwitchVertSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLimitSwitchLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riseLimitSwitchBackOffset)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This is the only child control. It fills the panel, and all editing and command buttons
        /// live in its rows.
        /// </summary>
        private DevExpress.XtraVerticalGrid.PropertyGridControl gcSelectedAxis;
        /// <summary>
        /// This editor is used by the Aux Output row. Its SelectedValueChanged event writes
        /// IPosAuxStateByte.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricbIPosAuxState;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow catIPosAuxStatus;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow grIPosAuxInputStatus1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow grIPosAuxInputStatus2;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow catAxisInfo;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow grAxisName;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow grMotorAddress;
        /// <summary>
        /// The caption of this row is rewritten by UpdateControls, while its bound field stays
        /// ProfileType.
        /// </summary>
        private DevExpress.XtraVerticalGrid.Rows.EditorRow grProfileType;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow grDriverType;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow grProfileVersion;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow catIPosControl;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow grIPosAuxState;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow catManufacturing;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow grSendSoftReset;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow grSendHardReset;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow grSendEnableAxis;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow grSendDisableAxis;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow grCheckMotorMotionStatus;
        /// <summary>
        /// This one Send button editor is shared by seven rows, namely the five manufacturing rows
        /// and the two auto-calibration get and set rows. That sharing is why the click handler
        /// looks at FocusedRow.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribeDeveloperTask;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riceAuxTest;
        private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grIPosAuxTest;
        /// <summary>
        /// This check editor is shared by all three encoder loss protection rows.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riceEncLossState;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow catEncLossProtection;
        private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grEncLossProtectionEnabled;
        private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grCalLimitProtectionEnabled;
        private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grChkLimFunctionStarted;
        private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grIPosLedState;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricbIPosLedState;
        /// <summary>
        /// The text of this editor is hidden, and UpdateAppearance recolors its appearance for
        /// input 1. The next field does the same for input 2.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribeIPosAuxInputStatus1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribeIPosAuxInputStatus2;
        private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grAxisType;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        /// <summary>
        /// This editor shows and edits whole numbers with the "d" format and is used by the
        /// calibration speed and acceleration rows.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riIntEdit;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow catAutoCalibration;
        private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grAutoCalibrateSpeed;
        private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grAutoCalibrateAccel;
        private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grAutoCalibrateMotorCurrent;
        private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grAutoCalibrateHomePosition;
        private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grAutoCalibrateGet;
        private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grAutoCalibrateSet;
        /// <summary>
        /// This editor shows up to three decimals, so for example 1.23456 is displayed as 1.235. It
        /// is used by the motor current and home position rows.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riFloatEdit;
        private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow fgMaxMaxSetupSpeed;
        private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grMaxMaxMoveSpeed;
        private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grMaxMaxAccel;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riLimitSwitchInput;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riLimitSwitchPolarity;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riLimitSwitchVertSlider;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riLimitSwitchLength;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riseLimitSwitchBackOffset;
    }
}
