/*
 * Gathers developer and diagnostic settings into one object of bool, int and float properties.
 * Many are plain auto-properties that run no code here. The rest read and write shared static
 * state in Global, Network, USBController, LogHelper, GraphOptions, EventMode, Brain and the
 * license and PayPal managers. Some setters act at once: the error-interface flags resend the
 * whole status byte to the device, several settings save themselves or post a SettingsChanged
 * notification, and the touch-mode flags repaint the first open form.
 */
using daldaDex.Annotations;
using System.Windows.Forms;

namespace daldaDex
{
    class DeveloperHelper
    {
        /// <summary>
        /// These auto-properties only hold a value, and assigning one runs no code in this class;
        /// the bools start false unless given a default.
        /// </summary>
        public bool TestControlError { get; set; }
        public bool DeleteMotorProfileFiles { get; set; }
        public bool ViewTrajectoryData { get; set; }
        public bool CreateTrajectoryCSV { get; set; }

        public bool ClearBrainErrors { get; set; }
        public bool ExportBrainErrors { get; set; }

        public bool SendGetMotorPosition { get; set; }
        public bool SendClearCalibrationBackup { get; set; }
        public bool SendQueryCalibrationBackup { get; set; }

        /// <summary>
        /// Defaults to true, unlike the flags around it.
        /// </summary>
        [UsedImplicitly] public bool UploadPrevProfileFiles { get; set; } = true;
        public bool DeleteFirmwareFiles { get; set; }
        public bool DeleteM32PFiles { get; set; }
        public bool DeleteFaulhaberFiles { get; set; }

        public bool DeleteTrajectoryFile { get; set; }
        public bool DeleteNetworkSettings { get; set; }

        public bool USBStart { get; set; }
        public bool USBStop { get; set; }
        public bool USBTest1 { get; set; }
        public bool USBTest2 { get; set; }
        public bool CheckUSBTest { get; set; }


        public bool CreateYouTrackIssue { get; set; }

        public bool AddLicense { get; set; }
        public bool ClearLicense { get; set; }
        public bool ClearLocalLicense { get; set; }
        public bool ResetTrialDate { get; set; }
        public bool ExpireTrialDate { get; set; }

        public bool GenerateException { get; set; }

        public bool SetupWiFiConfig { get; set; }
        public bool TriggerPlayback { get; set; }

        public int UISliderInterval { get; set; } = 80;
        public bool ClearFirmwareWarning { get; set; }
        public bool SSAutoCalibrate { get; set; }

        /// <summary>
        /// Sets or clears the given bit in Global.ErrorInterfaceStatus, then sends the whole status
        /// byte to the device, so every assignment is transmitted even when the bit already had
        /// that value. Example: status 5 with flag 2 set gives 5 | 2 = 7, and clearing flag 4 from
        /// 7 gives 7 &amp; ~4 = 3.
        /// </summary>
        private void SetErrorInterfaceStatus(int flag, bool value)
        {
            if (value)
                Global.ErrorInterfaceStatus = (byte)(Global.ErrorInterfaceStatus | flag);
            else
                Global.ErrorInterfaceStatus = (byte)(Global.ErrorInterfaceStatus & ~flag);
            Network.SendSetErrorInterfaceStatus(Global.ErrorInterfaceStatus);
        }

        private bool GetErrorInterfaceStatus(int flag)
        {
            // True only when every bit of flag is set; with the single-bit flags below this is a
            // plain bit test.
            return ((Global.ErrorInterfaceStatus & flag) == flag);
        }

        /// <summary>
        /// Bits 1, 2 and 4 of the shared status byte each select one error group, so the three
        /// properties can be combined freely.
        /// </summary>
        public bool IncludePVTErrors
        {
            get { return GetErrorInterfaceStatus(1); }
            set { SetErrorInterfaceStatus(1, value); }
        }

        public bool IncludeCANBusErrors
        {
            get { return GetErrorInterfaceStatus(2); }
            set { SetErrorInterfaceStatus(2, value); }
        }

        public bool IncludeCommErrors
        {
            get { return GetErrorInterfaceStatus(4); }
            set { SetErrorInterfaceStatus(4, value); }
        }


        // General Application Features
        public bool ShowCloseTabInfo
        {
            get { return Global.ShowCloseTabInfo; }
            set
            {
                // Writes the defaults file only when the value actually changes, so repeated
                // assignments do not rewrite it.
                if (value != Global.ShowCloseTabInfo)
                {
                    Global.ShowCloseTabInfo = value;
                    Global.WriteDefaultSettings();
                }
            }
        }

        public bool ShowKSLXFileInfo
        {
            get { return Global.ShowKSLXFileInfo; }
            set
            {
                if (value != Global.ShowKSLXFileInfo)
                {
                    Global.ShowKSLXFileInfo = value;
                    Global.WriteDefaultSettings();
                }
            }
        }

        /// <summary>
        /// Pure pass-through to the shared Global value; nothing is saved or sent here.
        /// </summary>
        public bool DisplayEncoderCounts
        {
            get { return Global.DisplayEncoderCounts; }
            set { Global.DisplayEncoderCounts = value; }
        }

        public bool UnlockGraphAtStartup
        {
            get { return GraphOptions.UnlockGraphAtStartup; }
            set { GraphOptions.UnlockGraphAtStartup = value; }
        }

        public bool DisplayMotorCurrent
        {
            get { return Global.DisplayMotorCurrent; }
            set
            {
                Global.DisplayMotorCurrent = value;
                // Each set, even to the same value, also tells the device to start or stop sending
                // motor current updates.
                Network.SendSetMotorCurrentUpdates(value);
            }
        }

