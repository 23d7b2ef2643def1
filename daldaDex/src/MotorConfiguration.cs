/*
 * A dialog that edits motor settings either for every axis in the current move's axis list or for
 * one axis passed to the constructor. FillFromAxis binds the editors to the chosen Axis, so edits
 * flow straight into it. Switching list entries first calls SaveToAxis on the previous axis and
 * then rebinds. The form's Tag acts as a guard: while it is non-null, the selection and
 * value-changed handlers return early, so values set by code are not treated as user edits. Close
 * saves the current axis and writes settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using daldaDex.Shared;
using daldaDex.Resources;

namespace daldaDex
{
	public partial class MotorConfiguration : XtraForm
	{
		/// <summary>
		/// When non-null, the dialog is locked to this axis and the left list column is hidden;
		/// when null, the user picks from axisList.
		/// </summary>
		private readonly Axis singleAxis;
		/// <summary>
		/// Set in OnLoad or on list selection; the handlers dereference it without a check, so it
		/// must be assigned before any user action.
		/// </summary>
		private Axis currentAxis;

		private readonly bool developerMode;
		/// <summary>
		/// Can only be true in developer mode; it makes the damping editor edit MaxAccel instead
		/// and raises the speed caps to 9999.
		/// </summary>
		private readonly bool ignoreMaxValues;

		/// <summary>
		/// Captured before any per-axis recoloring, so FillFromAxis can restore the normal color
		/// when the axis type is nonzero.
		/// </summary>
		private readonly Color defaultColor;

		/// <summary>
		/// Read on every access, so it always follows the move that is current at that moment.
		/// </summary>
		private AxisList axisList { get { return MoveManager.CurrentMove.AxisList; } }

		private bool axisAndBrainOnline
		{
			get { return Brain.Online && currentAxis.Online; }
		}

		public int AxisTypeByte
		{
			get { return (int)currentAxis.AxisType; }
			set { currentAxis.AxisType = (AxisType)value; }
		}

		/// <summary>
		/// Bound to ceIPosAuxPort.SelectedIndex in FillFromAxis, so combo index 0 or 1 maps
		/// directly onto the enum's numeric value.
		/// </summary>
		public int IPosAuxStateByte
		{
			get { return (int)currentAxis.IPosAuxState; }
			set { currentAxis.IPosAuxState = (IPosAuxState)value; }
		}

		public MotorConfiguration(Axis axis = null)
		{
			InitializeComponent();
			DevExpressHelper.UpdateStyleSettings(this);
			singleAxis = axis;
			seMotorAddress.Properties.Enabled = false;
			teAxisName.Properties.Enabled = !Brain.IsDorvaNia && !AppGlobal.IsAutoCam360;
			
			foreach (var item in Motor.AxisTypes)
				ceAxisType.Properties.Items.Add(new ComboBoxItem(item));
            
			ceAxisType.Properties.Items[ceAxisType.Properties.Items.Count - 1] = "V-Slider";
			defaultColor = ceAxisType.Properties.Appearance.ForeColor;

			developerMode = DeveloperHelper.DeveloperMode;
			ignoreMaxValues = developerMode && DeveloperHelper.Instance.IgnoreMaxMotorValues;

			lciDamping.Text = ignoreMaxValues ? "Max Accel" : lciDamping.Text;
			// The readout is shown only while the damping editor still edits Damping;
			// seDampingEditValueChanged keeps its text current.
			lblMaxAccel.Visibility = DevExpressHelper.LayoutVisible(developerMode && !ignoreMaxValues);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (singleAxis == null)
			{
				listBoxControl.Items.Clear();
				FillAxisListbox();
				// Setting index 0 raises listBoxControlSelectedIndexChanged, which binds the first
				// axis; Tag is null here, so the handler runs.
				listBoxControl.SelectedIndex = 0;
			}
			else
			{
				currentAxis = singleAxis;
				FillFromAxis(currentAxis);
				lcgLeft.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				// The form shrinks by the hidden column's width so no blank area is left where the
				// list was.
				ClientSize = new Size(ClientSize.Width - lcgLeft.Width, ClientSize.Height);
			}

			if (LicenseManager.Manager.IsSecondShooter)
			{
				lcgIPosMotor.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				ClientSize = new Size(ClientSize.Width, ClientSize.Height - lcgIPosMotor.Height);
			}

			var disabledColor = Color.FromArgb(255, 150, 150, 150);
			DevExpressHelper.SetDisabledColor(lciMotorAddress, disabledColor);
			DevExpressHelper.SetDisabledColor(lciAxisName, disabledColor);
			DevExpressHelper.SetDisabledColor(lciAxisType, disabledColor);
		}

		private void FillAxisListbox()
		{
			listBoxControl.Items.Clear();

			foreach (var axis in axisList.List)
			{
				var name = string.IsNullOrEmpty(axis.AxisName) ? "<None>" : axis.AxisName;
				// For example, address 3 with an empty name gives "3: <None>", and " (Offline)" is
				// appended if the axis is offline.
				var desc = string.Format("{0}: {1}", axis.MotorAddr, name);
				if (!axis.Online)
					desc += " (Offline)";
				listBoxControl.Items.Add(desc);
			}
		}

		private void RefillAxisListbox()
		{
			if (singleAxis != null)
				return;

			var lastIndex = listBoxControl.SelectedIndex;
			// The guard makes the handler ignore the index changes caused by clearing and
			// refilling the list, so restoring the old index neither saves nor rebinds.
			Tag = 1;
			FillAxisListbox();
			listBoxControl.SelectedIndex = lastIndex;
			Tag = null;
		}

		private void listBoxControlSelectedIndexChanged(object sender, EventArgs e)
		{
			// Returns on code-driven changes and on the -1 index produced while the list is
			// cleared.
			if (Tag != null || listBoxControl.SelectedIndex == -1)
				return;

			if (currentAxis != null)
				SaveToAxis(currentAxis);

			// The list index matches the axisList index because FillAxisListbox adds exactly one
			// entry per axis, in list order.
			currentAxis = axisList.AxisAtIndex(listBoxControl.SelectedIndex);
			FillFromAxis(currentAxis);
		}

		/// <summary>
		/// For example, MaxAccel 50.4 and MaxMaxAccel 200 give "Max Accel: 50/200 rev/sec/sec".
		/// </summary>
		private string MaxAccelText { get { return string.Format("Max Accel: {0:F0}/{1:F0} rev/sec/sec", currentAxis.MaxAccel, currentAxis.MaxMaxAccel); } }

		private void FillFromAxis(Axis axis)
		{
			// The guard stops the change events raised by assigning values below from writing back
			// to the axis or re-entering this method.
			Tag = 1;
			seMotorAddress.EditValue = axis.MotorAddr;

			lciChangeAxisName.Visibility = DevExpressHelper.LayoutVisible(Brain.IsDorvaNia);
			lciChangeAxisName.Enabled = axisAndBrainOnline;

			// Each control property holds only one binding, so the old axis's binding is removed
			// before the new axis is bound.
			teAxisName.DataBindings.Clear();
			teAxisName.DataBindings.Add("EditValue", axis, "AxisName");

			lciChangeAxisType.Visibility = DevExpressHelper.LayoutVisible(axis.PersistentAxisTypeSupported);
			lciChangeAxisType.Enabled = axisAndBrainOnline;

			// The dropdown is editable only when the type is not persistent on the motor;
			// persistent types change through the Change button dialog instead.
			ceAxisType.Enabled = axis.Online && !axis.PersistentAxisTypeSupported && !AppGlobal.IsAutoCam360;
			ceAxisType.SelectedIndex = (int)currentAxis.AxisType;

			if (axis.PersistentAxisTypeSupported)
				ceAxisType.ForeColor = (int)currentAxis.AxisType == 0 ? KCColors.RedColor : defaultColor;

			lciMaxSetupSpeed.Text = string.Format("Max Setup Speed (100-{0} RPM)", axis.MaxMaxSetupSpeed);
			seMaxSetupSpeed.Properties.MaxValue = ignoreMaxValues ? 9999 : (decimal)axis.MaxMaxSetupSpeed;
			seMaxSetupSpeed.DataBindings.Clear();
			seMaxSetupSpeed.DataBindings.Add("EditValue", axis, "MaxSetupSpeed");

			lciMaxMoveSpeed.Text = string.Format("Max Move Speed (100-{0} RPM)", axis.MaxMaxMoveSpeed);
			seMaxMoveSpeed.Properties.MaxValue = ignoreMaxValues ? 9999 : (decimal)axis.MaxMaxMoveSpeed;
			seMaxMoveSpeed.DataBindings.Clear();
			seMaxMoveSpeed.DataBindings.Add("EditValue", axis, "MaxMoveSpeed");

			seDamping.Properties.MaxValue = ignoreMaxValues ? 999 : 99;
			seDamping.DataBindings.Clear();
			// With ignoreMaxValues, the same spin edit edits MaxAccel up to 999 instead of Damping
			// up to 99.
			seDamping.DataBindings.Add("EditValue", axis, ignoreMaxValues ? "MaxAccel" : "Damping");

			lblMaxAccel.Text = MaxAccelText;

			seCoarseInterval.DataBindings.Clear();
			seCoarseInterval.DataBindings.Add("EditValue", axis, "AdjustCoarse");

			seFineInterval.DataBindings.Clear();
			seFineInterval.DataBindings.Add("EditValue", axis, "AdjustFine");

			lciMaxSetupSpeed.Enabled = axisAndBrainOnline;
			lciMaxMoveSpeed.Enabled = axisAndBrainOnline;
			lciDamping.Enabled = axisAndBrainOnline;
			lciFineInterval.Enabled = axisAndBrainOnline;
			lciCoarseAdjustment.Enabled = axisAndBrainOnline;
			btnResetAxis.Enabled = axisAndBrainOnline;

			if (LicenseManager.Manager.IsDorvaNia)
			{
				lcgIPosMotor.Enabled = axis.IsIPos;
				ceIPosAuxPort.DataBindings.Clear();
				// The binding goes through the form's IPosAuxStateByte property, which casts
				// between the combo index and the axis enum.
				ceIPosAuxPort.DataBindings.Add("SelectedIndex", this, "IPosAuxStateByte");
			}

			if (!ignoreMaxValues)
			{
				lciMaxSetupSpeed.OptionsToolTip.ToolTip = string.Format("The maximum allowed value for Max Setup Speed is {0}", axis.MaxMaxSetupSpeed);
				lciMaxMoveSpeed.OptionsToolTip.ToolTip = string.Format("The maximum allowed value for Max Move Speed is {0}", axis.MaxMaxMoveSpeed);
				seMaxSetupSpeed.ToolTip = lciMaxSetupSpeed.OptionsToolTip.ToolTip;
				seMaxMoveSpeed.ToolTip = lciMaxMoveSpeed.OptionsToolTip.ToolTip;
			}

			Tag = null;
		}

		private void SaveToAxis(Axis axis)
		{
			// Field values already reach the axis through the bindings, so saving only regenerates
			// its curve points.
			axis.CreateCurvePoints();
		}

		private void btnChangeAxisNameClick(object sender, EventArgs e)
		{
			var change = new MotorChangeName(currentAxis, MotorTask.ChangeLabel);
			change.ShowDialog();
			RefillAxisListbox();
			FillFromAxis(currentAxis); // since even with data bindings I shouldn't take any chances.
		}

		private void ceAxisTypeSelectedIndexChanged(object sender, EventArgs e)
		{
			if (Tag != null)
				return;

			// A false result rejects the type; the combo is then reverted under the Tag guard so
			// the revert does not re-enter this handler.
			if (currentAxis.HandleAxisTypeChange((AxisType)ceAxisType.SelectedIndex))
				FillFromAxis(currentAxis);
			else
			{
				ZaldaTix.DisplayError(Strings.kIncompatibleAxisType);
				Tag = 1;
				ceAxisType.SelectedIndex = (int)currentAxis.AxisType;
				Tag = null;
			}
		}

		private void btnChangeAxisTypeClick(object sender, EventArgs e)
		{
			var change = new MotorChangeName(currentAxis, MotorTask.ChangeAxisType);
			change.ShowDialog();
			RefillAxisListbox();
			FillFromAxis(currentAxis); 
		}

		private void seDampingEditValueChanged(object sender, EventArgs e)
		{
			if (Tag == null && developerMode && !ignoreMaxValues)
			{
				// Only in this mode is Damping written at once, so the max-accel readout can be
				// recomputed immediately.
				currentAxis.Damping = Convert.ToInt32(seDamping.EditValue);
				lblMaxAccel.Text = MaxAccelText;
			}
		}

		private void ceIPosAuxPortSelectedIndexChanged(object sender, EventArgs e)
		{
			if (Tag == null)
			{
				currentAxis.IPosAuxState = (IPosAuxState)ceIPosAuxPort.SelectedIndex;
				// After the state is set, the axis list enforces its single-aux-input rule across
				// all axes before observers are notified.
				axisList.EnsureSingleAuxInput(currentAxis);

				NotificationCenterManager.Instance.PostNotification("CameraSettingsChanged");
			}
		}

		private void btnResetAxisClick(object sender, EventArgs e)
		{
			currentAxis.SetAxisAndMotorToDefault();
			RefillAxisListbox();
			FillFromAxis(currentAxis); // since even with data bindings I shouldn't take any chances.
		}

		private void btnResetAllAxesClick(object sender, EventArgs e)
		{
			// Every axis is reset, then the list labels and the current bindings are refreshed to
			// show the new values.
			axisList.SetAllToDefault();
			RefillAxisListbox();
			FillFromAxis(currentAxis); // since even with data bindings I shouldn't take any chances.
		}

		private void btnOKClick(object sender, EventArgs e)
		{
			// The current axis is saved here because SaveToAxis otherwise runs only when the
			// selection changes.
			SaveToAxis(currentAxis);
			Settings.WriteSettings();
			Close();
		}

		private void btnHelpClick(object sender, EventArgs e)
		{
			Help.ShowHelp(this, AppGlobal.HelpFile, HelpNavigator.Topic, "Menu_Options_02.htm#Menu_Options_02_01");
		}
	}
}
