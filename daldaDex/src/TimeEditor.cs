using System;
using System.Drawing;
using System.Windows.Forms;

namespace daldaDex
{
    public partial class TimeEditor : UserControl
    {
        private readonly Color disabledColor;
        private readonly Color saveColor;
        private bool settingTime;
        private bool showDays;
        private bool showDeciseconds;
        private bool showCentiseconds;
        private bool showMilliseconds;

        public TimeEditor()
        {
            InitializeComponent();

            // Hides the sub-second field and sizes the control while all three sub-second flags
            // are still false.
            ShowMillisecondEditor();

            // The designer places the days field at the left; everything shifts left by its width
            // plus a 4 px gap because days start hidden, and ShowDays shifts it back.
            foreach (Control control in Controls)
                control.Left -= seDays.Width + 4;

            // Adding DarkGray disabled controls.

            saveColor = Color.White;
            disabledColor = Color.DarkGray;

            lblDays.Visible = false;
            seDays.Visible = false;
            this.seDays.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.seHours.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.seMinutes.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.seSeconds.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.seMilliseconds.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.seMinutes.Properties.AppearanceDisabled.ForeColor = disabledColor;
            this.seHours.Properties.AppearanceDisabled.ForeColor = disabledColor;
            this.seSeconds.Properties.AppearanceDisabled.ForeColor = disabledColor;
            this.seMilliseconds.Properties.AppearanceDisabled.ForeColor = disabledColor;
            this.seDays.Properties.AppearanceDisabled.ForeColor = disabledColor;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                // Kept out of design mode so the designer still shows the AppWorkspace background.
                BackColor = Color.Transparent;
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            // Labels are recolored by hand; the spin edits get the same gray through
            // AppearanceDisabled in the constructor.
            lblDays.ForeColor = Enabled ? saveColor : disabledColor;
            lblHours.ForeColor = Enabled ? saveColor : disabledColor;
            lblMinutes.ForeColor = Enabled ? saveColor : disabledColor;
            lblSeconds.ForeColor = Enabled ? saveColor : disabledColor;
            lblMilliseconds.ForeColor = Enabled ? saveColor : disabledColor;
        }

        /// <summary>
        ///     Used when you want to remove sub seconds constraints - e.g. Time of next maneuver node is always a full second?
        /// </summary>
        public void DisableSubSeconds()
        {
            // Only the sub-second field is disabled; it stays visible and keeps its current value
            // in Time.
            lblMilliseconds.ForeColor = disabledColor;
            seMilliseconds.Enabled = false;
        }

        public TimeSpan MinimumTime { private get; set; }
        public TimeSpan MaximumTime { private get; set; }

        //This method is to limit the seconds and milliseconds editors min numeric so that the field can't be zero while
        //the total time doesn't equal MinimumTime.
        //This is needed because if you set a minimum time of say 1 second, zero milliseconds are fine for the user to enter,
        //they will be automatically adjusted to comply with the mimimum time.
        //However, if you have a minimum time of 1 second 1 millisecond, and you enter e.g. 2 seconds 1 millisecond, and change
        //the seconds field to 1 second 1 millisecond untill you correct the milliseconds field, the time is 1 second 0 millisecond
        //The spin edit control tries to set the time to 1 second one millisecond, but the time set event handler adjusts the time to the mimimum, the spin
        //edits then display 1 second 0 millisecond!
        //Putting in this code to limit the minimum field values the user can enter if they are on the biggest field, units of seconds
        //or milliseconds, depending on if the control is showing milliseconds.

        private void UpdateControlMinMax(TimeSpan time)
        {
            //make sure the minimum time has been set - it won't have been when initialising
            if (MinimumTime == TimeSpan.Zero)
            {
                // A zero MinimumTime is taken as not yet set, and the designer minimums stay as
                // they are.
                return;
            }

            // Both limits are reset first so the field that is not visible keeps no stale minimum
            // of 1.
            seSeconds.Properties.MinValue = 0;
            seMilliseconds.Properties.MinValue = 0;

            if (seMilliseconds.Visible)
            {
                // While the total is under one second, the smallest field may not drop to 0, so
                // the user cannot pass through a zero duration that would be clamped back to
                // MinimumTime.
                seMilliseconds.Properties.MinValue = time < TimeSpan.FromSeconds(1) ? 1 : 0;
            }
            else
            {
                seSeconds.Properties.MinValue = time < TimeSpan.FromMinutes(1) ? 1 : 0;
            }
        }

