/*
 * Binds the time-lapse settings editors to the current move and keeps three linked quantities
 * consistent: whichever of run time, move photos or delay is chosen as the calculated value is
 * derived from the others, and the total time is then refreshed. Edit handlers write the edited
 * value into the move, call Calculate, and post "TimePanelUpdateNeeded". Whenever code rather than
 * the user sets an editor, Tag is set to 1 first and cleared afterwards, and every handler returns
 * early while Tag is non-null, so programmatic updates do not write back into the move or recurse.
 * UpdateControls loads the whole panel from the move.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using DevExpress.Utils;

using daldaDex.Shared;

namespace daldaDex
{
    public partial class TimeLapsePanel : XtraUserControl
    {
        /// <summary>
        /// Read through MoveManager on every access, so the panel always follows whichever move is
        /// current rather than a stored reference.
        /// </summary>
        private KCMove currentMove { get { return MoveManager.CurrentMove; } }
        private AxisList axisList { get { return currentMove.AxisList; } }

        /// <summary>
        /// Starts as RunTime, the enum's zero value, until the user picks another option in
        /// rgCalculatedValue.
        /// </summary>
        CalculatedValue calculatedValue;

        public TimeLapsePanel()
        {
            InitializeComponent();

            tseDelay.Tag = "DELAY";
            tseExposure.Tag = "EXP";
            tseMoveTime.Tag = "MOVE";
            tseClipLength.Tag = "DEFAULTMS";

            // Items are added in kFrameRates order, so a combo index is also an index into
            // kFrameRates, which cbFrameRateEditValueChanged relies on.
            foreach (var r in GUIGlobal.kFrameRates) cbFrameRate.Properties.Items.Add(Convert.ToString(r, CultureInfo.CurrentCulture));

            lciMovePhotos.SetDisabledColor();

            ConfigureMoveEdit(seMovePhotos);
            ConfigureMoveEdit(sePreMovePhotos);
            ConfigureMoveEdit(sePostMovePhotos);
        }

        void ConfigureMoveEdit(SpinEdit se)
        {
            // Limits the editor to whole numbers up to kMaxPhotos; buffered firing delays
            // EditValueChanged while the user is still spinning, so each step does not trigger a
            // recalculation.
            se.Properties.MaxValue = KCMove.kMaxPhotos;
            se.Properties.EditMask = "N00";
            se.Properties.IsFloatValue = false;
            se.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            NotificationCenterManager.Instance.AddObserver((Notification notification) =>
            {
                // Notifications posted by this panel are skipped; the body runs under the Tag
                // guard so setting the frame rate index does not re-enter
                // cbFrameRateEditValueChanged.
                if (notification.Sender == this) return;
                Tag = 1;
                if (ceExternalIntervalometer.Checked)
                    UpdateMotorInput();
                else
                {
                    cbFrameRate.SelectedIndex = GUIGlobal.FrameRateIndex;
                    UpdateClipLengthFromPhotos();
                    Calculate();
                }
                Tag = null;
            }, "CameraSettingsChanged");

            UpdateEnabled();

            lciCalculatedDelay.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Total time and calculated delay are always read-only; the field currently being
        /// calculated is disabled. For Photos, clip length and frame rate are disabled too, because
        /// photos are turned into clip length rather than the reverse.
        /// </summary>
        public void UpdateEnabled()
        {
            teTotalTime.Enabled = false;
            teCalculatedDelay.Enabled = false;

            lciDelay.Enabled = (calculatedValue != CalculatedValue.Delay);
            lciMoveTime.Enabled = (calculatedValue != CalculatedValue.RunTime);
            lciMovePhotos.Enabled = (calculatedValue != CalculatedValue.Photos);
            lciClipLength.Enabled = (calculatedValue != CalculatedValue.Photos);
            lciFrameRate.Enabled = (calculatedValue != CalculatedValue.Photos);
        }

        /// <summary>
        /// With an external intervalometer the internal timing fields, mode, pre/post photos and
        /// test fire are hidden; the motor input group appears only when both the external option
        /// and Brain.IsDorvaNia hold.
        /// </summary>
        void UpdateExternalIntervalometer()
        {
            var v = currentMove.TimeLapseExternalIntervalometer;

            var lv = DevExpressHelper.LayoutVisible(!v);
            lciDelay.Visibility = lv;
            lciExposure.Visibility = lv;
            lciMoveTime.Visibility = lv;
            lciCalculatedValue.Visibility = lv;
            lcgVideoClip.Visibility = lv;
            lcgTimeLapseMode.Visibility = lv;
            lcgMotorInput.Visibility = DevExpressHelper.LayoutVisible(Brain.IsDorvaNia && v);
            lcgPrePostPhotos.Visibility = lv;
            lcgTestFire.Visibility = lv;
        }

        void UpdateMotorInput()
        {
            var motors = axisList.IPosAxisList();

            cbMotorInput.Properties.Items.Clear();
            cbMotorInput.Properties.Items.AddRange(motors);

            var a = currentMove.TimeLapseExtIntInputAddr;
            // A stored input address above zero selects that motor's axis; zero means none stored,
            // so the axis marked as input is used. With no match the first item is selected.
            var axis = a > 0 ? axisList.AxisWithMotorAddress(a) : axisList.AxisWithInputSelected();
            if (axis == null)
                cbMotorInput.SelectedIndex = 0;
            else
                cbMotorInput.SelectedItem = axis.AxisName;
        }

        /// <summary>
        /// Editors are filled under the Tag guard so none of their change handlers write back into
        /// the move.
        /// </summary>
        public void UpdateControls()
        {
            Tag = 1;
            DisplayDelay();
            tseExposure.TimeSpan = currentMove.TimeLapseExposure;
            tseMoveTime.TimeSpan = currentMove.TimeLapseRunTime;
            seMovePhotos.EditValue = currentMove.TimeLapseMovePhotos;
            sePreMovePhotos.EditValue = currentMove.TimeLapsePreMovePhotos;
            sePostMovePhotos.EditValue = currentMove.TimeLapsePostMovePhotos;
            rgCalculatedValue.SelectedIndex = (int)calculatedValue;
            rgTimeLapseMode.SelectedIndex = (int)currentMove.TimeLapseMode;
            ceExternalIntervalometer.Checked = currentMove.TimeLapseExternalIntervalometer;
            cbFrameRate.SelectedIndex = GUIGlobal.FrameRateIndex;
            UpdateMotorInput();
            Tag = null;

            DisplayTotalTime();
            UpdateClipLengthFromPhotos();

            lcgExternalIntervalometer.Visibility = DevExpressHelper.LayoutVisible(Brain.TimeLapseExternalIntervalometerSupported);
            UpdateExternalIntervalometer();
        }

        void DisplayDelay()
        {
            // The editor shows the delay rounded to whole seconds, e.g. 2.6 s shows as 3 s, while
            // teCalculatedDelay shows the value passed with precision 1.
            tseDelay.TimeSpan = TimeSpan.FromSeconds(Math.Round(currentMove.TimeLapseDelay.TotalSeconds));
            lciCalculatedDelay.SetDisabledColor(KCColors.RedColor);
            teCalculatedDelay.Properties.AppearanceDisabled.TextOptions.HAlignment = HorzAlignment.Far;
            teCalculatedDelay.Text = currentMove.TimeLapseDelay.TimeIntervalString(1);
        }

        void DisplayTotalTime()
        {
            // The total time label turns red when the move reports an invalid total run time.
            if (currentMove.ValidTotalRunTime())
                lciTotalTime.SetDisabledColor();
            else
                lciTotalTime.SetDisabledColor(KCColors.RedColor);

            teTotalTime.Text = currentMove.TimeLapseTotalTimeRounded.TimeIntervalString(DeveloperHelper.Instance.ShowRunTimeDeciseconds ? 1 : 0);
        }

        void UpdateClipLengthFromPhotos()
        {
            // The move's clip length is overwritten with the value derived from its photo count
            // before the editor is refreshed.
            currentMove.ClipLength = currentMove.ClipLengthFromPhotos();
            tseClipLength.TimeSpan = currentMove.ClipLength;
        }

        void UpdatePhotos()
        {
            Tag = 1;
            seMovePhotos.EditValue = currentMove.TimeLapseMovePhotos;
            Tag = null;
        }

        /// <summary>
        /// Recomputes only the selected quantity, then always recomputes the total time and
        /// notifies listeners, so any edit leaves total time current.
        /// </summary>
        void Calculate()
        {
            switch (calculatedValue)
            {
                case CalculatedValue.RunTime:
                    currentMove.CalculateTimeLapseRunTime();
                    tseMoveTime.TimeSpan = currentMove.TimeLapseRunTime;
                    break;
                case CalculatedValue.Photos:
                    currentMove.CalculateTimeLapsePhotos();
                    UpdatePhotos();
                    UpdateClipLengthFromPhotos();
                    break;
                case CalculatedValue.Delay:
                    currentMove.CalculateTimeLapseDelay();
                    DisplayDelay();
                    break;
                default:
                    break;
            }
            currentMove.CalculateTimeLapseTotalTime();
            DisplayTotalTime();
            NotificationCenterManager.Instance.PostNotification("TimePanelUpdateNeeded");
        }

        private void tseDelayEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;

            currentMove.TimeLapseDelay = tseDelay.TimeSpan;
            DisplayDelay();
            Calculate();
        }

        private void tseExposureEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;

            currentMove.TimeLapseExposure = tseExposure.TimeSpan;
            Calculate();
        }

        private void tseMoveTimeEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;

            currentMove.TimeLapseRunTime = tseMoveTime.TimeSpan;
            Calculate();
        }

        /// <summary>
        /// All three photo spin edits share this handler. A move photo change also rebuilds clip
        /// length and reruns Calculate; pre and post move photos only affect the total time.
        /// </summary>
        private void sePhotosEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;

            SpinEdit se = (SpinEdit)sender;
            uint v = Convert.ToUInt32(se.EditValue);
            if (se == seMovePhotos)
            {
                currentMove.TimeLapseMovePhotos = v;
                UpdatePhotos();
                UpdateClipLengthFromPhotos();
                Calculate();
                return;
            }
            else if (se == sePreMovePhotos)
                currentMove.TimeLapsePreMovePhotos = v;
            else
                currentMove.TimeLapsePostMovePhotos = v;
            currentMove.CalculateTimeLapseTotalTime();
            DisplayTotalTime();
            NotificationCenterManager.Instance.PostNotification("TimePanelUpdateNeeded");
        }

        /// <summary>
        /// Only changes which field is derived and which editors are enabled; nothing is
        /// recalculated until the next edit.
        /// </summary>
        private void rgCalculatedValueSelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;

            calculatedValue = (CalculatedValue)rgCalculatedValue.SelectedIndex;
            UpdateEnabled();
        }

        private void tseClipLengthCustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // Shows two fractional digits, although the edit mask allows three; 1.5 s displays as
            // 0.00:00:01.50.
            e.DisplayText = ((TimeSpan)e.Value).ToString(@"d\.hh\:mm\:ss\.ff");
        }

        /// <summary>
        /// The reverse of UpdateClipLengthFromPhotos: the typed clip length sets the move photo
        /// count, then the selected value is recalculated.
        /// </summary>
        private void tseClipLengthEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;

            currentMove.ClipLength = tseClipLength.TimeSpan;
            currentMove.TimeLapseMovePhotos = currentMove.PhotosFromClipLength();
            UpdatePhotos();
            Calculate();
        }

        private void cbFrameRateEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;
            // The selected index picks the matching entry of kFrameRates, since the combo items
            // were added in that order.
            GUIGlobal.FrameRate = GUIGlobal.kFrameRates[cbFrameRate.SelectedIndex];
            UpdateClipLengthFromPhotos();
            Calculate();
            NotificationCenterManager.Instance.PostNotification("TimePanelUpdateNeeded");
        }

        private void rgTimeLapseModeSelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;

            // Radio item indices map directly to KCTimeLapseMode by cast, so item order must match
            // the enum.
            currentMove.TimeLapseMode = (KCTimeLapseMode)rgTimeLapseMode.SelectedIndex;
        }

        private void cbMotorInputSelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;

            var name = (string)cbMotorInput.SelectedItem;
            var axis = axisList.AxisWithAxisName(name);
            // An unknown name stores address 0, which UpdateMotorInput treats as no stored
            // address.
            currentMove.TimeLapseExtIntInputAddr = axis != null ? axis.MotorAddr : (byte)0;
        }

        private void ceExternalIntervalometerCheckedChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;

            currentMove.TimeLapseExternalIntervalometer = ceExternalIntervalometer.Checked;
            if (ceExternalIntervalometer.Checked)
            {
                // External intervalometer mode forces Shoot Move Shoot; the radio group is updated
                // under the guard so its handler does not run again.
                currentMove.TimeLapseMode = KCTimeLapseMode.ShootMoveShoot;
                Tag = 1;
                rgTimeLapseMode.SelectedIndex = (int)currentMove.TimeLapseMode;
                Tag = null;
            }
            UpdateExternalIntervalometer();
            axisList.CreateCurvePoints();
            NotificationCenterManager.Instance.PostNotification("TimePanelUpdateNeeded");
        }

        private void btnTestFireClick(object sender, EventArgs e)
        {
            // After firing, the button stays disabled for the exposure time plus one second; a 2.5
            // s exposure gives a 3500 ms interval. The Windows Forms timer ticks on the UI thread
            // and stops itself after the first tick.
            Brain.SendTakePicture(0, (float)currentMove.TimeLapseExposure.TotalSeconds);
            btnTestFire.Enabled = false;

            var t = new Timer();
            t.Tick += (object o, EventArgs args) =>
            {
                t.Stop();
                btnTestFire.Enabled = true;
            };
            t.Interval = (int)((currentMove.TimeLapseExposure.TotalSeconds + 1) * 1000);
            t.Start();
        }

        /// <summary>
        /// Member order must match the rgCalculatedValue items (Time, Photos, Delay), since the
        /// selected index is cast straight to this enum.
        /// </summary>
        enum CalculatedValue
        {
            RunTime,
            Photos,
            Delay
        }
    }
}