        public bool EnableEaseInEaseOut
        {
            get { return Global.EnableEaseInEaseOut; }
            set { Global.EnableEaseInEaseOut = value; }
        }

        public bool ShowRunTimeDeciseconds
        {
            get { return Global.ShowRunTimeDeciseconds; }
            set { Global.ShowRunTimeDeciseconds = value; }
        }

        public bool ShowExposureDeciseconds
        {
            get { return Global.ShowExposureDeciseconds; }
            set { Global.ShowExposureDeciseconds = value; }
        }

        public bool ShowTimeWithFrames
        {
            get { return Global.ShowTimeWithFrames; }
            set { Global.ShowTimeWithFrames = value; }
        }

        public bool NetworkEnabled
        {
            get { return Network.NetworkEnabled; }
            set
            {
                // The change guard keeps the network from being stopped or started twice. The flag
                // is stored before StartNetwork or StopNetwork runs, then listeners get
                // SettingsChanged, and only then are the settings saved.
                if (value != Network.NetworkEnabled)
                {
                    Network.NetworkEnabled = value;
                    if (!value)
                        Network.StopNetwork();
                    else
                        Network.StartNetwork();

                    NotificationCenterManager.Instance.PostNotification("SettingsChanged");
                    Global.WriteSettings();
                }
            }
        }

        public bool UseLiveViewer
        {
            get { return Global.EnableLiveViewer; }
            set { Global.EnableLiveViewer = value; }
        }

        [UsedImplicitly]
        public bool LogVerbose
        {
            // The logging switches forward to static flags of LogHelper, Network and
            // USBController, so they affect every user of those classes.
            get { return LogHelper.VerboseLogging; }
            set { LogHelper.VerboseLogging = value; }
        }

        public bool LogSendRecv
        {
            get { return Network.LogSendRecv; }
            set { Network.LogSendRecv = value; }
        }

        public bool LogKeepAlive
        {
            get { return Network.LogKeepAlive; }
            set { Network.LogKeepAlive = value; }
        }

        public bool LogUSBSendRecv
        {
            get { return USBController.LogSendRecv; }
            set { USBController.LogSendRecv = value; }
        }

        public bool LogUSBKeepAlive
        {
            get { return USBController.LogKeepAlive; }
            set { USBController.LogKeepAlive = value; }
        }

        bool useIntervalForTimeLapse = false;
        [UsedImplicitly]
        public bool UseIntervalForTimeLapse
        {
            get { return useIntervalForTimeLapse; }
            set
            {
                // Held only in this object and never saved; SettingsChanged is posted on every
                // set, even when the value is unchanged.
                useIntervalForTimeLapse = value;
                NotificationCenterManager.Instance.PostNotification("SettingsChanged");
            }
        }

        public bool EnableAutoCalibrationSupport
        {
            get;
            set;
        }

        public bool UseNewUISkin
        {
            get;
            set;
        }

        public bool ExpireCanceledSubscriptions
        {
            // These write straight into the shared license and PayPal manager instances.
            get { return LicenseManager.Manager.ExpireCanceledSubscriptions; }
            set { LicenseManager.Manager.ExpireCanceledSubscriptions = value; }
        }

        public bool PayPalTestMode
        {
            get { return PayPalManager.Manager.TestMode; }
            set { PayPalManager.Manager.TestMode = value; }
        }

        /// <summary>
        /// Read-only summary that is true when any of the five logging switches above is on.
        /// </summary>
        public bool VerboseLoggingEnabled
        {
            get { return (LogVerbose || LogKeepAlive || LogSendRecv || LogUSBKeepAlive || LogUSBSendRecv); }
        }

        public bool DisableNagle
        {
            get { return Network.DisableNagle; }
            set { Network.DisableNagle = value; }
        }

        public bool IgnoreMaxMotorValues
        {
            get;
            set;
        }

        bool uiTouchMode = false;
        public bool UITouchMode
        {
            get { return uiTouchMode; }
            set
            {
                uiTouchMode = value;
                // Repaints the first open form so the new touch layout shows at once; this mode
                // starts off.
                Application.OpenForms[0]?.Invalidate();
            }
        }

        bool trackbarTouchMode = true;
        public bool TrackbarTouchMode
        {
            get { return trackbarTouchMode; }
            set
            {
                // Starts on, unlike UITouchMode, and repaints the same way on every set.
                trackbarTouchMode = value;
                Application.OpenForms[0]?.Invalidate();
            }
        }

        // Control Profile
        public float TurntableRotationDistance
        {
            // Forwards to the EventMode manager with no range check here.
            get { return EventMode.Manager.TurntableRotationDistance; }
            set { EventMode.Manager.TurntableRotationDistance = value; }
        }

        // WiFi
        public bool WiFiClientModeSupported { get; set; }

        // Sync Cable
        public bool AuxMasterTip { get { return Brain.AuxMasterTip; } }
        /// <summary>
        /// The sync-cable values are read-only views of Brain's state and cannot be set from here.
        /// </summary>
        public bool AuxMasterRing { get { return Brain.AuxMasterRing; } }
        public bool AuxSlaveTip { get { return Brain.AuxSlaveTip; } }
        public bool AuxSlaveRing { get { return Brain.AuxSlaveRing; } }
        public bool AuxSlavePresent { get { return Brain.AuxSlavePresent; } }
    }
}
