/*
 * Walks the user through updating one motor's profile on DorvaNia. The caller assigns axis,
 * OnShown fills in the instructions, and Start sends a configure request and disables the form.
 * The update then ends in one of two ways: a MotorConfiguredNotificationHandler reply, or the
 * progress timer firing as a timeout. Both paths call FinishUpdate before Close. A zero status
 * writes the chosen profile type and the required version back to the axis and resets it.
 */
using System;
using System.Windows.Forms;

namespace daldaDex
{
    public class ChangeMotorProfile : DevExpress.XtraEditors.XtraForm
    {
        Timer progressTimer;

        /// <summary>
        /// Must be assigned before the form is shown, since OnShown and btnStartClick read it.
        /// Setting it also preselects the radio item for the axis's current profile type.
        /// </summary>
        public Axis axis
        {
            private get { return _axis; }
            set
            {
                _axis = value;
                // The radio index is cast to and from MotorProfileType, so item 0 (Slider, Pan or
                // Tilt) and item 1 (Zoom or Focus) must match that enum's values.
                rgProfileType.SelectedIndex = (int)_axis.ProfileType;
            }
        }
        Axis _axis;

        public ChangeMotorProfile()
        {
            InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
        }

        void EnableForm(bool enable)
        {
            Cursor = enable ? Cursors.Default : Cursors.WaitCursor;
            // Disabling the whole form also disables Cancel, and there is no control box, so the
            // dialog stays open until a reply or the timeout.
            Enabled = enable;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            lblInstructions.Text = "The MOTORNAME motor requires an updated profile in order to function correctly.\n\nPlease do the following:\n\n1) Disconnect all motors (other than the MOTORNAME motor) from DorvaNia.\n2) Select the proper profile type for this motor below.\n3) Click the Start button to begin updating this motor.\n\nIt may take up to two minutes to update the motor.".Replace("MOTORNAME", axis.AxisName.ToUpper());
        }

        void btnStartClick(object sender, EventArgs e)
        {
            // The reply handler is set before the request is sent, so a reply that arrives quickly
            // still has somewhere to go.
            Network.MotorConfiguredNotificationHandler = MotorConfiguredNotificationReceived;
            Network.IgnoreKeepAliveExpired = true;
            // 135000 ms is 135 seconds, a little over the two minutes the instructions promise.
            progressTimer = new Timer { Interval = 135000 };
            progressTimer.Tick += progressTimerTick;
            MotorProfileType profileType = (MotorProfileType)rgProfileType.SelectedIndex;
            Network.SendConfigureMotor(ConfigureMotorTask.ChangeProfile, axis.MotorAddress, axis.MotorAddress, profileType, axis.ProfileVersionRequired, axis.MotorName);
            progressTimer.Start();
            EnableForm(false);
        }

        /// <summary>
        /// Undoes what btnStartClick set up; clearing the handler keeps a late reply away from a
        /// closed form.
        /// </summary>
        private void FinishUpdate()
        {
            progressTimer.Stop();
            EnableForm(true);
            Network.IgnoreKeepAliveExpired = false;
            Network.MotorConfiguredNotificationHandler = null;
        }

        void MotorConfiguredNotificationReceived(byte statusCode)
        {
            // The reply may arrive off the UI thread, so Invoke re-enters this method on the
            // form's thread before any control is touched.
            if (InvokeRequired)
            {
                Invoke(new Action<byte>(MotorConfiguredNotificationReceived), new object[] { statusCode });
                return;
            }
            FinishUpdate();
            if (statusCode == 0)
            {
                axis.ProfileType = (MotorProfileType)rgProfileType.SelectedIndex;
                axis.ProfileVersion = axis.ProfileVersionRequired;
                axis.ResetAxis(false, true);
                ZaldaTix.DisplayMessage("The motor profile was successfully updated!");
            }
            else
            {
                string errorMessage;
                switch (statusCode)
                {
                    case 1:
                        errorMessage = "Error: Motor profile path not found.";
                        break;
                    case 2:
                        errorMessage = "Error: Motor profile not found.";
                        break;
                    case 3:
                        errorMessage = "Please make sure that all motors have been disconnected except for the one that is being updated.";
                        break;
                    default:
                        errorMessage = string.Format("Error: Unknown error code: {0}", statusCode);
                        break;
                }
                ZaldaTix.DisplayError("The motor profile was NOT sucessfully updated!\n" + errorMessage);
            }
            Close();
        }

        /// <summary>
        /// A Windows Forms timer tick, so it runs on the UI thread. It fires only if no
        /// notification arrived within 135 seconds.
        /// </summary>
        void progressTimerTick(object sender, EventArgs e)
        {
            FinishUpdate();
            ZaldaTix.DisplayError("The moor profile was NOT successfully updated!\nNo response was received from DorvaNia.");
            Close();
        }

        #region Designer

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnStart;
        protected DevExpress.XtraEditors.LabelControl lblInstructions;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.RadioGroup rgProfileType;
        private DevExpress.XtraEditors.LabelControl lblProfileType;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnStart = new DevExpress.XtraEditors.SimpleButton();
            this.lblInstructions = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.rgProfileType = new DevExpress.XtraEditors.RadioGroup();
            this.lblProfileType = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.rgProfileType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnStart.Location = new System.Drawing.Point(154, 245);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Start";
            this.btnStart.Click += new EventHandler(this.btnStartClick);
            // 
            // lblInstructions
            // 
            this.lblInstructions.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblInstructions.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblInstructions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInstructions.Location = new System.Drawing.Point(12, 12);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Padding = new Padding(3, 10, 0, 0);
            this.lblInstructions.Size = new System.Drawing.Size(440, 148);
            this.lblInstructions.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(235, 245);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // rgProfileType
            // 
            this.rgProfileType.EditValue = ((byte)(0));
            this.rgProfileType.Location = new System.Drawing.Point(163, 184);
            this.rgProfileType.Name = "rgProfileType";
            this.rgProfileType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(((byte)(0)), "Slider, Pan or Tilt"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(((byte)(1)), "Zoom or Focus")});
            this.rgProfileType.Size = new System.Drawing.Size(137, 51);
            this.rgProfileType.TabIndex = 3;
            // 
            // lblProfileType
            // 
            this.lblProfileType.Location = new System.Drawing.Point(163, 169);
            this.lblProfileType.Name = "lblProfileType";
            this.lblProfileType.Size = new System.Drawing.Size(89, 13);
            this.lblProfileType.TabIndex = 5;
            this.lblProfileType.Text = "Select Profile Type";
            // 
            // ChangeMotorProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(464, 278);
            this.ControlBox = false;
            this.Controls.Add(this.lblProfileType);
            this.Controls.Add(this.rgProfileType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblInstructions);
            this.Controls.Add(this.btnStart);
            this.Name = "ChangeMotorProfile";
            this.Text = "Update Motor Profile";
            ((System.ComponentModel.ISupportInitialize)(this.rgProfileType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