        public TimeSpan Time
        {
            get
            {

                var milliseconds = 0;
                // The sub-second field is scaled to milliseconds with deciseconds checked first,
                // then centiseconds, then milliseconds; 5 tenths gives 500 ms. With none shown,
                // the field is ignored.
                if (ShowDeciseconds)
                    milliseconds = (int)(seMilliseconds.Value * 100);

                else if (ShowCentiseconds)
                    milliseconds = (int)(seMilliseconds.Value * 10);

                else if (ShowMilliseconds)
                    milliseconds = (int)seMilliseconds.Value;

                return new TimeSpan((int)seDays.Value, (int)seHours.Value, (int)seMinutes.Value, (int)seSeconds.Value, milliseconds);
            }
            set
            {
                // Raised while the spin edits are written one by one, so SpinEditValueChanged
                // ignores the intermediate values instead of clamping or re-entering this setter
                // for each field.
                settingTime = true;

                if (value < MinimumTime)
                    value = MinimumTime;
                if (value > MaximumTime)
                    value = MaximumTime;

                seDays.Value = showDays ? value.Days : 0;
                // Without a days field the hours field carries whole days as hours, e.g. 1 day 3
                // hours shows as 27; ShowDays raises the hours limit to 99 for this.
                seHours.Value = showDays ? value.Hours : (value.Days * 24) + value.Hours;
                seMinutes.Value = value.Minutes;
                seSeconds.Value = value.Seconds;
               
                decimal milliseconds = 0;
                if (ShowDeciseconds)
                    milliseconds = Convert.ToDecimal(value.Milliseconds / 100);

                else if (ShowCentiseconds)
                    milliseconds = Convert.ToDecimal(value.Milliseconds / 10);

                else if (ShowMilliseconds)
                    milliseconds = Convert.ToDecimal(value.Milliseconds);

                seMilliseconds.Value = milliseconds;
                    
                // Called after clamping, so the limits follow the value the fields now hold.
                UpdateControlMinMax(value);
                settingTime = false;
            }
        }

        private void SetWidth()
        {
            if (showDeciseconds || showCentiseconds || showMilliseconds)
                Width = seMilliseconds.Left + seMilliseconds.Width + 1;
            else
                Width = seSeconds.Left + seSeconds.Width + 1;
        }

        public bool ShowDays
        {
            set
            {
                // Moves the controls only when the state actually changes, so setting the same
                // value twice does not shift the layout twice.
                if (value && !showDays)
                {
                    foreach (Control control in Controls)
                        control.Left += seDays.Width + 4;
                }
                else if (!value && showDays)
                {
                    foreach (Control control in Controls)
                        control.Left -= seDays.Width + 4;
                }

                showDays = value;

                lblDays.Visible = value;
                seDays.Visible = value;
                // With days shown, hours wrap at 23; otherwise they hold up to 99 total hours.
                seHours.Properties.MaxValue = value ? 23 : 99;
                SetWidth();
            }
        }

        private void ShowMillisecondEditor()
        {
            var show = showDeciseconds || showCentiseconds || showMilliseconds;
            lblDecimalPoint.Visible = show;
            lblMilliseconds.Visible = show;
            seMilliseconds.Visible = show;            
            SetWidth();
        }

        public bool ShowDeciseconds
        {
            private get { return showDeciseconds; }
            set
            {
                showDeciseconds = value;
                ShowMillisecondEditor();
                // MaxValue and the label text come from whichever Show property was set last;
                // clearing ShowMilliseconds leaves them as they are.
                seMilliseconds.Properties.MaxValue = 9;
                lblMilliseconds.Text = "DSec";
            }
        }

        public bool ShowCentiseconds
        {
            private get { return showCentiseconds; }
            set
            {
                showCentiseconds = value;
                ShowMillisecondEditor();
                seMilliseconds.Properties.MaxValue = 99;
                lblMilliseconds.Text = "CSec";
            }
        }
        
        public bool ShowMilliseconds
        {
            private get { return showMilliseconds; }
            set
            {
                showMilliseconds = value;
                ShowMillisecondEditor();
                if (value)
                {
                    seMilliseconds.Properties.MaxValue = 999;
                    lblMilliseconds.Text = "MSec";
                }
            }
        }

        public event EventHandler EditValueChanged;

        private void SpinEditValueChanged(object sender, EventArgs e)
        {
            // setting time on the control causes a edit value changed event to be generated
            // in which case we don't want to do anything so test the setting time field to find out
            if (!settingTime)
            {
                var newTime = Time;

                if (newTime < MinimumTime)
                {
                    // Assigning Time sets settingTime, so the change events raised by the clamped
                    // values do not come back here; EditValueChanged is still raised once below.
                    Time = MinimumTime;
                }
                else if (newTime > MaximumTime)
                {
                    Time = MaximumTime;
                }
                else
                {
                    UpdateControlMinMax(newTime);
                }

                // Copied to a local so a handler removed between the null check and the call is
                // not invoked on null.
                var handler = EditValueChanged;
                handler?.Invoke(this, new EventArgs());
            }
        }
    }
}
