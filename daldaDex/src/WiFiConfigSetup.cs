/*
 * Loads the stored Wi-Fi settings into the dialog's editors, then on OK checks the SSID and
 * password lengths and either stores them locally and builds a Windows wireless profile (offline
 * DorvaNia) or sends them to the device through Network.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using daldaDex.Shared;

namespace daldaDex
{
    public partial class WiFiConfigSetup : XtraForm
    {
        public WiFiConfigSetup()
        {
            this.InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
            // The SSID length limit depends on the device type, so typing past it is blocked at
            // input rather than rejected on OK.
            this.teSSID.Properties.MaxLength = Brain.IsDorvaNia ? WiFiSettings.kMaxSSIDLen_CD : WiFiSettings.kMaxSSIDLen_SS;
            this.teSSID.Text = WiFiSettings.SSID;
            this.seChannel.Value = WiFiSettings.Channel;
            this.ceClientMode.Checked = WiFiSettings.ClientMode;
            this.tePassword.Text = WiFiSettings.Password;
            // The device takes client mode and a password only when it supports client mode.
            this.lciClientMode.Visibility = DevExpressHelper.LayoutVisible(Brain.WiFiClientModeSupported);
            this.lciPassword.Visibility = DevExpressHelper.LayoutVisible(Brain.WiFiClientModeSupported);
        }

        /// <summary>
        /// Sends the settings to the device. With no device online, DorvaNia's settings make the
        /// Windows wireless profile instead.
        /// </summary>
        private void btnOKClick(object sender, EventArgs e)
        {
            var ssid = this.teSSID.Text;
            var password = this.tePassword.Text;
            if (ssid.Length < WiFiSettings.kMinSSIDLen)
            {
                ZaldaTix.DisplayError(string.Format("The network name must have at least {0} characters.", WiFiSettings.kMinSSIDLen));
                return;
            }
            // An empty password passes, and any non-empty one must reach the minimum length.
            if (password.Length > 0 && password.Length < WiFiSettings.kMinPasswordLen)
            {
                ZaldaTix.DisplayError(string.Format("The password must have at least {0} characters.", WiFiSettings.kMinPasswordLen));
                return;
            }
            // The settings are written to WiFiSettings before AddWirelessProfile, which receives
            // none of them as arguments.
            if (!Network.Online && Brain.IsDorvaNia)
            {
                WiFiSettings.ClientMode = this.ceClientMode.Checked;
                // The designer limits the spin editor to whole numbers from 1 to 11, so the byte
                // cast cannot overflow.
                WiFiSettings.Channel = (byte)this.seChannel.Value;
                WiFiSettings.SSID = ssid;
                WiFiSettings.Password = password;
                Windows81Helper.AddWirelessProfile(false);
            }
            else
            {
                Network.SendSetWiFiConfig(this.ceClientMode.Checked, (byte)this.seChannel.Value, ssid, password);
            }
            // This is reached only after validation passes, and setting DialogResult closes the
            // modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
