/*
 * Fills the dialog from GUIGlobal, Brain and LicenseManager, keeps dependent controls consistent
 * through EnableControls, and writes the values back only when OK is clicked; the Cancel button
 * has a DialogResult but no handler, so cancelling leaves those settings untouched. The
 * calibration PIN is edited in a private copy that only OK commits. Password and Dropbox actions
 * are different: they take effect at once, whichever button closes the dialog. The
 * DropboxLinkChanged observer added in the constructor is removed in OnClosing.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Globalization;
using daldaDex.Shared;

namespace daldaDex
{
    public partial class ProgramSettings : XtraForm
    {
        /// <summary>
        /// Working copy of GUIGlobal.CalibrationPIN; zero means no PIN is set, so the old-PIN check
        /// is skipped.
        /// </summary>
        int calibrationPIN;
        public ProgramSettings()
        {
            InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
            // The offline DorvaNia case on Windows 8.1 or later creates a profile, and every
            // other case updates settings.
            btnWiFiUpdate.Text = !Network.Online && Brain.IsDorvaNia && Windows81Helper.IsWindows81OrGreater() ? "Create Wi-Fi Profile" : "Update Wi-Fi Settings";

            calibrationPIN = GUIGlobal.CalibrationPIN;
            // The designer limits this spinner to whole numbers from 1 to 100.
            seRapidReverseSpeed.EditValue = Brain.RapidReverseSpeed;

            ceDisplayFrames.Checked = GUIGlobal. ShowFrames;
            foreach(var rate in GUIGlobal.kFrameRates)
                cbFrameRate.Properties.Items.Add(Convert.ToString(rate, CultureInfo.CurrentCulture));
            // Items are added in kFrameRates order, so the same index addresses both the list and
            // the array when OK reads it back.
            cbFrameRate.SelectedIndex = GUIGlobal.FrameRateIndex;

            ceInitialTimeEnabled.Checked = GUIGlobal.RelativeTimeEnabled;
            // RelativeTime is a count of seconds shown as a time of day past DateTime.MinValue;
            // for example, 3723 shows as 01:02:03.
            teInitialDateTime.Time = DateTime.MinValue.AddSeconds(GUIGlobal.RelativeTime);

            gcDropbox.Text = LicenseManager.Manager.PremiumMode ? "Dropbox Support" : "Dropbox Support (Premium Feature)";
            var appDir = LicenseManager.Manager.IsDorvaNia ? @"Apps\daldaDex-CD\Win" : @"Apps\daldaDex-SS\Win";
            // Puts the licence-specific folder in place of the designer's placeholder path.
            lblDropboxDesc.Text = lblDropboxDesc.Text.Replace(@"Apps/daldaDex/Win", appDir);

            NotificationCenterManager.Instance.AddObserver(DropboxLinkChanged, "DropboxLinkChanged");
            // Called once directly to set the button caption; after that, the notification keeps
            // it current.
            DropboxLinkChanged(null);

            EnableControls();
        }

        /// <summary>
        /// Showing frames forces the initial time off and locks its checkbox. The frame-rate combo
        /// is enabled only while frames are shown. The time editor is enabled only while its
        /// checkbox is both enabled and checked.
        /// </summary>
        private void EnableControls()
        {
            btnWiFiUpdate.Enabled = (Network.Online || (Brain.IsDorvaNia && Windows81Helper.IsWindows81OrGreater()) || (Brain.IsUSB && Brain.WiFiClientModeSupported));
            btnSetBrainPassword.Enabled = Brain.Online && Brain.PasswordsSupported;
            
            btnLinkToDropbox.Enabled = LicenseManager.Manager.PremiumMode;
            btnSendAllFiles.Enabled = LicenseManager.Manager.PremiumMode;

            if (ceDisplayFrames.Checked)
                ceInitialTimeEnabled.Checked = false;
            cbFrameRate.Enabled = ceDisplayFrames.Checked;
            lblFrameRate.Enabled = cbFrameRate.Enabled;

            ceInitialTimeEnabled.Enabled = !ceDisplayFrames.Checked;
            teInitialDateTime.Enabled = ceInitialTimeEnabled.Enabled && ceInitialTimeEnabled.Checked;
            lblInitialTime.Enabled = teInitialDateTime.Enabled;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Stops the notification center from calling back into this form after it closes.
            NotificationCenterManager.Instance.RemoveObserver(DropboxLinkChanged, "DropboxLinkChanged");
            base.OnClosing(e);
        }

        private void DropboxLinkChanged(Notification p_notification)
        {
            btnLinkToDropbox.Text = Dropbox.Linked ? "Unlink From Dropbox" : "Link to Dropbox";
        }

        private void btnOKClick(object sender, EventArgs e)
        {
            GUIGlobal.CalibrationPIN = calibrationPIN;
            // The spinner's 1 to 100 range always fits in a byte.
            Brain.RapidReverseSpeed = Convert.ToByte(seRapidReverseSpeed.EditValue);

            GUIGlobal.ShowFrames = ceDisplayFrames.Checked;
            // Compares with FEqual rather than ==, so CameraSettingsChanged is posted only when
            // the rate actually changes.
            if (!Global.FEqual(GUIGlobal.kFrameRates[cbFrameRate.SelectedIndex], GUIGlobal.FrameRate))
            {
                GUIGlobal.FrameRate = GUIGlobal.kFrameRates[cbFrameRate.SelectedIndex];
                NotificationCenterManager.Instance.PostNotification("CameraSettingsChanged", new Notification(this, null));
            }

            GUIGlobal.RelativeTimeEnabled = ceInitialTimeEnabled.Checked;
            // Reverses the mapping used at load; any fraction of a second is dropped by the int
            // cast.
            GUIGlobal.RelativeTime = (int)(teInitialDateTime.Time - DateTime.MinValue).TotalSeconds;
        }

        private void btnResetAxisPINClick(object sender, EventArgs e)
        {
            var enterPIN = calibrationPIN == 0;
            if (!enterPIN)
            {
                var existingPIN = new PINEditor { Text = "Enter existing PIN" };
                // Cancelling the verification dialog leaves enterPIN false, so no new PIN is asked
                // for.
                if (existingPIN.ShowDialog() == DialogResult.OK)
                {
                    enterPIN = (existingPIN.PIN == calibrationPIN);
                    if (!enterPIN)
                        ZaldaTix.DisplayError("The PIN entered does not match the existing PIN");
                }
            }
            if (enterPIN)
            {
                var editor = new PINEditor
                {
                    PIN = calibrationPIN,
                    Text = "Enter new PIN"
                };
                editor.btnClear.Visible = true;
                if (editor.ShowDialog() == DialogResult.OK)
                    calibrationPIN = editor.PIN;
            }
        }

        private void btnWiFiUpdateClick(object sender, EventArgs e)
        {
            var setup = new WiFiConfigSetup();
            setup.ShowDialog();
        }

        private void btnSetBrainPasswordClick(object sender, EventArgs e)
        {
            if (!Brain.Online)
            {
                ZaldaTix.DisplayError("The Device must be online to make changes to the password.");
                return;
            }
            // A device with no password goes straight to setting a new one.
            var setPassword = !Brain.DeviceHasPassword;
            if (!setPassword)
            {
                var existingPassword = new PasswordEditor { Text = "Enter Existing Passwprd" };
                if (existingPassword.ShowDialog() == DialogResult.OK)
                {
                    setPassword = (existingPassword.Password == Brain.DevicePassword);
                    if (!setPassword)
                        ZaldaTix.DisplayError("The password entered does not match the existing Device password.");
                    else
                    {
                        // This runs as soon as the old password matches, before the new one is
                        // entered, so it still stands if the next prompt is cancelled.
                        Brain.UpdateUserPassword(existingPassword.Password);
                        NotificationCenterManager.Instance.PostNotification("UpdateCurrentAxis");
                    }
                }
            }
            if (setPassword)
            {
                var password = new PasswordEditor { Text = "Enter New Password" };
                if (password.ShowDialog() == DialogResult.OK)
                {
                    // Device and user passwords are both updated, and the settings are written
                    // right away, independent of OK or Cancel.
                    Brain.UpdateDevicePassword(password.Password);
                    Brain.UpdateUserPassword(password.Password);

                    Settings.WriteSettings();
                }
            }
        }

        private void ceDisplayFramesCheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void ceInitialTimeEnabledCheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void btnLinkToDropboxClick(object sender, EventArgs e)
        {
            // The button caption is not changed here; only DropboxLinkChanged updates it.
            if (Dropbox.Linked)
                Dropbox.UnlinkFromDropbox();
            else
                Dropbox.LinkToDropbox();
        }

        private void btnSendAllFilesClick(object sender, EventArgs e)
        {
            Dropbox.SendAllFilesToDropbox();
        }

        private void btnHelpClick(object sender, EventArgs e)
        {
            // Opens the settings topic of the program's help file at a named anchor.
            Help.ShowHelp(this, AppGlobal.HelpFile, HelpNavigator.Topic, "Menu_Options_02.htm#Menu_Options_02_12");
        }
    }
}
