#region

using System.Windows.Forms;
using daldaDex.Shared;

#endregion

namespace daldaDex
{
    public class About : ZaldaTix
    {
        private System.ComponentModel.IContainer components;

        public About()
        {
            var lm = LicenseManager.Manager;
            var version = string.Format("\nVersion {0}", Global.ProgramVersion());
            var copyright = string.Format("\n{0}", Global.ProgramCopyright());

            var deviceInfo = string.Format("{0}{1}{2}\n", AppGlobal.ProgramName, version, copyright);
            if (Brain.Online)
            {
                var deviceName = Brain.DeviceName;
                var firmware = string.Format("\n{0} Firmware Version: {1}", deviceName, Brain.FirmwareVersion);
                // An empty string keeps the format calls below valid when the network is offline,
                // so the IP line simply disappears.
                var ipAddr = Network.Online
                             ? string.Format("\n{0} IP Address: {1}", deviceName, Network.RemoteIpAddress)
                             : "";
                // The second-shooter branch shows its own ID and slave-controller version instead
                // of the network and hardware IDs.
                if (lm.IsSecondShooter)
                {
                    var secondId = string.Format("\n\n{0} ID: {1}", deviceName, lm.SecondShooterGUID);
                    if (Brain.SlaveControllerPresent)
                    {
                        firmware += string.Format("\nSlave Controller Version: {0}", Brain.SlaveVersion);
                    }
                    deviceInfo += string.Format("{0}{1}{2}", firmware, ipAddr, secondId);
                    // Clipboard.SetText can throw if the clipboard is unavailable, so the failure
                    // is only logged and the about text is still shown.
                    try
                    {
                        if (!string.IsNullOrEmpty(lm.SecondShooterGUID))
                        {
                            Clipboard.SetText(lm.SecondShooterGUID);
                        }
                    }
                    catch (System.Exception e)
                    {
                        LogHelper.SendException("Unable to write GUID to clipboard", e);
                    }
                }
                else
                {
                    var networkid = string.Format("\nDorvaNia Network ID: {0}", Brain.NetworkID);
                    var hardwareid = string.Format("\nDorvaNia Hardware ID: {0}", Brain.HardwareID);
                    deviceInfo += string.Format("{0}{1}{2}{3}", firmware, ipAddr, networkid, hardwareid);
                }
            }
            // The message is built once here, so the values it shows do not refresh while the box
            // stays open.
            InitializeWithMessage(deviceInfo);
        }

        protected override void OnDoubleClick(System.EventArgs e)
        {
            base.OnDoubleClick(e);
            // GetAsyncKeyState sets the high bit of its short result while the key is down, so a
            // negative value means Shift is held during the double-click.
            if (NativeMethods.GetAsyncKeyState(NativeMethods.VK_SHIFT) < 0)
            {
                DeveloperHelper.DeveloperMode = !DeveloperHelper.DeveloperMode;
                // Broadcasting SettingsChanged lets other listeners react to the new
                // developer-mode state.
                NotificationCenterManager.Instance.PostNotification("SettingsChanged");
                DisplayMessage("Developer mode is " + (DeveloperHelper.DeveloperMode ? "enabled!" : "disabled!"));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is null unless something created it, so disposal is guarded.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(81, 84);
            Name = "About";
            ResumeLayout(false);
        }
    }
}
