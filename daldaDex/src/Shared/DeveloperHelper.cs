/*
 * Gathers developer and diagnostic switches behind one shared object, Instance. Most properties
 * forward straight to static state held by the logging, network, USB, Brain, license and GUI
 * classes, so a change made here applies wherever those classes are used. A few setters add side
 * effects. Toggling the network starts or stops it, posts a SettingsChanged notification and saves
 * settings. Each set of an error-interface bit pushes the full status byte to the device. The
 * touch-mode switches repaint the first open form. ReadSettings and WriteSettings persist a subset
 * of the flags through SettingsStore.
 */
using System.Windows.Forms;

namespace daldaDex.Shared
{
    class DeveloperHelper
    {
        /// <summary>
        /// Shared instance for the program. A second instance would see the same forwarded static
        /// values but keep its own separate auto-property flags.
        /// </summary>
        public static readonly DeveloperHelper Instance = new DeveloperHelper();

        /// <summary>
        /// Backs UITouchMode and starts false. TrackbarTouchMode's backing field, by contrast,
        /// starts true.
        /// </summary>
        private bool uiTouchMode;
        /// <summary>
        /// Static, unlike the other switches, so it is read and set without going through Instance.
        /// </summary>
        public static bool DeveloperMode { get; set; }
        /// <summary>
        /// These strings are the keys stored through SettingsStore. Renaming one makes the next
        /// read look under a different key than the one saved values were written to.
        /// </summary>
        private const string kIgnoreMaxMotorValues = "IgnoreMaxMotorValues";
        private const string kUISliderInterval = "UISliderInterval";
        private const string kEnableAutoCalibrationSupport = "EnableAutoCalibrationSupport";
        private const string kEnableEaseInEaseOut = "EnableEaseInEaseOut";
        private const string kShowExposureDecaseconds = "ShowExposureDecaseconds";
        private const string kShowRunTimeDecaseconds = "ShowRunTimeDecaseconds";
        private const string kShowTimeWithFrames = "ShowTimeWithFrames";
        private const string kUseIntervalForTimeLapse = "UseIntervalForTimeLapse";
        private const string kJogWheelSupported = "JogWheelSupported";

        public bool UseLiveViewer
        {
            get { return LogHelper.EnableLiveViewer; }
            set { LogHelper.EnableLiveViewer = value; }
        }

