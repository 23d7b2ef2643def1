/*
 * A DevExpress WinForms panel that displays and edits the axis selected in axisList: its position,
 * calibration marks, motor current, analog, continuous and reversed modes, units, range limits and
 * Go To target. UpdateControls is the central refresh. It copies axis state into the controls and
 * ends with EnableControls, which decides what is usable. The two notification observers and every
 * edit handler also lead back to UpdateControls. Programmatic writes set a control's Tag around
 * the change so the change handlers can tell them from user edits. The inControl flag is shared by
 * the slider and bump handlers: set on mouse-down, cleared on mouse-up, and read by
 * EnableControls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using daldaDex.Resources;
using daldaDex.Shared;
using DevExpress.XtraEditors;
namespace daldaDex
{
    /// <summary>
    /// Almost every member dereferences axisList.SelectedAxis without a null check, so the panel
    /// assumes an axis is selected whenever a refresh or handler runs; OnResize is the exception.
    /// </summary>
    public class PositionPanel : BasePanel
    {
        /// <summary>
        /// The same text feeds the premium tooltips and the lite-mode message, so both name the
        /// feature identically.
        /// </summary>
        private const string kPositionFeatureName = "Setting limits on the motor position";
        /// <summary>
        /// True only between a mouse-down and mouse-up on the slider or on a bump button pressed
        /// with the left button.
        /// </summary>
        bool inControl;
        /// <summary>
        /// Disposed in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Components are released only on explicit disposal (disposing true), and the base call
        /// always runs so inherited cleanup still happens.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        public PositionPanel()
        {
            // Controls are created here, so this call must come before any line below that touches
            // trackBarPosition.
            InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
            // The slider reports press, release and value changes through Action properties rather
            // than events, so these three assignments are its only link to the panel.
            trackBarPosition.TrackBarMouseDown = new Action(trackBarPositionMouseDown);
            trackBarPosition.TrackBarMouseUp = new Action(trackBarPositionMouseUp);
            trackBarPosition.TrackBarValueChanged = new Action(trackBarPositionValueChanged);
            trackBarPosition.DelayUpdates = true;
            // Both observers ignore the notification payload and redraw the whole panel from the
            // selected axis.
            NotificationCenterManager.Instance.AddObserver(notification =>
            {
                UpdateControls();
            }, "UpdateCurrentAxis");
            NotificationCenterManager.Instance.AddObserver(notification =>
            {
                UpdateControls();
            }, "EventModeLiveModeChanged");
        }
        protected override void OnLoad(EventArgs e)
        {
            // The base call comes first, so Load handlers run before the height is fixed.
            base.OnLoad(e);
            // The panel height fits to the reset button plus an 8 px margin.
            Height = btnResetAxis.Bottom + 8;
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Centring example: panel width 1282 and label width 80 give Left (1282 - 80) / 2 =
            // 601; the left arrow then sits at 601 - 33 - 8 = 560 and the right arrow at 681 + 8 =
            // 689.
            lblMotorPosition.Left = (Width - lblMotorPosition.Width) / 2;
            lblMotorDirectionLeft.Left = lblMotorPosition.Left - lblMotorDirectionLeft.Width - 8;
            lblMotorDirectionRight.Left = lblMotorPosition.Right + 8;
            // SelectedAxis can be null during early layout, so the slider is only resized once an
            // axis exists.
            if (axisList.SelectedAxis != null)
            {
                // With width 1282 the usable width is 1254; analog mode uses 1254 / 3 = 418 and
                // places it at (1282 - 418) / 2 = 432.
                trackBarPosition.Width = axisList.SelectedAxis.AnalogMode ? (Width - 28) / 3 : Width - 28;
                trackBarPosition.Left = (Width - trackBarPosition.Width) / 2;
            }
        }
        /// <summary>
        /// Public, and also called on its own after slider and bump releases, so enable state can
        /// follow inControl without a full refresh.
        /// </summary>
        public void EnableControls()
        {
            // Controls are disabled while any axis moves unless this panel started the move. They
            // are also disabled when the move is not editable, the motor profile is invalid, or
            // event live mode is active.
            bool enabled = !axisList.AxesInMotion || inControl;
            enabled = enabled && Brain.MoveCanBeEdited && axisList.SelectedAxis.MotorProfileIsValid;
            enabled = enabled && (!EventMode.InEventMode || !EventMode.Manager.LiveMode);
            bool inPanorama = Brain.PlaybackMode == KCPlaybackMode.Panorama;
            // Mark and reset are unavailable in panorama playback, while bumping and the slider
            // stay usable.
            btnMarkBegin.Enabled = enabled && !inPanorama;
            btnMarkEnd.Enabled = enabled && !inPanorama;
            btnResetAxis.Enabled = enabled && !inPanorama;
            btnBumpBackLarge.Enabled = enabled;
            btnBumpBackSmall.Enabled = enabled;
            btnBumpForwardLarge.Enabled = enabled;
            btnBumpForwardSmall.Enabled = enabled;
            trackBarPosition.Enabled = enabled;
            // Units, range and Go To also need position mode and the premium licence.
            enabled &= !axisList.SelectedAxis.AnalogMode && Shared.LicenseManager.Manager.PremiumMode;
            // These editors follow enabled only, not inPanorama, so panorama playback alone does
            // not disable them.
            teGoTo.Enabled = enabled;
            cbUnits.Enabled = enabled;
            teRangeMin.Enabled = enabled;
            teRangeMax.Enabled = enabled;
            // On AutoCam360 an axis that still needs auto calibration cannot be moved from here,
            // except in developer mode. This overrides the enables set above.
            if (AppGlobal.IsAutoCam360 && axisList.SelectedAxis.AutoCalibrationNeeded && !DeveloperHelper.DeveloperMode)
            {
                // Mark Begin, Mark End and Reset Axis are not touched here and keep the state set
                // above.
                btnBumpBackLarge.Enabled = false;
                btnBumpBackSmall.Enabled = false;
                btnBumpForwardLarge.Enabled = false;
                btnBumpForwardSmall.Enabled = false;
                trackBarPosition.Enabled = false;
                teGoTo.Enabled = false;
                cbUnits.Enabled = false;
                teRangeMin.Enabled = false;
                teRangeMax.Enabled = false;
            }
        }
        /// <summary>
        /// The colour is always stored, but UseForeColor decides whether it is drawn; with value
        /// false the button shows its default text colour. Update() repaints the button
        /// immediately.
        /// </summary>
        private void UpdateMarkBeginEndButton(SimpleButton button, bool value, Color color)
        {
            button.Appearance.ForeColor = color;
            button.Appearance.Options.UseForeColor = value;
            button.Update();
        }
        private void UpdateMarkButtons()
        {
            // A calibrated axis in a mode other than Position or Range falls to the else branch,
            // where Mark End is highlighted yellow because Calibrated is true.
            if (axisList.SelectedAxis.Calibrated && axisList.SelectedAxis.UserMode == KCMode.Position)
            {
                UpdateMarkBeginEndButton(btnMarkBegin, true, KCColors.GreenColor);
                UpdateMarkBeginEndButton(btnMarkEnd, true, KCColors.GreenColor);
            }
            else if (axisList.SelectedAxis.Calibrated && axisList.SelectedAxis.UserMode == KCMode.Range)
            {
                UpdateMarkBeginEndButton(btnMarkBegin, true, KCColors.BlueColor);
                UpdateMarkBeginEndButton(btnMarkEnd, true, KCColors.BlueColor);
            }
            else
            {
                // Before calibration the buttons show yellow progress: Mark Begin is highlighted
                // once begin is marked, and Mark End only after calibration.
                UpdateMarkBeginEndButton(btnMarkBegin, axisList.SelectedAxis.BeginMarked, KCColors.YellowColor);
                UpdateMarkBeginEndButton(btnMarkEnd, axisList.SelectedAxis.Calibrated, KCColors.YellowColor);
            }
        }
        public void UpdateCurrentLevel()
        {
            // "F0" rounds to a whole number, so a level of 12.6 shows as "13"; the colour is
            // chosen from the same level.
            lblMotorCurrentValue.Text = axisList.SelectedAxis.MotorCurrentLevel.ToString("F0");
            lblMotorCurrentValue.ForeColor = KCColors.MotorCurrentColor(axisList.SelectedAxis.MotorCurrentLevel);
        }
        private void UpdatePositionLabels()
        {
            lblCurrentPos2.Text = axisList.SelectedAxis.CurrentRangeText;
            // The mark-end label is shown only when encoder counts are displayed, matching the
            // branch below.
            lblMarkEndPosition.Visible = GUIGlobal.DisplayEncoderCounts;
            if (GUIGlobal.DisplayEncoderCounts)
            {
                lblMotorPosition.Text = axisList.SelectedAxis.CurrentEncoderText;
                // On IsDorvaNia the value has no decimals, otherwise three: 12.3456 shows as "12"
                // or "12.346".
                lblMarkEndPosition.Text = (axisList.SelectedAxis.MarkEndPos).ToString(Brain.IsDorvaNia ? "F0" : "F3");
            }
            else
            {
                // Without encoder counts the motor position label always reads "0".
                lblMotorPosition.Text = "0";
            }
        }
        public void UpdatePositionSlider()
        {
            // In analog mode the slider shows its neutral centre rather than the axis position.
            SetPositionSliderValue((axisList.SelectedAxis.AnalogMode) ? 0.5f : axisList.SelectedAxis.NormalCurrentPos);
            // Labels are refreshed together with the slider, so callers that move the axis need
            // only this one call.
            UpdatePositionLabels();
        }
        private void UpdateRangeMinMaxLabels()
        {
            // Tag is non-null while the index is set from the axis, so cbUnitsSelectedIndexChanged
            // ignores this change and does not reset the range limits to zero.
            cbUnits.Tag = "1";
            // The cast relies on the KCMeasureUnits values matching the item order in cbUnits:
            // Degrees, Linear English, Linear Metric, Zoom, Focus.
            cbUnits.SelectedIndex = (int)axisList.SelectedAxis.MeasureUnits;
            cbUnits.Tag = null;
            teRangeMin.EditValue = axisList.SelectedAxis.RangeMin;
            teRangeMax.EditValue = axisList.SelectedAxis.RangeMax;
            // Each refresh empties Go To, so a target is never left showing after it has been
            // applied.
            teGoTo.EditValue = "";
        }
        private void UpdateBumpButtons()
        {
            // In continuous mode a held bump button does not repeat.
            btnBumpBackLarge.ShouldRepeat = !axisList.SelectedAxis.ContinuousMode;
            btnBumpBackSmall.ShouldRepeat = !axisList.SelectedAxis.ContinuousMode;
            btnBumpForwardSmall.ShouldRepeat = !axisList.SelectedAxis.ContinuousMode;
            btnBumpForwardLarge.ShouldRepeat = !axisList.SelectedAxis.ContinuousMode;
            // changed holds the visibility from before this call, so it also says which way the
            // shift goes.
            var changed = btnStopContinuous.Visible;
            btnStopContinuous.Visible = axisList.SelectedAxis.ContinuousMode;
            // The stop button sits between the back and forward bump buttons. When it appears, the
            // back pair moves 30 px left and the forward pair 30 px right, and they move back when
            // it hides. The shift is applied only on a real visibility change, so repeated calls
            // do not drift the buttons.
            if (changed != btnStopContinuous.Visible)
            {
                // Example: the stop button appears, so changed is false and the factor is 1; Back
                // Large moves 914 to 884 and Forward Large 1094 to 1124.
                btnBumpBackLarge.Left -= (30 * (changed ? -1 : 1));
                btnBumpBackSmall.Left -= (30 * (changed ? -1 : 1));
                btnBumpForwardSmall.Left += (30 * (changed ? -1 : 1));
                btnBumpForwardLarge.Left += (30 * (changed ? -1 : 1));
            }
        }
        /// <summary>
        /// Tag is set during a programmatic Checked change so the CheckedChanged handlers skip
        /// writing back to the axis and calling UpdateControls, which would otherwise recurse.
        /// </summary>
        private void UpdateCheckEdit(CheckEdit checkEdit, bool value)
        {
            checkEdit.Tag = 1;
            checkEdit.Checked = value;
            checkEdit.Tag = null;
        }
        public override void UpdateControls()
        {
            // Refresh order: marks, current level, check boxes, slider, range editors and bump
            // buttons are set first, then enabling, then slider geometry and premium styling.
            lblAxisName.Text = axisList.SelectedAxis.AxisName;
            UpdateMarkButtons();
            lblMotorCurrentPrompt.Visible = Brain.DisplayMotorCurrent;
            // The value label follows the prompt's visibility, so the two always show or hide
            // together.
            lblMotorCurrentValue.Visible = lblMotorCurrentPrompt.Visible;
            UpdateCurrentLevel();
            // An uncalibrated axis is always shown in analog mode, and the box stays disabled
            // until it is calibrated.
            UpdateCheckEdit(ceAnalogMode, !axisList.SelectedAxis.Calibrated || axisList.SelectedAxis.SpeedMode);
            // Once the axis is calibrated, Analog Mode becomes editable, but only while Brain
            // allows moves to be edited.
            ceAnalogMode.Enabled = axisList.SelectedAxis.Calibrated && Brain.MoveCanBeEdited;
            UpdateCheckEdit(ceContinuous, axisList.SelectedAxis.ContinuousMode);
            // Continuous applies only to analog mode.
            ceContinuous.Enabled = axisList.SelectedAxis.AnalogMode && Brain.MoveCanBeEdited;
            UpdateCheckEdit(ceReversed, axisList.SelectedAxis.Reversed);
            UpdatePositionSlider();
            UpdateRangeMinMaxLabels();
            UpdateBumpButtons();            
            // EnableControls runs after the mode updates above, because it reads AnalogMode and
            // ContinuousMode.
            EnableControls();
            // The update interval is Cine on IsDorvaNia and Camera otherwise.
            trackBarPosition.TrackbarUpdateInterval = Brain.IsDorvaNia ? TrackbarUpdateIntervalType.Cine : TrackbarUpdateIntervalType.Camera;
            // Analog mode uses a slider one third of the usable width (panel width minus 28 px
            // margins), centred.
            trackBarPosition.Width = axisList.SelectedAxis.AnalogMode ? (Width - 28) / 3 : Width - 28;
            trackBarPosition.Left = (Width - trackBarPosition.Width) / 2;
            // Premium-only editors and their labels share one colour, which marks them as lite
            // when premium mode is off.
            Color color = Shared.LicenseManager.Manager.PremiumMode ? KCColors.DefaultTextColor : KCColors.LiteTextColor;
            lblUnits.ForeColor = color;
            lblRangeMin.ForeColor = color;
            lblRangeMax.ForeColor = color;
            lblCurrentPos.ForeColor = color;
            lblGoto.ForeColor = color;
            cbUnits.ForeColor = color;
            teRangeMin.ForeColor = color;
            teRangeMax.ForeColor = color;
            teGoTo.ForeColor = color;
            // All four premium editors carry the same tooltip built from the feature name.
            cbUnits.ToolTip = GUIGlobal.AppModeToolTip(kPositionFeatureName);
            teRangeMin.ToolTip = GUIGlobal.AppModeToolTip(kPositionFeatureName);
            teRangeMax.ToolTip = GUIGlobal.AppModeToolTip(kPositionFeatureName);
            teGoTo.ToolTip = GUIGlobal.AppModeToolTip(kPositionFeatureName);
            // Without premium these editors are read-only, and a mouse-down on them shows the
            // lite-mode message instead (teRangeMinMaxMouseDown).
            cbUnits.ReadOnly = !Shared.LicenseManager.Manager.PremiumMode;
            teRangeMin.ReadOnly = !Shared.LicenseManager.Manager.PremiumMode;
            teRangeMax.ReadOnly = !Shared.LicenseManager.Manager.PremiumMode;
            teGoTo.ReadOnly = !Shared.LicenseManager.Manager.PremiumMode;
        }
        /// <summary>
        /// The calibration check comes before the PIN check, so no PIN is asked for when the axis
        /// is already calibrated.
        /// </summary>
        private void btnMarkBeginClick(object sender, EventArgs e)
        {
            // Marks can only be set on an uncalibrated axis. Reset Axis clears calibration first.
            if (axisList.SelectedAxis.Calibrated)
            {
                ZaldaTix.DisplayMessage("The axis must be reset first.");
                return;
            }
            if (PINEditor.CheckCalibrationPIN())
            {
                axisList.SelectedAxis.SetMarkBeginPosition();
            }
        }
        /// <summary>
        /// Same calibration guard as Mark Begin, followed by a begin-marked check; no PIN is asked
        /// for here.
        /// </summary>
        private void btnMarkEndClick(object sender, EventArgs e)
        {
            if (axisList.SelectedAxis.Calibrated)
            {
                ZaldaTix.DisplayMessage("The axis must be reset first.");
                return;
            }
            // End is marked only after begin.
            if (!axisList.SelectedAxis.BeginMarked)
            {
                ZaldaTix.DisplayMessage("Please mark begin before marking end.");
                return;
            }
            axisList.SelectedAxis.SetMarkEndPosition(0);
        }
        /// <summary>
        /// A user click writes SpeedMode and refreshes. The refresh sets Checked again through
        /// UpdateCheckEdit with Tag set, so this handler does not run twice.
        /// </summary>
        private void ceAnalogModeCheckedChanged(object sender, EventArgs e)
        {
            if (ceAnalogMode.Tag == null)
            {
                axisList.SelectedAxis.SpeedMode = ceAnalogMode.Checked;
                UpdateControls();
            }
        }
        /// <summary>
        /// Writes ContinuousMode and refreshes, which also updates bump-button repeat and shows or
        /// hides the stop button.
        /// </summary>
        private void ceContinuousCheckedChanged(object sender, EventArgs e)
        {
            if (ceContinuous.Tag == null)
            {
                axisList.SelectedAxis.ContinuousMode = ceContinuous.Checked;
                UpdateControls();
            }
        }
        /// <summary>
        /// Writes Reversed and refreshes; the refresh redraws the slider with the mirrored mapping,
        /// so its knob jumps to the matching side.
        /// </summary>
        private void ceReversedCheckedChanged(object sender, EventArgs e)
        {
            if (ceReversed.Tag == null)
            {
                axisList.SelectedAxis.Reversed = ceReversed.Checked;
                UpdateControls();
            }
        }
        /// <summary>
        /// The axis receives the auto-calibration request only when the user confirms and the PIN
        /// check then passes.
        /// </summary>
        private void btnAutoCalibrateClick(object sender, EventArgs e)
        {
            if (ZaldaTix.DisplayConfirm(Strings.kAutoCalibrateConfirm))
            {
                if (PINEditor.CheckCalibrationPIN())
                {
                    axisList.SelectedAxis.SendSetAutoCalibration();
                }
            }
        }
        #region Analog position slider
        private float GetPositionSliderValue()
        {
            // Inverse of SetPositionSliderValue: a reversed slider at 750 reads back as (1000 -
            // 750) / 1000 = 0.25, so the axis always receives the unmirrored normalised position.
            float value = axisList.SelectedAxis.Reversed ? (1000 - trackBarPosition.Value) : trackBarPosition.Value;
            // Float division maps the slider range to 0..1: a value of 608 gives 0.608.
            return (value / 1000);
        }
        private void SetPositionSliderValue(float value)
        {
            trackBarPosition.Tag = (byte)1;
            // Slider runs 0..1000, so a normalised position is scaled by 1000 and mirrored when
            // the axis is reversed: 0.25 gives 250, or 750 when reversed. The Tag is set around
            // the write so the change is marked as coming from code, not the user.
            trackBarPosition.Value = (int)(axisList.SelectedAxis.Reversed ? (1000 - (value * 1000)) : (value * 1000));
            trackBarPosition.Tag = null;
        }
        private void trackBarPositionMouseDown()
        {
            GraphPanel.HandleMainWindowMouseDown();
            // In analog mode the slider sets speed rather than position, so the last value keeps
            // repeating while it is held.
            trackBarPosition.RepeatLastValue = axisList.SelectedAxis.AnalogMode;
            // inControl keeps this panel's controls enabled while it is the source of the motion,
            // even though axes are then in motion (see EnableControls).
            inControl = true;
        }
        private void trackBarPositionMouseUp()
        {
            // On release in analog mode the slider springs back to centre (0.5). The speed is
            // zeroed unless continuous mode should keep the motor running.
            if (axisList.SelectedAxis.AnalogMode)
            {
                SetPositionSliderValue(0.5f);
                if (!axisList.SelectedAxis.ContinuousMode)
                {
                    axisList.SelectedAxis.SetSpeedZero();
                }
            }
            // inControl is cleared before EnableControls, so the enable state is decided by
            // AxesInMotion and the other conditions alone.
            inControl = false;
            EnableControls();
        }
        private void trackBarPositionValueChanged()
        {
            // Each change sends the normalised value to the axis. In analog mode the same value
            // drives speed, so position labels and the playback reset are skipped.
            axisList.SelectedAxis.SetMotorPositionAtSliderPosition(GetPositionSliderValue());
            if (!axisList.SelectedAxis.AnalogMode)
            {
                UpdatePositionLabels();
                Brain.ResetLastPlaybackPosition(false);
            }
        }
        #endregion
        #region RangeMinMax
        /// <summary>
        /// Shared MouseDown handler for cbUnits, teRangeMin, teRangeMax and teGoTo; in premium mode
        /// it does nothing.
        /// </summary>
        private void teRangeMinMaxMouseDown(object sender, MouseEventArgs e)
        {
            if (!Shared.LicenseManager.Manager.PremiumMode)
            {
                ZaldaTix.DisplayLiteModeMessage(kPositionFeatureName);
                return;
            }
        }
        private void cbUnitsSelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbUnits.Tag == null)
            {
                // Changing units clears both limits to 0, because limits typed in the old units no
                // longer apply. Go To stays inert until new limits are entered.
                axisList.SelectedAxis.MeasureUnits = (KCMeasureUnits)cbUnits.SelectedIndex;
                axisList.SelectedAxis.RangeMin = 0;
                axisList.SelectedAxis.RangeMax = 0;
                // The refresh writes the new index back with Tag set, so this handler does not run
                // again.
                UpdateControls();
            }
        }
        private void teRangeMinValidated(object sender, EventArgs e)
        {
            // Validated runs when the editor loses focus or on Enter (ValidateOnEnterKey is set in
            // the designer).
            if (string.IsNullOrEmpty(teRangeMin.Text))
            {
                return;
            }
            // Text that is not a number keeps the current limit. Empty text keeps the current
            // limit.
            float rangeMin;
            // float.TryParse here uses the current culture, so the accepted decimal separator
            // follows the system locale.
            if (!float.TryParse(teRangeMin.Text, out rangeMin))
            {
                return;
            }
            // RangeMin is not checked against RangeMax, so a minimum above the maximum is stored;
            // ExecuteGoTo accepts either order.
            axisList.SelectedAxis.RangeMin = rangeMin;
            // The refresh rewrites both editors from the stored values.
            UpdateControls();
        }
        private void teRangeMaxValidated(object sender, EventArgs e)
        {
            // Same rules as teRangeMinValidated: empty or non-numeric text leaves RangeMax
            // unchanged.
            if (string.IsNullOrEmpty(teRangeMax.Text))
            {
                return;
            }
            float rangeMax;
            if (!float.TryParse(teRangeMax.Text, out rangeMax))
            {
                return;
            }
            axisList.SelectedAxis.RangeMax = rangeMax;
            UpdateControls();
        }
        #endregion
        #region Go To
        /// <summary>
        /// Converts a target in range units to a 0..1 axis position. With range 0 to 90, an entry
        /// of 45 gives 0.5 and an entry of 120 is clamped to 90, giving 1.0.
        /// </summary>
        private void ExecuteGoTo()
        {
            if (string.IsNullOrEmpty(teGoTo.Text))
            {
                return;
            }
            float goTo;
            if (!float.TryParse(teGoTo.Text, out goTo))
            {
                return;
            }
            // The entered value is clamped to the range in whichever order the ends were given, so
            // a range with RangeMax below RangeMin, such as 90 to 0, still clamps to 0..90.
            goTo = axisList.SelectedAxis.RangeMax < axisList.SelectedAxis.RangeMin ? 
                goTo.ConstrainValue(axisList.SelectedAxis.RangeMax, axisList.SelectedAxis.RangeMin) : 
                goTo.ConstrainValue(axisList.SelectedAxis.RangeMin, axisList.SelectedAxis.RangeMax);
            // Range may be negative when RangeMax < RangeMin. The division below then still maps
            // RangeMin to 0 and RangeMax to 1: range 90 to 0, go to 30 gives (30 - 90) / -90 =
            // 0.667.
            float range = axisList.SelectedAxis.RangeMax - axisList.SelectedAxis.RangeMin;
            // A zero-width range (both 0, as after a unit change) would divide by zero, so Go To
            // does nothing until distinct limits are set.
            if (range.FEqualZero())
            {
                return;
            }
            float pos = (goTo - axisList.SelectedAxis.RangeMin) / range;
            // Last motor values are reset before the new normalised position is set.
            axisList.SelectedAxis.ResetLastMotorValues();
            // The refresh afterwards moves the slider to the new position and empties the Go To
            // editor.
            axisList.SelectedAxis.SetNormalPos(pos);
            UpdateControls();
        }
        private void teGoToLeave(object sender, EventArgs e)
        {
            // Go To text is cleared when the mouse leaves, so a value is only executed by pressing
            // Enter while the pointer is over it.
            teGoTo.Text = "";
        }
        private void teGoToKeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the character that KeyPress reports for the Enter key.
            if (e.KeyChar == '\r')
            {
                ExecuteGoTo();
                // Handled stops the Enter key from being processed further after Go To has run.
                e.Handled = true;
            }
        }
        #endregion
        #region Motion Buttons
        /// <summary>
        /// The four bump buttons share this handler and are told apart by reference. On each press
        /// the handler gives the button the current axis, its step size and its direction before
        /// the button moves anything.
        /// </summary>
        private void btnBumpMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The cast relies on this handler being wired only to the four KCMotorButton bump
                // buttons.
                KCMotorButton mb = (KCMotorButton)sender;
                mb.Axis = axisList.SelectedAxis;
                mb.CoarseAdjustment = (mb == btnBumpBackLarge || mb == btnBumpForwardLarge);
                // Back buttons move in direction -1, forward buttons in +1. The Large buttons use
                // coarse steps.
                mb.MoveDirection = (MoveDirection)(mb == btnBumpBackSmall || mb == btnBumpBackLarge ? -1 : +1);
                inControl = true;
                return;
            }
            // A right click opens the bump step editor instead of moving the axis.
            if (e.Button == MouseButtons.Right)
            {
                BumpValueEditor be = new BumpValueEditor(axisList.SelectedAxis);
                // ShowDialog is modal, so the panel waits until the editor is closed.
                be.ShowDialog();
                return;
            }
        }
        private void btnBumpMouseUp(object sender, MouseEventArgs e)
        {
            // Only the left button is handled because a right click never set inControl or started
            // a move.
            if (e.Button == MouseButtons.Left)
            {
                // After a bump ends, the slider is resynced to the new axis position and control
                // is released.
                UpdatePositionSlider();
                Brain.ResetLastPlaybackPosition(false);
                inControl = false;
                EnableControls();
            }
        }
        private void btnStopContinuousClick(object sender, EventArgs e)
        {
            // Only the speed is zeroed; ContinuousMode stays set, so the stop button stays visible
            // and the bump buttons still do not repeat.
            axisList.SelectedAxis.ContinuousSpeed = 0;
        }
        #endregion
        private void btnResetAxisClick(object sender, EventArgs e)
        {
            // The && short-circuits, so the PIN is asked for only after the user confirms.
            if (ZaldaTix.DisplayConfirm(Strings.kResetAxisConfirm) &&
                PINEditor.CheckCalibrationPIN())
            {
                axisList.SelectedAxis.ResetAxis(true, true);
            }
        }
        #region Designer generated code
        /// <summary>
        /// Builds the controls and wires the editor, check box and button events. The slider's
        /// Maximum of 1000 is the scale that GetPositionSliderValue and SetPositionSliderValue
        /// assume. The bump buttons start at the positions that UpdateBumpButtons shifts by 30 px
        /// when the stop button appears.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMarkEndPosition = new DevExpress.XtraEditors.LabelControl();
            this.ceContinuous = new DevExpress.XtraEditors.CheckEdit();
            this.lblMotorDirectionRight = new DevExpress.XtraEditors.LabelControl();
            this.lblMotorDirectionLeft = new DevExpress.XtraEditors.LabelControl();
            this.lblMotorCurrentPrompt = new DevExpress.XtraEditors.LabelControl();
            this.lblMotorCurrentValue = new DevExpress.XtraEditors.LabelControl();
            this.ceAnalogMode = new DevExpress.XtraEditors.CheckEdit();
            this.lblCurrentPos2 = new DevExpress.XtraEditors.LabelControl();
            this.lblMotorPosition = new DevExpress.XtraEditors.LabelControl();
            this.lblAxisName = new DevExpress.XtraEditors.LabelControl();
            this.lblUnits = new DevExpress.XtraEditors.LabelControl();
            this.teGoTo = new DevExpress.XtraEditors.TextEdit();
            this.teRangeMax = new DevExpress.XtraEditors.TextEdit();
            this.teRangeMin = new DevExpress.XtraEditors.TextEdit();
            this.lblGoto = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrentPos = new DevExpress.XtraEditors.LabelControl();
            this.lblRangeMax = new DevExpress.XtraEditors.LabelControl();
            this.lblRangeMin = new DevExpress.XtraEditors.LabelControl();
            this.cbUnits = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnResetAxis = new DevExpress.XtraEditors.SimpleButton();
            this.btnMarkEnd = new DevExpress.XtraEditors.SimpleButton();
            this.btnMarkBegin = new DevExpress.XtraEditors.SimpleButton();
            this.ceReversed = new DevExpress.XtraEditors.CheckEdit();
            this.btnStopContinuous = new KCButton();
            this.btnBumpForwardLarge = new KCMotorButton();
            this.btnBumpForwardSmall = new KCMotorButton();
            this.btnBumpBackSmall = new KCMotorButton();
            this.btnBumpBackLarge = new KCMotorButton();
            this.trackBarPosition = new daldaDex.KCTrackBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.ceContinuous.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAnalogMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teGoTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRangeMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRangeMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceReversed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPosition.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMarkEndPosition
            // 
            this.lblMarkEndPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMarkEndPosition.Appearance.Options.UseTextOptions = true;
            this.lblMarkEndPosition.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblMarkEndPosition.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMarkEndPosition.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.lblMarkEndPosition.Location = new System.Drawing.Point(1184, 70);
            this.lblMarkEndPosition.Name = "lblMarkEndPosition";
            this.lblMarkEndPosition.Size = new System.Drawing.Size(90, 19);
            this.lblMarkEndPosition.TabIndex = 62;
            this.lblMarkEndPosition.Tag = "2";
            this.lblMarkEndPosition.Text = "0";
            this.lblMarkEndPosition.Visible = false;
            // 
            // ceContinuous
            // 
            this.ceContinuous.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ceContinuous.Location = new System.Drawing.Point(1008, 12);
            this.ceContinuous.Name = "ceContinuous";
            this.ceContinuous.Properties.Caption = "Continuous";
            this.ceContinuous.Size = new System.Drawing.Size(90, 19);
            this.ceContinuous.TabIndex = 60;
            this.ceContinuous.CheckedChanged += new System.EventHandler(this.ceContinuousCheckedChanged);
            // 
            // lblMotorDirectionRight
            // 
            this.lblMotorDirectionRight.Appearance.Options.UseTextOptions = true;
            this.lblMotorDirectionRight.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblMotorDirectionRight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMotorDirectionRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.lblMotorDirectionRight.Location = new System.Drawing.Point(688, 10);
            this.lblMotorDirectionRight.Name = "lblMotorDirectionRight";
            this.lblMotorDirectionRight.Size = new System.Drawing.Size(35, 19);
            this.lblMotorDirectionRight.TabIndex = 59;
            this.lblMotorDirectionRight.Tag = "2";
            this.lblMotorDirectionRight.Text = ">";
            this.lblMotorDirectionRight.Visible = false;
            // 
            // lblMotorDirectionLeft
            // 
            this.lblMotorDirectionLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMotorDirectionLeft.Appearance.Options.UseTextOptions = true;
            this.lblMotorDirectionLeft.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblMotorDirectionLeft.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMotorDirectionLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.lblMotorDirectionLeft.Location = new System.Drawing.Point(561, 10);
            this.lblMotorDirectionLeft.Name = "lblMotorDirectionLeft";
            this.lblMotorDirectionLeft.Size = new System.Drawing.Size(33, 19);
            this.lblMotorDirectionLeft.TabIndex = 58;
            this.lblMotorDirectionLeft.Tag = "2";
            this.lblMotorDirectionLeft.Text = "<";
            this.lblMotorDirectionLeft.Visible = false;
            // 
            // lblMotorCurrentPrompt
            // 
            this.lblMotorCurrentPrompt.Appearance.Options.UseTextOptions = true;
            this.lblMotorCurrentPrompt.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMotorCurrentPrompt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMotorCurrentPrompt.Location = new System.Drawing.Point(216, 10);
            this.lblMotorCurrentPrompt.Name = "lblMotorCurrentPrompt";
            this.lblMotorCurrentPrompt.Size = new System.Drawing.Size(85, 20);
            this.lblMotorCurrentPrompt.TabIndex = 57;
            this.lblMotorCurrentPrompt.Tag = "0";
            this.lblMotorCurrentPrompt.Text = "Motor Current";
            // 
            // lblMotorCurrentValue
            // 
            this.lblMotorCurrentValue.Appearance.Options.UseTextOptions = true;
            this.lblMotorCurrentValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblMotorCurrentValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMotorCurrentValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.lblMotorCurrentValue.Location = new System.Drawing.Point(307, 10);
            this.lblMotorCurrentValue.Name = "lblMotorCurrentValue";
            this.lblMotorCurrentValue.Size = new System.Drawing.Size(100, 20);
            this.lblMotorCurrentValue.TabIndex = 56;
            this.lblMotorCurrentValue.Tag = "2";
            this.lblMotorCurrentValue.Text = "Units";
            // 
            // ceAnalogMode
            // 
            this.ceAnalogMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ceAnalogMode.Location = new System.Drawing.Point(912, 12);
            this.ceAnalogMode.Name = "ceAnalogMode";
            this.ceAnalogMode.Properties.Caption = "Analog Mode";
            this.ceAnalogMode.Size = new System.Drawing.Size(90, 19);
            this.ceAnalogMode.TabIndex = 55;
            this.ceAnalogMode.CheckedChanged += new System.EventHandler(this.ceAnalogModeCheckedChanged);
            // 
            // lblCurrentPos2
            // 
            this.lblCurrentPos2.Appearance.Options.UseTextOptions = true;
            this.lblCurrentPos2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblCurrentPos2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCurrentPos2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.lblCurrentPos2.Location = new System.Drawing.Point(288, 98);
            this.lblCurrentPos2.Name = "lblCurrentPos2";
            this.lblCurrentPos2.Size = new System.Drawing.Size(76, 20);
            this.lblCurrentPos2.TabIndex = 47;
            this.lblCurrentPos2.Tag = "2";
            // 
            // lblMotorPosition
            // 
            this.lblMotorPosition.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblMotorPosition.Appearance.Options.UseTextOptions = true;
            this.lblMotorPosition.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblMotorPosition.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMotorPosition.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.lblMotorPosition.Location = new System.Drawing.Point(601, 10);
            this.lblMotorPosition.Name = "lblMotorPosition";
            this.lblMotorPosition.Size = new System.Drawing.Size(80, 19);
            this.lblMotorPosition.TabIndex = 37;
            this.lblMotorPosition.Tag = "2";
            this.lblMotorPosition.Text = "0";
            // 
            // lblAxisName
            // 
            this.lblAxisName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAxisName.Location = new System.Drawing.Point(100, 10);
            this.lblAxisName.Name = "lblAxisName";
            this.lblAxisName.Size = new System.Drawing.Size(64, 19);
            this.lblAxisName.TabIndex = 34;
            this.lblAxisName.Tag = "3";
            this.lblAxisName.Text = "Slider";
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblUnits.Location = new System.Drawing.Point(8, 78);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(110, 20);
            this.lblUnits.TabIndex = 40;
            this.lblUnits.Tag = "0";
            this.lblUnits.Text = "Units";
            // 
            // teGoTo
            // 
            this.teGoTo.EditValue = "";
            this.teGoTo.Location = new System.Drawing.Point(370, 98);
            this.teGoTo.Name = "teGoTo";
            this.teGoTo.Properties.Appearance.Options.UseTextOptions = true;
            this.teGoTo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.teGoTo.Properties.DisplayFormat.FormatString = "0.0";
            this.teGoTo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teGoTo.Properties.EditFormat.FormatString = "0.0";
            this.teGoTo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teGoTo.Properties.ValidateOnEnterKey = true;
            this.teGoTo.Size = new System.Drawing.Size(76, 20);
            this.teGoTo.TabIndex = 49;
            this.teGoTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.teGoToKeyPress);
            this.teGoTo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.teRangeMinMaxMouseDown);
            this.teGoTo.MouseLeave += new System.EventHandler(this.teGoToLeave);
            // 
            // teRangeMax
            // 
            this.teRangeMax.EditValue = "";
            this.teRangeMax.Location = new System.Drawing.Point(206, 98);
            this.teRangeMax.Name = "teRangeMax";
            this.teRangeMax.Properties.Appearance.Options.UseTextOptions = true;
            this.teRangeMax.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.teRangeMax.Properties.DisplayFormat.FormatString = "0.0";
            this.teRangeMax.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teRangeMax.Properties.EditFormat.FormatString = "0.0";
            this.teRangeMax.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teRangeMax.Properties.ValidateOnEnterKey = true;
            this.teRangeMax.Size = new System.Drawing.Size(76, 20);
            this.teRangeMax.TabIndex = 45;
            this.teRangeMax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.teRangeMinMaxMouseDown);
            this.teRangeMax.Validated += new System.EventHandler(this.teRangeMaxValidated);
            // 
            // teRangeMin
            // 
            this.teRangeMin.EditValue = "";
            this.teRangeMin.Location = new System.Drawing.Point(124, 98);
            this.teRangeMin.Name = "teRangeMin";
            this.teRangeMin.Properties.Appearance.Options.UseTextOptions = true;
            this.teRangeMin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.teRangeMin.Properties.DisplayFormat.FormatString = "0.0";
            this.teRangeMin.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teRangeMin.Properties.EditFormat.FormatString = "0.0";
            this.teRangeMin.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teRangeMin.Properties.ValidateOnEnterKey = true;
            this.teRangeMin.Size = new System.Drawing.Size(76, 20);
            this.teRangeMin.TabIndex = 43;
            this.teRangeMin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.teRangeMinMaxMouseDown);
            this.teRangeMin.Validated += new System.EventHandler(this.teRangeMinValidated);
            // 
            // lblGoto
            // 
            this.lblGoto.Appearance.Options.UseTextOptions = true;
            this.lblGoto.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblGoto.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblGoto.Location = new System.Drawing.Point(370, 78);
            this.lblGoto.Name = "lblGoto";
            this.lblGoto.Size = new System.Drawing.Size(76, 20);
            this.lblGoto.TabIndex = 48;
            this.lblGoto.Tag = "1";
            this.lblGoto.Text = "Go To";
            // 
            // lblCurrentPos
            // 
            this.lblCurrentPos.Appearance.Options.UseTextOptions = true;
            this.lblCurrentPos.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblCurrentPos.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCurrentPos.Location = new System.Drawing.Point(288, 78);
            this.lblCurrentPos.Name = "lblCurrentPos";
            this.lblCurrentPos.Size = new System.Drawing.Size(76, 20);
            this.lblCurrentPos.TabIndex = 46;
            this.lblCurrentPos.Tag = "1";
            this.lblCurrentPos.Text = "Current Pos";
            // 
            // lblRangeMax
            // 
            this.lblRangeMax.Appearance.Options.UseTextOptions = true;
            this.lblRangeMax.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblRangeMax.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRangeMax.Location = new System.Drawing.Point(206, 78);
            this.lblRangeMax.Name = "lblRangeMax";
            this.lblRangeMax.Size = new System.Drawing.Size(76, 20);
            this.lblRangeMax.TabIndex = 44;
            this.lblRangeMax.Tag = "1";
            this.lblRangeMax.Text = "Range Max";
            // 
            // lblRangeMin
            // 
            this.lblRangeMin.Appearance.Options.UseTextOptions = true;
            this.lblRangeMin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblRangeMin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRangeMin.Location = new System.Drawing.Point(124, 78);
            this.lblRangeMin.Name = "lblRangeMin";
            this.lblRangeMin.Size = new System.Drawing.Size(76, 20);
            this.lblRangeMin.TabIndex = 42;
            this.lblRangeMin.Tag = "1";
            this.lblRangeMin.Text = "Range Min";
            // 
            // cbUnits
            // 
            this.cbUnits.Location = new System.Drawing.Point(8, 98);
            this.cbUnits.Name = "cbUnits";
            this.cbUnits.Properties.Appearance.Options.UseTextOptions = true;
            this.cbUnits.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cbUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.cbUnits.Properties.Items.AddRange(new object[] {
            "Degrees",
            "Linear English",
            "Linear Metric",
            "Zoom",
            "Focus"});
            this.cbUnits.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbUnits.Size = new System.Drawing.Size(110, 20);
            this.cbUnits.TabIndex = 41;
            this.cbUnits.SelectedIndexChanged += new System.EventHandler(this.cbUnitsSelectedIndexChanged);
            this.cbUnits.MouseDown += new System.Windows.Forms.MouseEventHandler(this.teRangeMinMaxMouseDown);
            // 
            // btnResetAxis
            // 
            this.btnResetAxis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetAxis.Location = new System.Drawing.Point(1184, 95);
            this.btnResetAxis.Name = "btnResetAxis";
            this.btnResetAxis.Size = new System.Drawing.Size(90, 23);
            this.btnResetAxis.TabIndex = 54;
            this.btnResetAxis.Text = "Reset Axis";
            this.btnResetAxis.Click += new System.EventHandler(this.btnResetAxisClick);
            // 
            // btnMarkEnd
            // 
            this.btnMarkEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMarkEnd.Location = new System.Drawing.Point(1200, 8);
            this.btnMarkEnd.Name = "btnMarkEnd";
            this.btnMarkEnd.Size = new System.Drawing.Size(74, 23);
            this.btnMarkEnd.TabIndex = 39;
            this.btnMarkEnd.Text = "Mark End";
            this.btnMarkEnd.Click += new System.EventHandler(this.btnMarkEndClick);
            // 
            // btnMarkBegin
            // 
            this.btnMarkBegin.Location = new System.Drawing.Point(8, 8);
            this.btnMarkBegin.Name = "btnMarkBegin";
            this.btnMarkBegin.Size = new System.Drawing.Size(74, 23);
            this.btnMarkBegin.TabIndex = 35;
            this.btnMarkBegin.Text = "Mark Begin";
            this.btnMarkBegin.Click += new System.EventHandler(this.btnMarkBeginClick);
            // 
            // ceReversed
            // 
            this.ceReversed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ceReversed.Location = new System.Drawing.Point(1104, 12);
            this.ceReversed.Name = "ceReversed";
            this.ceReversed.Properties.Caption = "Reversed";
            this.ceReversed.Size = new System.Drawing.Size(90, 19);
            this.ceReversed.TabIndex = 38;
            this.ceReversed.CheckedChanged += new System.EventHandler(this.ceReversedCheckedChanged);
            // 
            // btnStopContinuous
            // 
            this.btnStopContinuous.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStopContinuous.Appearance.ForeColor = System.Drawing.Color.Red;
            this.btnStopContinuous.Appearance.Options.UseForeColor = true;
            this.btnStopContinuous.Location = new System.Drawing.Point(1004, 94);
            this.btnStopContinuous.Name = "btnStopContinuous";
            this.btnStopContinuous.RepeatInterval = 500;
            this.btnStopContinuous.Size = new System.Drawing.Size(56, 23);
            this.btnStopContinuous.TabIndex = 61;
            this.btnStopContinuous.Text = "<>";
            this.btnStopContinuous.Visible = false;
            this.btnStopContinuous.Click += new System.EventHandler(this.btnStopContinuousClick);
            // 
            // btnBumpForwardLarge
            // 
            this.btnBumpForwardLarge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBumpForwardLarge.Location = new System.Drawing.Point(1094, 95);
            this.btnBumpForwardLarge.Name = "btnBumpForwardLarge";
            this.btnBumpForwardLarge.RepeatInterval = 500;
            this.btnBumpForwardLarge.Size = new System.Drawing.Size(56, 23);
            this.btnBumpForwardLarge.TabIndex = 53;
            this.btnBumpForwardLarge.Text = ">>";
            this.btnBumpForwardLarge.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnBumpMouseDown);
            this.btnBumpForwardLarge.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnBumpMouseUp);
            // 
            // btnBumpForwardSmall
            // 
            this.btnBumpForwardSmall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBumpForwardSmall.Location = new System.Drawing.Point(1034, 95);
            this.btnBumpForwardSmall.Name = "btnBumpForwardSmall";
            this.btnBumpForwardSmall.RepeatInterval = 500;
            this.btnBumpForwardSmall.Size = new System.Drawing.Size(56, 23);
            this.btnBumpForwardSmall.TabIndex = 52;
            this.btnBumpForwardSmall.Text = ">";
            this.btnBumpForwardSmall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnBumpMouseDown);
            this.btnBumpForwardSmall.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnBumpMouseUp);
            // 
            // btnBumpBackSmall
            // 
            this.btnBumpBackSmall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBumpBackSmall.Location = new System.Drawing.Point(974, 95);
            this.btnBumpBackSmall.Name = "btnBumpBackSmall";
            this.btnBumpBackSmall.RepeatInterval = 500;
            this.btnBumpBackSmall.Size = new System.Drawing.Size(56, 23);
            this.btnBumpBackSmall.TabIndex = 51;
            this.btnBumpBackSmall.Text = "<";
            this.btnBumpBackSmall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnBumpMouseDown);
            this.btnBumpBackSmall.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnBumpMouseUp);
            // 
            // btnBumpBackLarge
            // 
            this.btnBumpBackLarge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBumpBackLarge.Location = new System.Drawing.Point(914, 95);
            this.btnBumpBackLarge.Name = "btnBumpBackLarge";
            this.btnBumpBackLarge.RepeatInterval = 500;
            this.btnBumpBackLarge.Size = new System.Drawing.Size(56, 23);
            this.btnBumpBackLarge.TabIndex = 50;
            this.btnBumpBackLarge.Text = "<<";
            this.btnBumpBackLarge.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnBumpMouseDown);
            this.btnBumpBackLarge.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnBumpMouseUp);
            // 
            // trackBarPosition
            // 
            this.trackBarPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarPosition.EditValue = 608;
            this.trackBarPosition.Location = new System.Drawing.Point(8, 42);
            this.trackBarPosition.Name = "trackBarPosition";
            this.trackBarPosition.Properties.Alignment = DevExpress.Utils.VertAlignment.Bottom;
            this.trackBarPosition.Properties.AutoSize = false;
            this.trackBarPosition.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.trackBarPosition.Properties.LargeChange = 100;
            this.trackBarPosition.Properties.Maximum = 1000;
            this.trackBarPosition.Properties.SmallChange = 10;
            this.trackBarPosition.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarPosition.Size = new System.Drawing.Size(1266, 32);
            this.trackBarPosition.TabIndex = 36;
            this.trackBarPosition.TrackbarUpdateInterval = daldaDex.Shared.TrackbarUpdateIntervalType.Direct;
            this.trackBarPosition.Value = 608;
            // 
            // PositionPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblMarkEndPosition);
            this.Controls.Add(this.btnStopContinuous);
            this.Controls.Add(this.ceContinuous);
            this.Controls.Add(this.lblMotorDirectionRight);
            this.Controls.Add(this.lblMotorDirectionLeft);
            this.Controls.Add(this.lblMotorCurrentPrompt);
            this.Controls.Add(this.lblMotorCurrentValue);
            this.Controls.Add(this.ceAnalogMode);
            this.Controls.Add(this.lblCurrentPos2);
            this.Controls.Add(this.lblMotorPosition);
            this.Controls.Add(this.lblAxisName);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.teGoTo);
            this.Controls.Add(this.teRangeMax);
            this.Controls.Add(this.teRangeMin);
            this.Controls.Add(this.lblGoto);
            this.Controls.Add(this.lblCurrentPos);
            this.Controls.Add(this.lblRangeMax);
            this.Controls.Add(this.lblRangeMin);
            this.Controls.Add(this.cbUnits);
            this.Controls.Add(this.btnResetAxis);
            this.Controls.Add(this.btnMarkEnd);
            this.Controls.Add(this.btnMarkBegin);
            this.Controls.Add(this.btnBumpForwardLarge);
            this.Controls.Add(this.btnBumpForwardSmall);
            this.Controls.Add(this.btnBumpBackSmall);
            this.Controls.Add(this.btnBumpBackLarge);
            this.Controls.Add(this.trackBarPosition);
            this.Controls.Add(this.ceReversed);
            this.Name = "PositionPanel";
            this.Size = new System.Drawing.Size(1282, 121);
            ((System.ComponentModel.ISupportInitialize)(this.ceContinuous.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAnalogMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teGoTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRangeMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teRangeMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceReversed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPosition)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Shown in place of moving when the selected axis is in continuous mode; it is placed
        /// between the bump buttons by UpdateBumpButtons.
        /// </summary>
        private KCButton btnStopContinuous;
        private DevExpress.XtraEditors.CheckEdit ceContinuous;
        private DevExpress.XtraEditors.LabelControl lblMotorDirectionRight;
        private DevExpress.XtraEditors.LabelControl lblMotorDirectionLeft;
        private DevExpress.XtraEditors.LabelControl lblMotorCurrentPrompt;
        private DevExpress.XtraEditors.LabelControl lblMotorCurrentValue;
        private DevExpress.XtraEditors.CheckEdit ceAnalogMode;
        private DevExpress.XtraEditors.LabelControl lblCurrentPos2;
        private DevExpress.XtraEditors.LabelControl lblMotorPosition;
        private DevExpress.XtraEditors.LabelControl lblAxisName;
        private DevExpress.XtraEditors.LabelControl lblUnits;
        private DevExpress.XtraEditors.TextEdit teGoTo;
        private DevExpress.XtraEditors.TextEdit teRangeMax;
        private DevExpress.XtraEditors.TextEdit teRangeMin;
        private DevExpress.XtraEditors.LabelControl lblGoto;
        private DevExpress.XtraEditors.LabelControl lblCurrentPos;
        private DevExpress.XtraEditors.LabelControl lblRangeMax;
        private DevExpress.XtraEditors.LabelControl lblRangeMin;
        private DevExpress.XtraEditors.ComboBoxEdit cbUnits;
        private DevExpress.XtraEditors.SimpleButton btnResetAxis;
        private DevExpress.XtraEditors.SimpleButton btnMarkEnd;
        private DevExpress.XtraEditors.SimpleButton btnMarkBegin;
        /// <summary>
        /// The four bump buttons are compared by reference in btnBumpMouseDown to pick coarse steps
        /// and direction.
        /// </summary>
        private KCMotorButton btnBumpForwardLarge;
        private KCMotorButton btnBumpForwardSmall;
        private KCMotorButton btnBumpBackSmall;
        private KCMotorButton btnBumpBackLarge;
        /// <summary>
        /// Range 0..1000 from the designer; in analog mode 500 is the centre that the slider
        /// returns to on release.
        /// </summary>
        private KCTrackBarControl trackBarPosition;
        private DevExpress.XtraEditors.CheckEdit ceReversed;
        /// <summary>
        /// Hidden unless DisplayEncoderCounts is on, as set in UpdatePositionLabels.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblMarkEndPosition;
        #endregion
    }
}