        public bool LogVerbose
        {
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

        /// <summary>
        /// True when any one of the five logging switches is on, the USB ones included. There is no
        /// setter, so each switch must be turned off separately to make this false.
        /// </summary>
        public bool VerboseLoggingEnabled
        {
            get
            {
                return LogVerbose || LogKeepAlive || LogSendRecv || LogUSBKeepAlive || LogUSBSendRecv;
            }
        }

        /// <summary>
        /// The Aux properties are read-only views of Brain state; nothing in this class changes
        /// them.
        /// </summary>
        public bool AuxMasterTip
        {
            get { return Brain.AuxMasterTip; }
        }

        public bool AuxMasterRing
        {
            get { return Brain.AuxMasterRing; }
        }

        public bool AuxSlaveTip
        {
            get { return Brain.AuxSlaveTip; }
        }

        public bool AuxSlaveRing
        {
            get { return Brain.AuxSlaveRing; }
        }

        public bool AuxSlavePresent
        {
            get { return Brain.AuxSlavePresent; }
        }

        public bool IgnoreMaxMotorValues { get; set; }
        public bool UploadPrevProfileFiles { get; set; } = true;

        public bool NetworkEnabled
        {
            get { return Network.NetworkEnabled; }
            set
            {
                // The guard makes setting the same value a no-op: there is no restart, no
                // notification and no write.
                if (value != Network.NetworkEnabled)
                {
                    // The flag is stored first, then the network is stopped or started, then
                    // listeners are notified, and last the settings are saved.
                    Network.NetworkEnabled = value;
                    if (!value)
                        Network.StopNetwork();
                    else
                        Network.StartNetwork();
                    NotificationCenterManager.Instance.PostNotification("SettingsChanged");
                    Settings.WriteSettings();
                }
            }
        }

        public bool ShowCloseTabInfo
        {
            get { return GUIGlobal.ShowCloseTabInfo; }
            set 
            { 
                // Only a real change rewrites the default settings; setting the current value
                // writes nothing.
                if (value != GUIGlobal.ShowCloseTabInfo)
                {
                    GUIGlobal.ShowCloseTabInfo = value;
                    Settings.WriteDefaultSettings();
                }
            }
        }

        public bool ShowKSLXFileInfo
        {
            get { return GUIGlobal.ShowKSLXFileInfo; }
            set 
            { 
                if (value != GUIGlobal.ShowKSLXFileInfo)
                {
                    GUIGlobal.ShowKSLXFileInfo = value;
                    Settings.WriteDefaultSettings();
                }
            }
        }

        public float TurntableRotationDistance
        {
            get { return EventMode.Manager.TurntableRotationDistance; }
            set { EventMode.Manager.TurntableRotationDistance = value; }
        }

        public bool UnlockGraphAtStartup
        {
            get { return GraphOptions.Instance.UnlockGraphAtStartup; }
            set { GraphOptions.Instance.UnlockGraphAtStartup = value; }
        }

        public int UISliderInterval { get; set; } = 80;

        public bool JogWheelSupported { get; set; }

        /// <summary>
        /// Requires every bit of flag to be set in Brain.ErrorInterfaceStatus. For the single-bit
        /// flags 1, 2 and 4 used below, that is the same as testing one bit.
        /// </summary>
        private bool GetErrorInterfaceStatus(int flag)
        {
            return (Brain.ErrorInterfaceStatus & flag) == flag ? true : false;
        }

        private void SetErrorInterfaceStatus(int flag, bool value)
        {
            // Example: with status 3, clearing flag 2 computes (byte)~2 = 0xFD, and 3 & 0xFD = 1;
            // setting flag 4 on 1 gives 5. The cast keeps the result within the status byte.
            if (value) 
                Brain.ErrorInterfaceStatus |= (byte)flag;
            else
                Brain.ErrorInterfaceStatus &= (byte)~flag;
            // The whole status byte is sent on every set, even when the bit was already in the
            // requested state.
            Network.SendSetErrorInterfaceStatus(Brain.ErrorInterfaceStatus);
        }

        /// <summary>
        /// Flags 1, 2 and 4 are bits 0, 1 and 2 of the status byte, for PVT, CAN bus and comm
        /// errors.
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

        public bool ExpireCanceledSubscriptions
        {
            get { return LicenseManager.Manager.ExpireCanceledSubscriptions; }
            set { LicenseManager.Manager.ExpireCanceledSubscriptions = value; }
        }

        public bool PayPalTestMode
        {
            get { return PayPalManager.Manager.TestMode; }
            set { PayPalManager.Manager.TestMode = value; }
        }

        public bool UseNewUISkin { get; set; }

        public bool DisableNagle
        {
            get { return Network.DisableNagle; }
            set { Network.DisableNagle = value; }
        }

        /// <summary>
        /// Every set invalidates Application.OpenForms[0] so that form redraws in the new mode,
        /// even when the value did not change.
        /// </summary>
        public bool TrackbarTouchMode
        {
            get { return trackbarTouchMode; }
            set 
            { 
                trackbarTouchMode = value; 
                Application.OpenForms[0]?.Invalidate();
            }
        }

        private bool trackbarTouchMode = true;

        public bool UITouchMode
        {
            get { return uiTouchMode; }
            set 
            { 
                uiTouchMode = value; 
                Application.OpenForms[0]?.Invalidate();
            }
        }

        public bool EnableAutoCalibrationSupport { get; set; }
        public bool EnableEaseInEaseOut { get; set; }
        public bool ShowExposureDeciseconds { get; set; }
        public bool ShowRunTimeDeciseconds { get; set; }
        public bool ShowTimeWithFrames { get; set; }
        public bool UseIntervalForTimeLapse { get; set; }

        /// <summary>
        /// Only three values are loaded from the store; the display and timing switches are always
        /// forced off at startup whatever was saved, and auto calibration is forced off only for
        /// DorvaNia licenses.
        /// </summary>
        public void ReadSettings()
        {
            // Each read hands ReadValue the key together with the current property value, which at
            // startup is the initialiser: false, 80 or false.
            IgnoreMaxMotorValues = SettingsStore.ReadValue(kIgnoreMaxMotorValues, IgnoreMaxMotorValues);
            UISliderInterval = SettingsStore.ReadValue(kUISliderInterval, UISliderInterval);
            JogWheelSupported = SettingsStore.ReadValue(kJogWheelSupported, JogWheelSupported);

            if (LicenseManager.Manager.IsDorvaNia)
                EnableAutoCalibrationSupport = false;
            EnableEaseInEaseOut = false;
            ShowExposureDeciseconds = false;
            ShowRunTimeDeciseconds = false;
            ShowTimeWithFrames = false;
            UseIntervalForTimeLapse = false;
        }

        public void WriteSettings()
        {
            // These two keys are not otherwise used by this class; they are deleted on every save.
            SettingsStore.DeleteValue("WiFiClientModeSupported");
            SettingsStore.DeleteValue("MultiLapseSupported");
            SettingsStore.WriteValue(kIgnoreMaxMotorValues, IgnoreMaxMotorValues);
            SettingsStore.WriteValue(kUISliderInterval, UISliderInterval);
            SettingsStore.WriteValue(kJogWheelSupported, JogWheelSupported);
            // The auto-calibration value is written only for DorvaNia licenses, matching the read
            // side.
            if (LicenseManager.Manager.IsDorvaNia)
                SettingsStore.WriteValue(kEnableAutoCalibrationSupport, EnableAutoCalibrationSupport);
            // These five are saved on each write, yet ReadSettings resets them to false, so their
            // stored values do not carry into the next session through this class.
            SettingsStore.WriteValue(kEnableEaseInEaseOut, EnableEaseInEaseOut);
            // Each key string, not the property name, is what is stored; the Decaseconds constants
            // pair with the Deciseconds properties.
            SettingsStore.WriteValue(kShowExposureDecaseconds, ShowExposureDeciseconds);
            SettingsStore.WriteValue(kShowRunTimeDecaseconds, ShowRunTimeDeciseconds);
            SettingsStore.WriteValue(kShowTimeWithFrames, ShowTimeWithFrames);
            SettingsStore.WriteValue(kUseIntervalForTimeLapse, UseIntervalForTimeLapse);
        }

        /// <summary>
        /// The flags from here down hold no logic in this class; setting one only stores the bool.
        /// </summary>
        public bool DeleteMotorProfileFiles { get; set; }
        public bool ViewTrajectoryData { get; set; }
        public bool CreateTrajectoryCSV { get; set; }
        public bool ClearBrainErrors { get; set; }
        public bool ExportBrainErrors { get; set; }
        public bool SendGetMotorPosition { get; set; }
        public bool SendClearCalibrationBackup { get; set; }
        public bool SendQueryCalibrationBackup { get; set; }
        public bool DeleteFirmwareFiles { get; set; }
        public bool DeleteM32PFiles { get; set; }
        public bool DeleteFaulhaberFiles { get; set; }
        public bool DeleteTrajectoryFile { get; set; }
        public bool DeleteNetworkSettings { get; set; }
        public bool USBStart { get; set; }
        public bool USBStop { get; set; }
        public bool CreateYouTrackIssue { get; set; }
        public bool AddLicense { get; set; }
        public bool ClearLicense { get; set; }
        public bool ClearLocalLicense { get; set; }
        public bool ResetTrialDate { get; set; }
        public bool ExpireTrialDate { get; set; }
        public bool GenerateException { get; set; }
        public bool TriggerPlayback { get; set; }
        public bool ClearFirmwareWarning { get; set; }
    }
}
