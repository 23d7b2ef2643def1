/*
 * Acts as the static hub between the device transports (Network and USBController) and the user
 * interface. The static constructor registers every Network and USB callback plus three
 * notification observers. A connection then starts a chain of steps: device info, motor info,
 * LED/Wi-Fi/clock queries, password, firmware, motor profiles (IsDorvaNia only) and calibration
 * backup, ending in DeviceInitializationCompleted. One-shot timers guard the device-info,
 * motor-info and play-request replies, so a silent device still ends the chain or the play
 * attempt. Play and stop presses send setup, start and stop requests; device playback-status
 * notifications then move PlaybackState and drive the repeating timers from which the elapsed,
 * remaining and frame figures are computed. All state is static, and SyncObject must be set before
 * the first connection because each timer copies it on first use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Timers;
using daldaDex.Resources;
using Timer = System.Timers.Timer;

namespace daldaDex.Shared
{
    // ReSharper disable PossibleLossOfFraction
    internal static class Brain
    {
        /// <summary>
        /// Milliseconds. StartDeviceInfoTimer divides it by 1 on IsDorvaNia and by 2 otherwise, so
        /// the device-info reply timeout is 10000 ms or 5000 ms.
        /// </summary>
        private const int kDeviceInfoInterval = 10000;                      // CD/SS
        /// <summary>
        /// Milliseconds, halved for non-IsDorvaNia devices in StartDeviceInitialization. When it
        /// expires, initialization continues without the motor info and an error is reported.
        /// </summary>
        private const int kMotorInfoInterval = 10000;                       // CD/SS
        private const int kCheckPasswordFirmwareInterval = 1;               // CD/SS
        /// <summary>
        /// Seconds. For IsDorvaNia it is added to the time to the first key frame to give the
        /// play-request timeout. ReverseToFirstKeyFrame also passes it to OnPlaybackInitStarted as
        /// the expected wait.
        /// </summary>
        private const int kMinimumPlaybackInitInterval = 35;                // CD only
        /// <summary>
        /// Seconds. Replaces kMinimumPlaybackInitInterval when IsDorvaNia is false; see
        /// MinimumPlaybackInitInterval.
        /// </summary>
        private const int kSSMinimumPlaybackInitInterval = 20;              // SS only
        /// <summary>
        /// Tick of the delay countdown timer in milliseconds. Each tick recomputes the remaining
        /// time from delayCountdownEndTime, so the shown value does not drift if a tick runs late.
        /// </summary>
        private const int kDelayCountdownInterval = 100;                    // CD/SS
        /// <summary>
        /// Tick of the repeating total-time timer in milliseconds. Each tick only raises
        /// OnUpdatePlaybackProgress and may fire flash marks.
        /// </summary>
        private const int kTotalTimeTimerInterval = 100;                    // CD/SS
        /// <summary>
        /// Tick of the repeating playback timer in milliseconds. Each tick turns the time since
        /// playbackStart into a 0..1 position for OnUpdatePlayback.
        /// </summary>
        private const int kPlaybackInterval = 50;                           // CD/SS
        /// <summary>
        /// LastPlaybackPosition must be at least this fraction of the run before a reverse to the
        /// first key frame is allowed (see CanPerformReverse). Example: 0.995 passes and 0.98 does
        /// not.
        /// </summary>
        private const float kEndOfMovePosition = 0.99f;                     // CD/SS

        /// <summary>
        /// Passed to TimeSpan.FromSeconds, not milliseconds. If motors are still reported moving
        /// after this long, OnAxisMotorInMotion's worker forces the stopped handling and posts
        /// kMotorsInMotionTimedOut.
        /// </summary>
        private const double kMotorsInMotionTimeoutInterval = 900;              //15 minutes

        #region Compatibility levels (CD/SS)
        private static readonly Version kCDFirmwareRequired = new Version(4, 9, 2, 8);
        private static readonly Version kCDFirmwarePreferred = kCDFirmwareRequired;
        private static readonly Version kCDFirmwareMaximum = new Version(4, 9, 2, 99);

        private static readonly Version kSS1FirmwareRequired = new Version(0, 3, 9, 1);
        private static readonly Version kSS1FirmwarePreferred = kSS1FirmwareRequired;
        private static readonly Version kSS1FirmwareMaximum = new Version(0, 3, 9, 1);

        /// <summary>
        /// These values apply to every non-IsDorvaNia device for which Network.IsSecondShooter1 is
        /// false; see ReqFirmwareVersion.
        /// </summary>
        private static readonly Version kSS2FirmwareRequired = new Version(0, 4, 9, 2);
        private static readonly Version kSS2FirmwarePreferred = kSS2FirmwareRequired;
        private static readonly Version kSS2FirmwareMaximum = new Version(0, 4, 9, 99);
        #endregion

        #region Notification Strings
        /// <summary>
        /// Names passed to NotificationCenterManager.PostNotification. Observers subscribe by the
        /// exact string, so renaming a value breaks any observer that uses its own copy of the
        /// text.
        /// </summary>
        public const string kLiveMotionActionRequested = "LiveMotionActionRequested";
        public const string kMotorsInMotion = "MotorsInMotion";
        public const string kMotorsInMotionTimedOut = "MotorsInMotionTimedOut";
        public const string kMotorsStopped = "MotorsStopped";
        public const string kOnlineStatusChanged = "OnlineStatusChanged";
        public const string kPlaybackModeChanged = "PlaybackModeChanged";
        public const string kPlaybackPositionChanged = "PlaybackPositionChanged";

        #endregion

        /// <summary>
        /// Bit indices, not version numbers. CheckMotorProfileFilesAreValid tests bit 3 (mask 8) of
        /// the first profile-version byte and bit 5 (mask 32) of the second.
        /// </summary>
        public const byte kPIMProfileVersionRequired = 3;
        public const byte kIPOSProfileVersionRequired = 5;

        #region Delays for changing device settings (seconds)
        /// <summary>
        /// Seconds to wait after changing a motor setting. kChangeMotorAddressWaitTime is also
        /// compared with error status codes in ErrorStatusNotificationReceived to decide whether
        /// playback is cancelled.
        /// </summary>
        public const int kChangeMotorAddressWaitTime = 10;
        public const int kChangeMotorLabelWaitTime = 20;
        public const int kChangeMotorProfileWaitTime = 135;
        #endregion

        #region Properties

        /// <summary>
        /// The three timers with AutoReset false fire once and act as timeouts; totalTimeTimer and
        /// playbackTimer repeat. Each one receives its SynchronizingObject and Elapsed handler the
        /// first time it is started, detected by SynchronizingObject still being null, so
        /// SyncObject has to be assigned before then.
        /// </summary>
        private static readonly Timer deviceInfoTimer = new Timer {AutoReset = false};
        private static readonly Timer motorInfoTimer = new Timer { AutoReset = false };
        private static readonly Timer totalTimeTimer = new Timer();
        private static readonly Timer playbackInitTimer = new Timer {AutoReset = false};
        private static readonly Timer playbackTimer = new Timer();

        /// <summary>
        /// Set to true when the device-info wait and the firmware check start. CheckFirmware sets
        /// it false when the version is rejected, and FirmwareCheckCompleted sets it to the final
        /// result.
        /// </summary>
        public static bool FirmwareIsValid { get; private set; }

        public static byte RapidReverseSpeed { get; set; } = 40;

        #region Delayed notification public and private properties

        /// <summary>
        /// Hooks assigned by the user interface. Several are invoked with Invoke() and no null
        /// check (OnDeviceInitializationCompleted, OnPromptForPassword, WarnIncompatibleFirmware,
        /// OnMotorProfilesUpdateNeeded and others), so those must be assigned before a device
        /// connects, or the call throws.
        /// </summary>
        public static Action OnDeviceInfoQueryStarted;
        public static Action OnDeviceInfoQueryCompleted;
        public static Action OnPromptForPassword;
        public static Action OnPasswordCheckCompleted;
        public static Action<string> WarnIncompatibleFirmware;
        public static Action<string> ConfirmUpdateNewerVersion;
        public static Action DisplayFirmwareUpdate;
        public static Action OnFirmwareCheckCompleted;
        public static Action OnMotorProfilesUpdateNeeded;
        public static Action OnDeviceInitializationCompleted;
        public static Action OnCalibrationBackupRestoreStarted;
        public static Action OnCalibrationBackupRestoreCompleted;
        public static Action<string> OnCalibrationRestoreConfirmationNeeded;
        public static Action<string> OnCalibrationMotorsNotMovedConfirmationNeeded;
        public static Action OnAutoCalibrationStarted;
        public static Action OnAutoCalibrationCompleted;

        /// <summary>
        /// Show, update and hide the delay countdown. OnUpdateDelayCountdown receives the time
        /// left, recomputed on each 100 ms tick.
        /// </summary>
        public static Action OnShowDelayCountdown;
        public static Action<TimeSpan> OnUpdateDelayCountdown;
        public static Action OnHideDelayCountdown;

        /// <summary>
        /// Asked when play is pressed while stopped and LastPlaybackPosition is not zero. A false
        /// answer makes the move restart from position 0; a true answer resumes from the stored
        /// position.
        /// </summary>
        public static Func<bool> ShouldAllowPlaybackFromCurrentPosition;

        /// <summary>
        /// Receives the timeout chosen for the play request, so the interface can show how long it
        /// may wait for the device.
        /// </summary>
        public static Action<TimeSpan> OnPlaybackInitStarted;
        public static Action OnPlaybackInitCompleted;

        public static Action OnInitializeFlashMarks;
        public static Action OnStartFlashMarks;

        public static Action OnUpdatePlaybackState;
        /// <summary>
        /// Receives the playback position as a 0..1 fraction of the run, from the playback timer or
        /// straight from a device status notification.
        /// </summary>
        public static Action<float> OnUpdatePlayback;
        public static Action OnUpdatePlaybackProgress;

        public static Action OnScrubPositionChanged;
        #endregion

        #region Instant notification properties

        // Shared notification (all products)
        private static Action OnNetworkConnected;
        /// <summary>
        /// Called with the new state from both OnlineStatusChanged (network) and USBDeviceDetected
        /// (USB).
        /// </summary>
        public static Action<bool> OnOnlineStatusChanged;
        public static Action<string> OnErrorMessage;
        public static Action<string> OnInfoMessage;
        public static Action OnMotorInfoReceived;
        public static Action OnDeviceInfoReceived;
        public static Action OnTrajectoryDataReceived;

        // CD/SS notification
        private static Action OnLedStatusReceived;                      // CD/SS
        public static Action<byte> OnErrorInterfaceStatusReceived;
        public static Action<byte> OnMotorPositionReceived;             // CD/SS
        public static Action OnCurrentInfoReceived;                     // CD only
        public static Action<byte> OnMotorCalibratedReceived;           // CD/SS
        public static Action<AuxInputStatus> OnAuxInputStatusReceived;  // CD only

        #endregion

        #region Internal variables

        /// <summary>
        /// True from StartDeviceInfoTimer until DeviceInitializationCompleted.
        /// AbortDeviceInitialization and the restore reply use it to tell whether an initialization
        /// chain is still open that they must end.
        /// </summary>
        private static bool initializingDevice;
        /// <summary>
        /// Set when initialization starts while a move is running. The FullStop handling then
        /// requests motor info again and copies the reported positions onto the axes, then clears
        /// the flag.
        /// </summary>
        private static bool needSecondGetMotorInfo;

        /// <summary>
        /// Back-dated start of the total-time timer, so that DateTime.Now minus this value is the
        /// elapsed total time even when timing is resumed mid-run.
        /// </summary>
        private static DateTime totalTimeTimerStart;
        /// <summary>
        /// Direction of the current or next run. DoStopPlayback resets it to Forward;
        /// CurrentRunTime and PlaybackTimerElapsed read it.
        /// </summary>
        private static KCPlaybackDirection CurrentPlaybackDirection;

        /// <summary>
        /// Position in the run as a 0..1 fraction: 0 means the start, 1 the end. PerformPlayback
        /// resumes from it, and a value at or above kEndOfMovePosition allows a reverse.
        /// </summary>
        private static float LastPlaybackPosition;
        /// <summary>
        /// Set after a stop or a normal end of run. The next play from Stopped clears
        /// LastPlaybackPosition when this is true, unless a scrub or the Shift key cleared it
        /// first.
        /// </summary>
        private static bool NeedResetLastPlaybackPosition;

        /// <summary>
        /// Set from bit 7 of the hardware ID in DeviceInfoReceived. A rebooted device gets a
        /// calibration backup query even with calibrated axes, and the flag is cleared when the
        /// query reply arrives.
        /// </summary>
        private static bool deviceRebooted;
        private static bool restoringCalibration;

        /// <summary>
        /// Wall-clock end of the delay. The countdown timer subtracts DateTime.Now from it on each
        /// tick.
        /// </summary>
        private static DateTime delayCountdownEndTime;
        private static Timer delayCountdownTimer;
        /// <summary>
        /// Set when playback starts before flash marks are due. CheckFireFlashMarks clears it after
        /// firing, so marks fire once per run.
        /// </summary>
        private static bool flashMarksNeeded;

        /// <summary>
        /// Back-dated start of the playback timer: DateTime.Now minus this value is the elapsed run
        /// time. StartPlaybackTimer shifts it so a run can start mid-way.
        /// </summary>
        private static DateTime playbackStart;

        /// <summary>
        /// Non-None only during a single reverse to the first key frame. It switches CurrentRunTime
        /// to RapidReverseDuration for rapid reverses, disables pausing, and is cleared on
        /// FullStop.
        /// </summary>
        private static KCReverseMode singleReverseMode;
        /// <summary>
        /// Remembers that camera roll was on before a reverse turned it off, so DoStopPlayback can
        /// turn it back on.
        /// </summary>
        private static bool restoreCameraRollAfterReverse;

        /// <summary>
        /// Cached run time read by ElapsedRunTime. It keeps its last value while paused or stopped
        /// and is written directly by the ElapsedRunTimePct setter.
        /// </summary>
        private static TimeSpan elapsedRunTime;
        /// <summary>
        /// Progress fraction reported in device info for a move already running. DateTime.MinValue
        /// in PlaybackProgressStartTime means nothing is pending; the timers resume from these
        /// values when trajectory block 2 arrives.
        /// </summary>
        private static float PlaybackProgressElapsedPct;
        private static DateTime PlaybackProgressStartTime = DateTime.MinValue;
        #endregion

        /// <summary>
        /// When true, EndCalibrationRestore skips OnCalibrationBackupRestoreCompleted and the
        /// backup reply is reported to the user. Both backup and restore replies clear it.
        /// </summary>
        public static bool ManualBackupRestore;

        /// <summary>
        /// Used as SynchronizingObject for the timers and as the marshalling target of the handlers
        /// that check InvokeRequired. Shutdown sets it to null.
        /// </summary>
        public static ISynchronizeInvoke SyncObject;

        /// <summary>
        /// Non-null while motors are reported in motion. It holds the pending timeout worker and
        /// ensures kMotorsInMotion posts once per motion period.
        /// </summary>
        private static BackgroundWorker motorsInMotionWorker;
        #endregion

        #region Initialization
        /// <summary>
        /// Runs once, on first use of Brain. Each Network and USBController handler is assigned
        /// with '=', which replaces any handler set earlier instead of adding to it.
        /// </summary>
        static Brain()
        {
            NotificationCenterManager.Instance.AddObserver(FlashMarksCompleted, "FlashMarksCompleted");
            // Second Shooter license handling posts InitializeSecondShooter, and that resumes the
            // initialization that DeviceInfoReceived did not start itself.
            NotificationCenterManager.Instance.AddObserver(notification => OnInitializeSecondShooter(), "InitializeSecondShooter");
            NotificationCenterManager.Instance.AddObserver(notification => OnAxisMotorInMotion(), "AxisMotorInMotion");

            Network.NetworkConnected = NetworkConnected;
            Network.ErrorMessageHandler = NetworkErrorMessageReceived;
            Network.OnlineStatusChanged = OnlineStatusChanged;
            Network.LedStatusHandler = LedStatusReceived;
            Network.SSLedStatusHandler = SSLedStatusReceived;
            Network.TMLEnabledHandler = TMLEnabledReceived;
            Network.MotorControlModeHandler = MotorControlModeReceived;
            Network.MotorInfoHandler = MotorInfoReceived;
            Network.DeviceInfoHandler = DeviceInfoReceived;
            Network.TrajectoryDataHandler = TrajectoryDataReceived;
            Network.ErrorInterfaceStatusHandler = ErrorInterfaceStatusReceived;
            Network.EncLossStateHandler = EncLossProtectionReceived;
            Network.DeviceGUIDHandler = DeviceGUIDReceived;
            Network.UISettingHandler = UISettingReceived;
            Network.SlaveInfoHandler = SlaveInfoReceived;
            Network.MotorStatusNoteHandler = MotorStatusNotificationReceived;
            Network.PlaybackStatusNoteHandler = PlaybackStatusNotificationReceived;
            Network.ErrorStatusNoteHandler = ErrorStatusNotificationReceived;
            Network.MotorPositionNoteHandler = MotorPositionNotificationReceived;
            Network.MotorCurrentInfoHandler = CurrentInfoNotificationReceived;
            Network.CalibrationBackupNoteHandler = CalibrationBackupNotificationReceived;
            Network.CANBusErrorStatusNoteHandler = CANBusErrorStatusReceived;
            Network.TSCommErrorStatusNoteHandler = TSCommErrorStatusReceived;
            Network.MotorMotionStatusNoteHandler = MotorMotionStatusReceived;
            Network.MotorCalibratedHandler = MotorCalibratedNotificationReceived;
            Network.AuxInputStatusHandler = AuxInputStatusReceived;

            USBController.USBDeviceDetected = USBDeviceDetected;
            USBController.USBErrorReceived = USBErrorReceived;

            // HardwareID 255 is the value DeviceInfoReceived skips in its reboot test. Both
            // passwords start empty so that string comparisons in CheckPassword work before any
            // device info arrives.
            FirmwareIsValid = true;
            PlaybackState = KCPlaybackState.Stopped;
            HardwareID = 255;
            UserPassword = "";
            DevicePassword = "";
        }
        #endregion

        #region Move and MultiLapse Settings
        /// <summary>
        /// Reads through MoveManager each time, so after a change of current move or move list
        /// these properties refer to the new move.
        /// </summary>
        private static KCMove currentMove
        {
            get { return MoveManager.CurrentMove; }
        }

        private static AxisList axisList
        {
            get { return currentMove.AxisList; }
        }

        private static MultiLapse multiLapse
        {
            get { return MultiLapse.Instance; }
        }

        /// <summary>
        /// Each pb* and tl* property reads the MultiLapse singleton while PlaybackIsMultiLapse is
        /// true and the current move otherwise. Its value can therefore change as soon as
        /// PlaybackMode changes.
        /// </summary>
        private static bool pbDelayByTimeEnabled
        {
            get { return PlaybackIsMultiLapse ? multiLapse.DelayByTimeEnabled : currentMove.DelayByTimeEnabled; }
        }

        private static TimeSpan pbDelayByTime
        {
            get { return PlaybackIsMultiLapse ? multiLapse.DelayByTime : currentMove.DelayByTime; }
        }

        private static bool pbDelayToDateEnabled
        {
            get { return PlaybackIsMultiLapse ? multiLapse.DelayToDateEnabled : currentMove.DelayToDateEnabled; }
        }

        private static DateTime pbDelayToDate
        {
            get { return PlaybackIsMultiLapse ? multiLapse.DelayToDate : currentMove.DelayToDate; }
        }

        private static bool pbFlashMarkEnabled
        {
            get { return PlaybackIsMultiLapse ? multiLapse.FlashMarkEnabled : currentMove.FlashMarkEnabled; }
        }

        public static KCFlashMarkType pbFlashMarkType
        {
            get { return PlaybackIsMultiLapse ? multiLapse.FlashMarkType : currentMove.FlashMarkType; }
        }

        public static TimeSpan pbFlashMarkPostDelay
        {
            get { return PlaybackIsMultiLapse ? multiLapse.FlashMarkPostDelay : currentMove.FlashMarkPostDelay; }
        }

        private static byte pbUseExternalTrigger
        {
            get { return PlaybackIsMultiLapse ? multiLapse.UseExternalTrigger : currentMove.UseExternalTrigger; }
        }

        /// <summary>
        /// In multi-lapse mode this returns multiLapse.DelayToDateEnabled; for a single move it
        /// returns DelayOrCameraPreRollEnabled.
        /// </summary>
        private static bool pbDelayOrCameraPreRollEnabled
        {
            get { return PlaybackIsMultiLapse ? multiLapse.DelayToDateEnabled : currentMove.DelayOrCameraPreRollEnabled; }
        }

        private static uint tlPreMovePhotos
        {
            get { return PlaybackIsMultiLapse ? multiLapse.TotalPreMovePhotos : currentMove.TimeLapsePreMovePhotos; }
        }

        private static uint tlPostMovePhotos
        {
            get { return PlaybackIsMultiLapse ? multiLapse.TotalPostMovePhotos : currentMove.TimeLapsePostMovePhotos; }
        }

        private static uint tlMovePhotos
        {
            get { return PlaybackIsMultiLapse ? multiLapse.TotalMovePhotos : currentMove.TimeLapseMovePhotos; }
        }

        /// <summary>
        /// Sum of the three uint counts. Example: 10 pre-move, 200 move and 5 post-move photos give
        /// 215.
        /// </summary>
        private static uint tlTotalPhotos
        {
            get { return tlPreMovePhotos + tlPostMovePhotos + tlMovePhotos; }
        }

        private static TimeSpan tlDelay
        {
            get { return PlaybackIsMultiLapse ? multiLapse.Delay : currentMove.TimeLapseDelay; }
        }

        private static TimeSpan tlExposure
        {
            get { return PlaybackIsMultiLapse ? multiLapse.Exposure : currentMove.TimeLapseExposure; }
        }

        private static TimeSpan tlMoveTime
        {
            get { return PlaybackIsMultiLapse ? multiLapse.MoveTime : currentMove.TimeLapseRunTime; }
        }

        /// <summary>
        /// The rounded variants differ only for a single move; in multi-lapse they return the same
        /// MoveTime and TotalTime as the unrounded ones.
        /// </summary>
        private static TimeSpan tlMoveTimeRounded
        {
            get { return PlaybackIsMultiLapse ? multiLapse.MoveTime : currentMove.TimeLapseRunTimeRounded; }
        }

        private static TimeSpan tlTotalTime
        {
            get { return PlaybackIsMultiLapse ? multiLapse.TotalTime : currentMove.TimeLapseTotalTime; }
        }

        private static TimeSpan tlTotalTimeRounded
        {
            get { return PlaybackIsMultiLapse ? multiLapse.TotalTime : currentMove.TimeLapseTotalTimeRounded; }
        }
        #endregion

        #region Device Compatibility Checking

        #region Keys
        /// <summary>
        /// Settings keys that hold a program version string. The Warned and Accepted flags count
        /// only when their stored value equals Global.ProgramVersion(), so a new program version
        /// asks again.
        /// </summary>
        private const string kWarnedIncompatibleFirmware = "WarnedIncompatibleFirmware";
        private const string kAcceptedIncompatibleFirmware = "AcceptedIncompatibleFirmware";
        private const string kConfirmedIncompatibleFirmware = "ConfirmedIncompatibleFirmware";
        #endregion

        #region Check Firmware
        /// <summary>
        /// The end point of every initialization path: success, failure, timeout, abort or a wrong
        /// password. OnDeviceInitializationCompleted is invoked without a null check.
        /// </summary>
        private static void DeviceInitializationCompleted()
        {
            initializingDevice = false;
            OnDeviceInitializationCompleted.Invoke();
            LogHelper.SendFmtMsg("Init: Completed");
        }
        #endregion

        #region Check Calibration Backup
        /// <summary>
        /// Second Shooter has no calibration backup, so initialization ends here. The query runs
        /// only when stopped with axes online, and only if calibration is missing or the device
        /// rebooted; its reply is handled by CalibrationBackupNotificationReceived. Initialization
        /// ends here in either case.
        /// </summary>
        private static void CheckForCalibrationBackup()
        {
            if (IsSecondShooter)
            {
                DeviceInitializationCompleted();
                return;
            }

            LogHelper.SendFmtMsg("Init: Checking for calibration backup...");
            if (PlaybackIsStopped && axisList.AxesOnline)
            {
                if (!(axisList.Calibrated) || deviceRebooted)
                    SendBackupCalibration(KCBackupAction.Query);
            }
            DeviceInitializationCompleted();
        }

        /// <summary>
        /// Called with true by CheckMotorProfiles when the profiles are valid, and from outside
        /// after a profile update. On success the ForceProfileUpload flag is cleared and persisted
        /// before the backup check; on failure the network is stopped and initialization ends.
        /// </summary>
        public static void MotorProfilesCheckCompleted(bool success)
        {
            if (success)
            {
                SettingsStore.WriteValue("ForceProfileUpload", false);
                SettingsStore.CommitValues();
                Settings.WriteSettings();

                CheckForCalibrationBackup();
            }
            else
            {
                Network.StopNetwork();
                DeviceInitializationCompleted();
            }
        }
        #endregion

        #region Check Motor Profiles
        /// <summary>
        /// True only for devices older than the given version, where that version is still within
        /// the required DorvaNia firmware.
        /// </summary>
        private static bool CheckForcedMotorProfileUpdateNeeded(string version)
        {
            var versionToCheck = new Version(version);
            var required = kCDFirmwareRequired;

            // This is true if device version less than version to check and required version is greater than or equal to version to check
            return FirmwareVersion < versionToCheck && required >= versionToCheck;
        }

        public static void CheckForcedMotorProfileUpdateNeeded()
        {
            if (CheckForcedMotorProfileUpdateNeeded("4.6.0.4") || FirmwareVersion > MaxFirmwareVersion)
            {
                SettingsStore.WriteValue("ForceProfileUpload", true);
                SettingsStore.CommitValues();
            }
        }

        /// <summary>
        /// Set in DeviceInfoReceived from the reported profile versions. CheckMotorProfiles forces
        /// it false when ForceProfileUpload is stored.
        /// </summary>
        private static bool MotorProfileFilesAreValid = true;

        /// <summary>
        /// Returns without finishing initialization when offline. When the profiles are not valid,
        /// OnMotorProfilesUpdateNeeded hands control to the interface, and the chain continues only
        /// when MotorProfilesCheckCompleted is called.
        /// </summary>
        private static void CheckMotorProfiles()
        {
            if (!Online) return;

            LogHelper.SendFmtMsg("Init: Checking motor profiles...");
            if (SettingsStore.ReadValue("ForceProfileUpload", false))
            {
                LogHelper.SendFmtMsg("Force uploading new motor profile files");
                MotorProfileFilesAreValid = false;
            }

            if (MotorProfileFilesAreValid)
                MotorProfilesCheckCompleted(true);
            else
                OnMotorProfilesUpdateNeeded.Invoke();
        }
        #endregion

        #region Check Firmware Version
        private static void FixIncompatibleFirmwareStore()
        {
            var confirmValue = SettingsStore.ReadValue(kConfirmedIncompatibleFirmware, "0.0.0.0");
            if (!confirmValue.Equals("0.0.0.0"))
            {
                SettingsStore.WriteValue(kAcceptedIncompatibleFirmware, confirmValue);
                SettingsStore.DeleteValue(kConfirmedIncompatibleFirmware);
                SettingsStore.CommitValues();
            }
        }

        /// <summary>
        /// Called once the firmware passes, so the next incompatible firmware shows the warning
        /// again even for the same program version.
        /// </summary>
        public static void ClearIncompatibleFirmwareWarning()
        {
            SettingsStore.DeleteValue(kWarnedIncompatibleFirmware);
            SettingsStore.DeleteValue(kAcceptedIncompatibleFirmware);
            SettingsStore.CommitValues();
        }

        private static bool UserWarnedIncompatibleFirmware
        {
            get
            {
                var thisVersion = Version.Parse(Global.ProgramVersion());
                var userValue = SettingsStore.ReadValue(kWarnedIncompatibleFirmware, "0.0.0.0");
                return (thisVersion.Equals(Version.Parse(userValue)));
            }
        }

        private static bool UserAcceptedIncompatibleFirmware
        {
            get
            {
                var thisVersion = Version.Parse(Global.ProgramVersion());
                var userValue = SettingsStore.ReadValue(kAcceptedIncompatibleFirmware, "0.0.0.0");
                return thisVersion.Equals(Version.Parse(userValue));
            }
        }

        /// <summary>
        /// True when the user saw the warning for this program version but did not accept it, and
        /// only for IsDorvaNia with NetworkID 0.
        /// </summary>
        private static bool UserDeclinedIncompatibleFirmware
        {
            get
            {
                return IsDorvaNia
                    && NetworkID == 0
                    && UserWarnedIncompatibleFirmware
                    && !UserAcceptedIncompatibleFirmware;
            }
        }

        /// <summary>
        /// Tested in order: IsDorvaNia values first, then IsSecondShooter1, and the SS2 values for
        /// every other device. PrefFirmwareVersion and MaxFirmwareVersion use the same order.
        /// </summary>
        private static Version ReqFirmwareVersion
        {
            get
            {
                if (IsDorvaNia)
                {
                    return kCDFirmwareRequired;
                }
                if (Network.IsSecondShooter1)
                {
                    return kSS1FirmwareRequired;
                }
                return kSS2FirmwareRequired;
            }
        }

        private static Version PrefFirmwareVersion
        {
            get
            {
                if (IsDorvaNia)
                {
                    return kCDFirmwarePreferred;
                }
                if (Network.IsSecondShooter1)
                {
                    return kSS1FirmwarePreferred;
                }
                return kSS2FirmwarePreferred;
            }
        }

        private static Version MaxFirmwareVersion
        {
            get
            {
                if (IsDorvaNia)
                {
                    return kCDFirmwareMaximum;
                }
                if (Network.IsSecondShooter1)
                {
                    return kSS1FirmwareMaximum;
                }
                return kSS2FirmwareMaximum;
            }
        }

        private static bool HasPreferredFirmwareVersion
        {
            get { return FirmwareVersion.Equals(PrefFirmwareVersion); }
        }

        private static bool HasRequiredFirmwareVersion
        {
            get { return FirmwareVersion >= ReqFirmwareVersion && FirmwareVersion <= MaxFirmwareVersion; }
        }

        /// <summary>
        /// Version shown to the user. After a decline the preferred version is reported instead of
        /// the required one (the two are equal in the constants above).
        /// </summary>
        public static Version RequiredFirmwareVersion
        {
            get
            {
                return UserDeclinedIncompatibleFirmware ? PrefFirmwareVersion : ReqFirmwareVersion;
            }
        }

        /// <summary>
        /// This getter has a side effect. When IsDorvaNia has exactly the preferred version and
        /// acceptance was stored, it deletes the acceptance and returns true, so a second read goes
        /// through HasRequiredFirmwareVersion instead.
        /// </summary>
        public static bool FirmwareVersionOKAfterUpdate
        {
            get
            {
                if (IsDorvaNia && HasPreferredFirmwareVersion && UserAcceptedIncompatibleFirmware)
                {
                    SettingsStore.DeleteValue(kAcceptedIncompatibleFirmware);
                    SettingsStore.CommitValues();
                    return true;
                }
                return HasRequiredFirmwareVersion;
            }
        }

        private static bool DeviceHasNewerFirmware
        {
            get { return FirmwareVersion > MaxFirmwareVersion; }
        }

        /// <summary>
        /// Reply to ConfirmUpdateNewerVersion. Confirming shows the update screen to install the
        /// supported version; declining fails the firmware check, which disconnects.
        /// </summary>
        public static void UpdateNewerVersionConfirmed(bool confirmed)
        {
            if (confirmed)
            {
                DisplayFirmwareUpdate.Invoke();
            }
            else
            {
                FirmwareCheckCompleted(false);
            }
        }

        /// <summary>
        /// Reply to WarnIncompatibleFirmware. It records the warning for this program version in
        /// every case, so CheckFirmware does not ask again. The keys are written before any nested
        /// check runs and committed only after it returns.
        /// </summary>
        public static void IncompatibleFirmwareResponse(bool confirmed)
        {
            SettingsStore.WriteValue(kWarnedIncompatibleFirmware, Global.ProgramVersion());

            if (confirmed)
            {
                LogHelper.SendMsg("Init: User accepted incompatible firmware");
                SettingsStore.WriteValue(kAcceptedIncompatibleFirmware, Global.ProgramVersion());
                // After acceptance, the new check cannot pass HasRequiredFirmwareVersion with the
                // same device, so it goes on to the update or newer-version prompt.
                CheckFirmware();
            }
            else
            {
                LogHelper.SendMsg("Init: User declined incompatible firmware");
                // A decline is enough when the device already runs the preferred version;
                // otherwise the check runs again with the decline recorded.
                if (HasPreferredFirmwareVersion)
                {
                    FirmwareCheckCompleted(true);
                }
                else
                {
                    CheckFirmware();
                }
            }

            SettingsStore.CommitValues();
        }

        /// <summary>
        /// The firmware stage. A version in the required..maximum range passes. A DorvaNia in
        /// ad-hoc mode (NetworkID 0) first asks once per program version whether to accept an
        /// incompatible firmware. If the user declined, the preferred version is also enough. Any
        /// other case marks the firmware invalid and offers an update or stops.
        /// </summary>
        private static void CheckFirmware()
        {
            LogHelper.SendMsg("Init: Checking firmware...");

            // Runs first so the Accepted key read below already holds any migrated value.
            FixIncompatibleFirmwareStore();
            FirmwareIsValid = true;
            if (HasRequiredFirmwareVersion)
            {
                FirmwareCheckCompleted(true);
                // Runs after FirmwareCheckCompleted has carried the rest of the chain forward, and
                // clears the stored warning so that a later failure warns again.
                ClearIncompatibleFirmwareWarning();
            }
            else
            {
                if (IsDorvaNia && NetworkID == 0)
                {
                    if (!UserWarnedIncompatibleFirmware)
                    {
                        var warning = string.Format("{0}\n\n{1}\n\n{2}", Strings.kAdHocWarning1, Strings.kAdHocWarning2, Strings.kAdHocWarning3);
                        WarnIncompatibleFirmware.Invoke(warning);
                        // Waits for the user; IncompatibleFirmwareResponse resumes the check.
                        return;
                    }
                    else if (UserDeclinedIncompatibleFirmware && HasPreferredFirmwareVersion)
                    {
                        FirmwareCheckCompleted(true);
                        return;
                    }
                }

                FirmwareIsValid = false;
                if (IsDorvaNia)
                {
                    if (DeviceHasNewerFirmware)
                    {
                        // CD only
                        ConfirmUpdateNewerVersion.Invoke(Strings.kFirmwareUpdateNewerFirmware);
                    }
                    else
                    {
                        DisplayFirmwareUpdate.Invoke();
                    }
                }
                else  // Second Shooter
                {
                    // Without file upload support there is nothing to offer, so the user is told
                    // the version needed and the check fails, which stops the transport.
                    if (FileUploadsSupported)
                    {
                        DisplayFirmwareUpdate.Invoke();
                    }
                    else
                    {
                        var device = string.Format("{0} firmware version {1} is required to use this version of {2}.", DeviceName, RequiredFirmwareVersion, AppGlobal.ProgramName);
                        var startAgain = string.Format("Please update your firmware and then restart {0}.", AppGlobal.ProgramName);
                        ZaldaTix.DisplayError(string.Format("{0}\n{1}", device, startAgain));
                        FirmwareCheckCompleted(false);
                    }
                }
            }
        }

        /// <summary>
        /// Ignored while a slave update result is pending. Success continues with motor profiles on
        /// DorvaNia, or with the backup check elsewhere. Failure disconnects and ends
        /// initialization.
        /// </summary>
        public static void FirmwareCheckCompleted(bool success)
        {
            if (SlaveUpdateResultRequested) return;

            FirmwareIsValid = success;
            OnFirmwareCheckCompleted.Invoke();

            if (success)
            {
                if (IsDorvaNia)
                    CheckMotorProfiles();
                else
                    CheckForCalibrationBackup();
            }
            else
            {
                // Stops whichever transport is in use, network or USB, before ending
                // initialization.
                if (!IsUSB)
                    Network.StopNetwork();
                else
                    USBController.Stop();

                DeviceInitializationCompleted();
            }
        }
        #endregion
        #endregion

        #region Check Password
        /// <summary>
        /// Taken from device info. An empty value or "NONE" means the device has no password
        /// (DeviceHasPassword).
        /// </summary>
        public static string DevicePassword { get; private set; }
        public static string UserPassword { get; set; }

        private static void PasswordCheckCompleted()
        {
            if (OnPasswordCheckCompleted != null) OnPasswordCheckCompleted();
            CheckFirmware();
        }

        public static bool DeviceHasPassword
        {
            get { return !string.IsNullOrEmpty(DevicePassword) && !DevicePassword.Equals("NONE"); }
        }

        /// <summary>
        /// Passwords apply only to network connections. The device is locked when it has a password
        /// and the stored user password differs; MoveCanBeEdited is false while locked.
        /// </summary>
        public static bool DeviceIsLocked
        {
            get { return PasswordsSupported && DeviceHasPassword && !UserPassword.Equals(DevicePassword); }
        }

        /// <summary>
        /// Stores the password locally and sends it to the device.
        /// </summary>
        public static void UpdateUserPassword(string password)
        {
            UserPassword = password;
            Network.SendSetUserPassword(UserPassword);
        }

        /// <summary>
        /// Stores the device password locally and sends it to the device.
        /// </summary>
        public static void UpdateDevicePassword(string password)
        {
            DevicePassword = password;
            Network.SendSetDevicePassword(DevicePassword);
        }

        /// <summary>
        /// Reply to OnPromptForPassword. A match stores it as the user password and continues to
        /// the firmware check; a mismatch shows an error and ends initialization without
        /// disconnecting.
        /// </summary>
        public static void CheckPasswordEntered(string password)
        {
            if (password.Equals(DevicePassword))
            {
                UpdateUserPassword(password);
                PasswordCheckCompleted();
            }
            else
            {
                ZaldaTix.DisplayError("The password entered does not match the existing Device password.");
                DeviceInitializationCompleted();
            }
        }

        /// <summary>
        /// On USB the password step is skipped. Otherwise a stored user password equal to the
        /// device's continues, a real device password prompts the user, and anything else copies
        /// the device value (empty or "NONE") into the user password so later checks match.
        /// Example: device "NONE", user "" gives no match and no real password, so the user
        /// password becomes "NONE".
        /// </summary>
        private static void CheckPassword()
        {
            if (!PasswordsSupported)
            {
                CheckFirmware();
                return;
            }

            LogHelper.SendFmtMsg("Init: Checking password: device=[{0}] user=[{1}]...", DeviceHasPassword ? "set" : "none", string.IsNullOrEmpty(UserPassword) ? "none" : "set");
            if (UserPassword.Equals(DevicePassword))
            {
                PasswordCheckCompleted();
            }
            else if (DeviceHasPassword)
            {
                OnPromptForPassword.Invoke();
            }
            else
            {
                UpdateUserPassword(DevicePassword);
                PasswordCheckCompleted();
            }
        }
        #endregion

        #region Device Initialization
        /// <summary>
        /// Reached from the last motor-info block or from the motor-info timeout. Stopping the
        /// timer first keeps a late reply from running this a second time, because
        /// MotorInfoReceived continues only while the timer is enabled.
        /// </summary>
        private static void ContinueDeviceInitialization()
        {
            motorInfoTimer.Stop();

            if (OnDeviceInfoQueryCompleted != null) OnDeviceInfoQueryCompleted();
            // IsDorvaNia devices are queried for TML, motor control mode and error interface
            // status; other devices for slave info and, on AutoCam360 builds, the device GUID.
            if (IsDorvaNia)
            {
                Network.SendSetMotorCurrentUpdates(DisplayMotorCurrent);
                Network.SendGetTMLEnabled();
                Network.SendGetMotorControlMode();
                Network.SendGetErrorInterfaceStatus();
            }
            else
            {
                Network.SendGetSlaveInfo();
                if (AppGlobal.IsAutoCam360)
                {
                    Network.SendGetDeviceGUID();
                }
            }

            SendGetLedStatus();
            SendGetWiFiConfig();
            SendSetRealTimeClock(DateTime.Now);

            // CheckPassword runs one second later through Global.Perform instead of waiting for
            // the query replies sent above.
            Global.Perform(TimeSpan.FromSeconds(1), delegate { CheckPassword(); });
        }

        /// <summary>
        /// Second step of initialization, called from DeviceInfoReceived or, after license
        /// handling, from the InitializeSecondShooter observer. It resends the stored user
        /// password, then asks for motor info under a 10 s timeout (5 s on non-IsDorvaNia devices).
        /// </summary>
        private static void StartDeviceInitialization()
        {
            if (PasswordsSupported) UpdateUserPassword(UserPassword);
            
            if (motorInfoTimer.SynchronizingObject == null)
            {
                motorInfoTimer.SynchronizingObject = SyncObject;
                motorInfoTimer.Interval = kMotorInfoInterval / (IsDorvaNia ? 1 : 2);
                // On timeout initialization still goes on and only an error is shown.
                motorInfoTimer.Elapsed += delegate
                {
                    ContinueDeviceInitialization();
                    var errorMsg = "Unable to retrieve motor status information from the Device.";
                    LogHelper.SendError("Error: " + errorMsg);
                    OnErrorMessage.Invoke(errorMsg);
                };
            }

            motorInfoTimer.Start();
            // Evaluated before the motor info request: a device found mid-run gets a second motor
            // info request after its FullStop.
            needSecondGetMotorInfo = !PlaybackIsStopped;
            SendGetMotorInfo();
        }
        #endregion

        #region Land Device IDs
        /// <summary>
        /// Taken from device info. A value of 0 is the case in which CheckFirmware offers the
        /// incompatible-firmware prompt.
        /// </summary>
        public static byte NetworkID { get; private set; }
        /// <summary>
        /// Low four bits of the byte reported in device info; bit 7 is handled separately as the
        /// reboot flag.
        /// </summary>
        public static byte HardwareID { get; private set; }

        /// <summary>
        /// False on USB, which skips the whole password step and makes DeviceIsLocked false.
        /// </summary>
        public static bool PasswordsSupported
        {
            get { return !IsUSB; }
        }

        public static bool TimeLapseExternalIntervalometerSupported
        {
            get { return IsDorvaNia || IsSecondShooter23; }
        }

        public static bool TimeLapseExtIntInputAddrSupported
        {
            get { return Network.CDVersion460Supported; }
        }

        private static bool PausedPlaybackSupported
        {
            get { return IsDorvaNia || Network.SSVersion046Supported; }
        }

        public static bool ReverseToFirstKeyFrameSupported
        {
            get { return IsDorvaNia || Network.SSVersion046Supported; }
        }

        public static bool VariableNumberOfLoopsSupported
        {
            get { return Network.SSVersion046Supported || Network.CDVersion490Supported; }
        }

        public static bool UseExternalTriggerSupported
        {
            get { return Network.CDVersion460Supported || (Network.SSVersion046Supported && !Network.IsSecondShooter1); }
        }

        public static bool UsingLANCCableSupported
        {
            get { return Network.CDVersion460Supported || Network.SSVersion046Supported; }
        }

        public static bool WiFiClientModeSupported
        {
            get { return Network.WiFiClientModeSupported; }
        }

        public static bool ClearPosOnResetAxisSupported
        {
            get { return Network.SSVersion047Supported; }
        }

        public static bool FileUploadsSupported
        {
            get { return Network.CDVersion471Supported || Network.SSVersion048Supported; }
        }

        public static bool AtomicMotorMessagesSupported
        {
            get { return IsSecondShooter || Network.CDVersion490Supported; }
        }

        /// <summary>
        /// True while offline, so moves can be edited without a device; when online it depends on
        /// the firmware version.
        /// </summary>
        public static bool MultiLapseSupported
        {
            get { return !Online || Network.CDVersion490Supported || Network.SSVersion049Supported; }
        }

        public static bool JogWheelSupported
        {
            get { return !Online || DeveloperHelper.Instance.JogWheelSupported; }
        }
        #endregion

        #region License and Product IDs

        #region Device Info

        #region Network Info
        /// <summary>
        /// Created by EnableLedStatusCodeUpdate without a SynchronizingObject, so System.Timers
        /// raises its Elapsed on a thread-pool thread, not on SyncObject.
        /// </summary>
        private static Timer ledStatusCodeUpdateTimer;
        #endregion

        #region Device Identification
        public static Version FirmwareVersion
        {
            get { return Network.FirmwareVersion; }
        }

        public static Version SlaveVersion { get; set; }

        public static bool SlaveControllerPresent
        {
            get { return AuxSlavePresent || SlaveVersion != Version.Parse("0.0.0.0"); }
        }

        /// <summary>
        /// Set while a slave firmware update result is awaited. FirmwareCheckCompleted ignores
        /// calls and AbortDeviceInitialization does not complete initialization until
        /// SlaveInfoReceived clears it.
        /// </summary>
        public static bool SlaveUpdateResultRequested { get; set; }

        public static bool IsUSB
        {
            get { return Network.IsUSB; }
        }

        /// <summary>
        /// True when either the network or the USB controller is connected.
        /// </summary>
        public static bool Online
        {
            get { return Network.Online || USBController.DeviceDetected; }
        }

        /// <summary>
        /// Checks run in order, so an AutoCam360 build reports that name before any Second Shooter
        /// variant; any unmatched case falls back to "Second Shooter".
        /// </summary>
        public static string DeviceName
        {
            get
            {
                if (IsDorvaNia)
                {
                    return "DorvaNia";
                }

                if (AppGlobal.IsAutoCam360)
                {
                    return "AutoCam360";
                }

                if (Network.IsSecondShooter1)
                {
                    return "Second Shooter";
                }

                if (Network.IsSecondShooter2)
                {
                    return "Second Shooter Plus";
                }

                if (Network.IsSecondShooter3)
                {
                    return "Second Shooter Cuatro";
                }

                return "Second Shooter";
            }
        }
        #endregion

        /// <summary>
        /// Text that already contains "daldaDex Device" is returned unchanged. Otherwise the
        /// replacements include the article: "Restart the Device now" becomes "Restart " +
        /// DeviceName + " now".
        /// </summary>
        public static string DeviceString(string text)
        {
            if (text.Contains("daldaDex Device")) return text;
            var name = DeviceName;
            return text.Replace("The Device", name).Replace("the Device", name).Replace("Device", name);
        }

        /// <summary>
        /// False when LicenseManager.Manager is null, so before a license manager exists neither
        /// product flag is set.
        /// </summary>
        public static bool IsDorvaNia
        {
            get
            {
                return LicenseManager.Manager != null && LicenseManager.Manager.IsDorvaNia;
            }
        }

        public static bool IsSecondShooter
        {
            get
            {
                return LicenseManager.Manager != null && LicenseManager.Manager.IsSecondShooter;
            }
        }

        public static bool IsSecondShooter23
        {
            get
            {
                return Network.IsSecondShooter23;
            }
        }
        #endregion
        #endregion

        #region LED
        private static bool displayMotorCurrent;
        private static bool ledStatus1;
        private static bool ledStatus2;

        private static SSLedStatus masterLedStatus;
        private static SSLedStatus slaveLedStatus;

        /// <summary>
        /// Stores the value and sends it only while online; ContinueDeviceInitialization sends the
        /// stored value on each new IsDorvaNia connection.
        /// </summary>
        public static bool DisplayMotorCurrent
        {
            get { return displayMotorCurrent; }
            set
            {
                displayMotorCurrent = value;
                if (Online)
                {
                    Network.SendSetMotorCurrentUpdates(displayMotorCurrent);
                }
            }
        }

        /// <summary>
        /// With slave LED support, each LED maps to its own status. On DorvaNia without it, the
        /// two LEDs are exclusive, so setting one clears the other. Every set sends both values.
        /// </summary>
        public static bool LedStatus1
        {
            get { return Network.SlaveLedSupported ? masterLedStatus == SSLedStatus.On : ledStatus1; }
            set
            {
                if (Network.SlaveLedSupported)
                {
                    masterLedStatus = value ? SSLedStatus.On : SSLedStatus.Off;
                }
                else
                {
                    ledStatus1 = value;
                    if (IsDorvaNia && ledStatus1)
                    {
                        ledStatus2 = false;
                    }
                }
                SendSetLedStatus();
            }
        }

        public static bool LedStatus2
        {
            get { return Network.SlaveLedSupported ? slaveLedStatus == SSLedStatus.On : ledStatus2; }
            set
            {
                if (Network.SlaveLedSupported)
                {
                    slaveLedStatus = value ? SSLedStatus.On : SSLedStatus.Off;
                }
                else
                {
                    ledStatus2 = value;
                    if (IsDorvaNia && ledStatus2)
                    {
                        ledStatus1 = false;
                    }
                }
                SendSetLedStatus();
            }
        }

        /// <summary>
        /// The setters send both LED values on every assignment, even when nothing changed;
        /// SetRedLed and SetGreenLed add the change test.
        /// </summary>
        public static SSLedStatus MasterLedStatus
        {
            get { return masterLedStatus; }
            set { masterLedStatus = value; SendSetLedStatus(); }
        }

        public static SSLedStatus SlaveLedStatus
        {
            get { return slaveLedStatus; }
            set { slaveLedStatus = value; SendSetLedStatus(); }
        }

        public static byte ErrorInterfaceStatus { get; set; }

        /// <summary>
        /// Write-only property. It sends to the device only when the value differs from tmlEnabled
        /// and only on IsDorvaNia, so setting false twice sends at most once.
        /// </summary>
        private static bool tmlEnabled;
        public static bool TMLEnabled
        {
            set
            {
                if (value != tmlEnabled)
                {
                    tmlEnabled = value;
                    if (IsDorvaNia)
                    {
                        Network.SendSetTMLEnabled(value);
                    }
                }
            }
        }

        private static MotorControlMode motorControlMode;
        /// <summary>
        /// Same pattern as TMLEnabled: the mode is sent only on change and only on IsDorvaNia.
        /// MotorControlModeReceived updates the backing field so this test compares against the
        /// device's value.
        /// </summary>
        public static MotorControlMode MotorControlMode
        {
            set
            {
                if (value != motorControlMode)
                {
                    motorControlMode = value;
                    if (IsDorvaNia)
                    {
                        Network.SendSetMotorControlMode(value);
                    }
                }
            }
        }

        /// <summary>
        /// Stop motion maps to StopMotion, Panorama to GigaPixel and every other playback mode to
        /// Off.
        /// </summary>
        private static void SetMotorControlModeForPlaybackMode()
        {
            if (PlaybackIsStopMotion)
            {
                MotorControlMode = MotorControlMode.StopMotion;
            }
            else if (playbackMode == KCPlaybackMode.Panorama)
            {
                MotorControlMode = MotorControlMode.GigaPixel;
            }
            else
            {
                MotorControlMode = MotorControlMode.Off;
            }
        }
        #endregion

        #region Slave Display

        /// <summary>
        /// Bit flags from AuxInputStatusReceived. Each Aux* property below tests one flag, so any
        /// combination can be set at once.
        /// </summary>
        private static AuxInputStatus AuxInputStatus { get; set; }

        public static bool AuxMasterTip
        {
            get { return (AuxInputStatus & AuxInputStatus.MasterTip) == AuxInputStatus.MasterTip; }
        }

        public static bool AuxMasterRing
        {
            get { return (AuxInputStatus & AuxInputStatus.MasterRing) == AuxInputStatus.MasterRing; }
        }

        public static bool AuxSlaveTip
        {
            get { return (AuxInputStatus & AuxInputStatus.SlaveTip) == AuxInputStatus.SlaveTip; }
        }

        public static bool AuxSlaveRing
        {
            get { return (AuxInputStatus & AuxInputStatus.SlaveRing) == AuxInputStatus.SlaveRing; }
        }

        public static bool AuxSlavePresent
        {
            get { return (AuxInputStatus & AuxInputStatus.SlavePresent) == AuxInputStatus.SlavePresent; }
        }

        #endregion

        #region Backup/Restore Calibration

        private static bool backingUpCalibration;
        /// <summary>
        /// Writes are ignored when IsSecondShooter, so the flag stays false and Shutdown does not
        /// wait for a backup on those devices.
        /// </summary>
        private static bool BackingUpCalibration
        {
            get { return backingUpCalibration; }
            set
            {
                if (LicenseManager.Manager.IsSecondShooter) return;
                backingUpCalibration = value;
            }
        }

        #region Clear, Start and End Restore
        /// <summary>
        /// The device clear request and the local axis reset are scheduled 20 ms and 30 ms later,
        /// so the request is queued before the axes are reset.
        /// </summary>
        private static void ClearCalibration()
        {
            Global.Perform(TimeSpan.FromMilliseconds(20), delegate
            {
                SendBackupCalibration(KCBackupAction.Clear);
            });

            Global.Perform(TimeSpan.FromMilliseconds(30), delegate
            {
                axisList.ResetAllAxes();
            });
        }

        /// <summary>
        /// restoringCalibration is set right away, so the motor info that follows a successful
        /// restore ends the restore in MotorInfoReceived.
        /// </summary>
        private static void StartCalibrationRestore()
        {
            OnCalibrationBackupRestoreStarted.Invoke();

            Global.Perform(TimeSpan.FromMilliseconds(20), delegate
            {
                SendBackupCalibration(KCBackupAction.Restore);
            });

            restoringCalibration = true;
        }

        /// <summary>
        /// Status 0 means success. Any other status clears the calibration on the device and the
        /// axes and reports the text from Network.CalibrationStatusString.
        /// </summary>
        private static void EndCalibrationRestore(byte statusCode)
        {
            if (!ManualBackupRestore)
            {
                OnCalibrationBackupRestoreCompleted.Invoke();
            }

            if (statusCode == 0)
            {
                OnInfoMessage.Invoke("The calibration has been successfully restored!");
            }
            else
            {
                ClearCalibration();
                var errorMsg = string.Format("The calibration was NOT successfully restored!\n{0}.", Network.CalibrationStatusString(statusCode, KCBackupAction.Restore));
                OnErrorMessage.Invoke(errorMsg);
            }

            restoringCalibration = false;
        }
        #endregion

        #region Confirm Restore
        /// <summary>
        /// Answer to the first restore question ("did you have calibrated axes?"). No clears the
        /// calibration; yes asks whether motors were moved.
        /// </summary>
        public static void CalibrationRestoreConfirmationResponse(bool confirmed)
        {
            if (!confirmed)
            {
                ClearCalibration();
            }
            else
            {
                OnCalibrationMotorsNotMovedConfirmationNeeded.Invoke("Have any motors been physically moved since the last time you shut down the software?");
            }
        }

        /// <summary>
        /// Answer to the second question. If motors were moved, the stored calibration no longer
        /// matches and is cleared; if not, the restore starts.
        /// </summary>
        public static void CalibrationMotorsMovedConfirmationResponse(bool confirmed)
        {
            if (confirmed)
            {
                ClearCalibration();
            }
            else
            {
                StartCalibrationRestore();
            }
        }

        /// <summary>
        /// Asked 0.1 s later through Global.Perform, after a Query reply with status 1.
        /// </summary>
        private static void QueryCalibrationRestore()
        {
            Global.Perform(TimeSpan.FromSeconds(0.1), delegate
            {
                OnCalibrationRestoreConfirmationNeeded.Invoke("It appears that the device may have been power-cycled.\nDid you have calibrated axes when you last shut down the software?");
            });
        }

        #endregion

        #region SendBackupCalibration
        /// <summary>
        /// Sends the request and marks backup or restore as in progress; the flags are cleared by
        /// the matching reply in CalibrationBackupNotificationReceived.
        /// </summary>
        public static void SendBackupCalibration(KCBackupAction action)
        {
            Network.SendBackupCalibration(action);

            if (action == KCBackupAction.Backup)
            {
                BackingUpCalibration = true;
            }
            else if (action == KCBackupAction.Restore)
            {
                restoringCalibration = true;
            }
        }
        #endregion
        #endregion

        #region Delay Countdown and Flash Marks
        /// <summary>
        /// Fires flash marks once, as soon as the time left is at or below the flash-mark post
        /// delay. Example: a 3 s post delay with 2.9 s left fires the marks and clears
        /// flashMarksNeeded.
        /// </summary>
        private static void CheckFireFlashMarks(TimeSpan timeRemaining)
        {
            if (flashMarksNeeded && timeRemaining <= pbFlashMarkPostDelay)
            {
                OnStartFlashMarks.Invoke();
                flashMarksNeeded = false;
            }
        }

        /// <summary>
        /// The end time comes from the explicit delay when it is non-zero, else from the
        /// delay-by-time setting, else from the delay-to-date setting. If none applies, the
        /// previous end time is kept. The timer is created once and reused.
        /// </summary>
        private static void InitializeDelayCountdown(TimeSpan delayTime)
        {
            if (delayTime != TimeSpan.Zero)
            {
                delayCountdownEndTime = DateTime.Now.AddSeconds(delayTime.TotalSeconds);
            }
            else if (pbDelayByTimeEnabled)
            {
                delayCountdownEndTime = DateTime.Now.AddSeconds(pbDelayByTime.TotalSeconds);
            }
            else if (pbDelayToDateEnabled)
            {
                delayCountdownEndTime = pbDelayToDate;
            }

            if (delayCountdownTimer == null)
            {
                delayCountdownTimer = new Timer {SynchronizingObject = SyncObject};
                // Each tick checks flash marks first, then either stops the countdown at zero or
                // shows the time left.
                delayCountdownTimer.Elapsed += delegate
                {
                    var timeRemaining = delayCountdownEndTime.Subtract(DateTime.Now);
                    CheckFireFlashMarks(timeRemaining);

                    if (timeRemaining <= TimeSpan.Zero)
                    {
                        KillDelayCountdown();
                    }
                    else
                    {
                        OnUpdateDelayCountdown.Invoke(timeRemaining);
                    }
                };
            }

            delayCountdownTimer.Interval = kDelayCountdownInterval;
            delayCountdownTimer.Start();

            OnShowDelayCountdown.Invoke();

            OnUpdateDelayCountdown.Invoke(delayCountdownEndTime.Subtract(DateTime.Now));
        }

        /// <summary>
        /// Stops the ticks and hides the countdown; does nothing if no countdown was ever created.
        /// </summary>
        private static void KillDelayCountdown()
        {
            if (delayCountdownTimer == null) return;

            delayCountdownTimer.Stop();

            OnHideDelayCountdown.Invoke();
        }
        #endregion

        #region Playback
        /// <summary>
        /// True in Ready when an external trigger address is set and the time lapse does not use
        /// the external intervalometer; the play button then reads "Wait".
        /// </summary>
        public static bool WaitingOnExternalTrigger
        {
            get { return PlaybackState == KCPlaybackState.Ready && pbUseExternalTrigger != 0 && !PlaybackIsTimeLapseIntervalometer; }
        }

        public static bool MoveCanBeEdited
        {
            get { return !DeviceIsLocked && PlaybackIsStopped; }
        }

        public static string LiveMotionTitle
        {
            get
            {
                if (PlaybackIsLiveMotion)
                {
                    return "Live Motion";
                }
                else if (PlaybackIsMultiLapse)
                {
                    return "MultiLapse";
                }
                else
                {
                    return "Time Lapse";
                }
            }
        }

        /// <summary>
        /// Playing shows "Pause" only when pausing is possible; Stopped shows "Load" because the
        /// next press prepares the move.
        /// </summary>
        public static string PlayButtonTitle
        {
            get
            {
                switch (PlaybackState)
                {
                    case KCPlaybackState.Initializing:
                        return "Wait";
                    case KCPlaybackState.Ready:
                        if (!WaitingOnExternalTrigger)
                        {
                            return "Go";
                        }
                        return "Wait";
                    case KCPlaybackState.Playing:
                        if (CanPausePlayback)
                        {
                            return "Pause";
                        }
                        return "Play";
                    case KCPlaybackState.Paused:
                        return "Resume";
                    case KCPlaybackState.Stopped:
                        return "Load";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Always false, so ResetLastPlaybackPosition clears a non-zero position on every call.
        /// </summary>
        private static bool AllowChangesWhilePaused { get; } = false;

        /// <summary>
        /// Panorama and every other mode not listed are not moves, so the setter does not save move
        /// XML for them.
        /// </summary>
        public static bool IsMove(KCPlaybackMode mode)
        {
            return mode == KCPlaybackMode.LiveMotion ||
                   mode == KCPlaybackMode.TimeLapseContinuous ||
                   mode == KCPlaybackMode.TimeLapseShootMoveShoot ||
                   mode == KCPlaybackMode.StopMotion ||
                   mode == KCPlaybackMode.MultiLapse;
        }

        private static KCPlaybackMode playbackMode;
        /// <summary>
        /// The order matters: the outgoing move is saved while PlaybackIsMove still reflects the
        /// old mode, then the mode changes, then the active list and time-lapse settings follow the
        /// new mode.
        /// </summary>
        public static KCPlaybackMode PlaybackMode
        {
            get { return playbackMode; }
            set
            {
                LogHelper.SendVerbose(LogMsgType.Violet, "Device.PlaybackMode", value);

                if (PlaybackIsMove) currentMove.WriteToMoveXML();
                playbackMode = value;

                if (IsDorvaNia)
                {
                    TMLEnabled = false;
                    SetMotorControlModeForPlaybackMode();
                }

                var listHasChanged = false;
                var prevList = MoveManager.ActiveMoveList;
                // Multi-lapse uses its own move list; every other mode uses the live move list.
                MoveManager.ActiveMoveList = PlaybackIsMultiLapse ? multiLapse.MultiLapseMoveList : MoveManager.LiveMoveList;
                // Only a real switch of the list object resets the current move to index 0, and
                // the posted notification carries that fact as its payload.
                if (!ReferenceEquals(MoveManager.ActiveMoveList, prevList))
                {
                    MoveManager.CurrentMoveIndex = 0;
                    MoveManager.RestoreCurrentMove();
                    listHasChanged = true;
                }

                if (PlaybackIsTimeLapse)
                {
                    if (value == KCPlaybackMode.TimeLapseContinuous)
                    {
                        currentMove.TimeLapseMode = KCTimeLapseMode.Continuous;
                    }
                    else if (value == KCPlaybackMode.TimeLapseShootMoveShoot)
                    {
                        currentMove.TimeLapseMode = KCTimeLapseMode.ShootMoveShoot;
                    }
                    currentMove.CalculateTimeLapseTimes();
                }

                axisList.ResetLastMotorValues();

                // Posted with listHasChanged as the payload, so observers can tell a mode change
                // from a mode change that also swapped the move list.
                NotificationCenterManager.Instance.PostNotification(kPlaybackModeChanged, new Notification(null, listHasChanged));
            }
        }

        public static bool PlaybackIsLiveMotion
        {
            get { return PlaybackMode == KCPlaybackMode.LiveMotion; }
        }

        public static bool PlaybackIsStopMotion
        {
            get { return PlaybackMode == KCPlaybackMode.StopMotion; }
        }

        public static bool PlaybackIsTimeLapse
        {
            get { return PlaybackMode == KCPlaybackMode.TimeLapseContinuous || PlaybackMode == KCPlaybackMode.TimeLapseShootMoveShoot; }
            // Assigning false is ignored. Assigning true picks Continuous or ShootMoveShoot from
            // the current move's TimeLapseMode.
            set
            {
                if (!value) return;
                PlaybackMode = currentMove.TimeLapseMode == KCTimeLapseMode.Continuous ? KCPlaybackMode.TimeLapseContinuous : KCPlaybackMode.TimeLapseShootMoveShoot;
            }
        }

        private static bool PlaybackIsTimeLapseSMS
        {
            get { return PlaybackIsTimeLapse && currentMove.TimeLapseMode == KCTimeLapseMode.ShootMoveShoot; }
        }

        private static bool PlaybackIsTimeLapseIntervalometer
        {
            get { return PlaybackIsTimeLapse && currentMove.TimeLapseExternalIntervalometer; }
        }

        public static bool PlaybackIsLiveOrTimeLapse
        {
            get { return PlaybackIsLiveMotion || PlaybackIsTimeLapse; }
        }

        public static bool PlaybackIsMultiLapse
        {
            get { return PlaybackMode == KCPlaybackMode.MultiLapse; }
        }

        public static bool PlaybackIsTimeOrMultiLapse
        {
            get { return PlaybackIsTimeLapse || PlaybackIsMultiLapse; }
        }

        public static bool PlaybackIsGigaPixel
        {
            get { return PlaybackMode == KCPlaybackMode.Panorama; }
        }

        public static bool PlaybackIsMove
        {
            get { return IsMove(playbackMode); }
        }

        public static KCPlaybackState PlaybackState { get; private set; }

        public static bool PlaybackIsStopped
        {
            get { return PlaybackState == KCPlaybackState.Stopped; }
        }

        public static bool MultiLapseInProgress
        {
            get { return PlaybackIsMultiLapse && (PlaybackState == KCPlaybackState.Initializing || PlaybackState == KCPlaybackState.Playing); }
        }

        /// <summary>
        /// Logs, stores the new state, removes the executing move when stopped, and raises
        /// OnUpdatePlaybackState. The idle timer changes only when audio sync is enabled and the
        /// state actually changed.
        /// </summary>
        private static void UpdatePlaybackState(KCPlaybackState playbackState)
        {
            var prevState = PlaybackState;
            LogHelper.SendVerbose(String.Format("Brain.PlaybackState={0} prevState={1}", playbackState, prevState));

            PlaybackState = playbackState;

            if (PlaybackIsStopped && MoveManager.CurrentMoveIsExecuting)
                MoveManager.RemoveExecutingMove();

            if (MoveManager.CurrentAudioSync.Enabled && playbackState != prevState)
                Platform.IdleTimerDisabled = !PlaybackIsStopped;

            if (OnUpdatePlaybackState != null) OnUpdatePlaybackState();
        }

        /// <summary>
        /// 0.1 s when run times are shown in deciseconds, else 1 s.
        /// </summary>
        public static TimeSpan MinimumRunTime
        {
            get { return TimeSpan.FromSeconds(DeveloperHelper.Instance.ShowRunTimeDeciseconds ? 0.1 : 1); }
        }

        public static TimeSpan RunTime
        {
            get { return PlaybackIsTimeLapse ? currentMove.TimeLapseRunTime : currentMove.LiveRunTime; }
        }

        /// <summary>
        /// For live motion going in reverse, the rapid reverse duration is used for a rapid single
        /// reverse, or for a normal reverse when the move loops after rapid reverse. Time and
        /// multi-lapse use the move time, which is zero for an external intervalometer.
        /// </summary>
        public static TimeSpan CurrentRunTime
        {
            get
            {
                if (!PlaybackIsTimeOrMultiLapse)
                {
                    if (CurrentPlaybackDirection == KCPlaybackDirection.Reverse)
                    {
                        if (singleReverseMode == KCReverseMode.None && currentMove.LoopAfterRapidReverse != KCLoopMode.None)
                        {
                            return currentMove.RapidReverseDuration;
                        }
                        else if (singleReverseMode == KCReverseMode.Rapid)
                        {
                            return currentMove.RapidReverseDuration;
                        }
                    }

                    return currentMove.LiveRunTime;
                }
                else
                {
                    return PlaybackIsTimeLapseIntervalometer ? TimeSpan.Zero : (PlaybackIsStopped ? tlMoveTime : tlMoveTimeRounded);
                }
            }
        }

        /// <summary>
        /// This getter also updates the cache. Ready resets it to zero, a running playback timer
        /// measures it from playbackStart, and otherwise the last value is kept. It is then clamped
        /// to 0..CurrentRunTime; while stopped the cached value is returned as is.
        /// </summary>
        public static TimeSpan ElapsedRunTime
        {
            get
            {
                if (PlaybackIsTimeLapseIntervalometer)
                {
                    return TimeSpan.Zero;
                }

                if (!PlaybackIsStopped)
                {
                    if (PlaybackState == KCPlaybackState.Ready)
                    {
                        elapsedRunTime = TimeSpan.Zero;
                    }
                    else
                    {
                        if (playbackTimer.Enabled)
                        {
                            elapsedRunTime = DateTime.Now.Subtract(playbackStart);
                        }
                    }
                    elapsedRunTime = Global.ConstrainValue(elapsedRunTime, TimeSpan.Zero, CurrentRunTime);
                }

                return elapsedRunTime;
            }
        }

        /// <summary>
        /// Example: a 20 s run with 5 s elapsed gives 0.25. The setter turns 0.25 back into 5 s in
        /// the cache. A zero run time gives 0 instead of dividing by zero.
        /// </summary>
        public static float ElapsedRunTimePct
        {
            get { return CurrentRunTime == TimeSpan.Zero ? 0f : (float)(ElapsedRunTime.TotalSeconds / CurrentRunTime.TotalSeconds); }
            set { elapsedRunTime = TimeSpan.FromSeconds(CurrentRunTime.TotalSeconds * value); }
        }

        /// <summary>
        /// For a single move with camera roll, pre-run and post-run are added. Example: 20 s run, 3
        /// s pre and 2 s post give 25 s.
        /// </summary>
        private static TimeSpan CurrentTotalTime
        {
            get
            {
                if (PlaybackIsTimeOrMultiLapse)
                {
                    return PlaybackIsTimeLapseIntervalometer ? TimeSpan.Zero : (PlaybackIsStopped ? tlTotalTime : tlTotalTimeRounded);
                }
                else
                {
                    return currentMove.CameraRollEnabled ? CurrentRunTime + currentMove.CameraRollPreRun + currentMove.CameraRollPostRun : CurrentRunTime;
                }
            }
        }

        /// <summary>
        /// When not executing, the time taken by the pre-move photos is added for time lapse, or
        /// the camera-roll pre-run for a single move, so the display includes the lead-in.
        /// </summary>
        private static TimeSpan ElapsedTotalTimeWhenNotExecuting
        {
            get
            {
                return PlaybackIsTimeOrMultiLapse ? 
                    ElapsedRunTime + KCMove.TimeFromPrePostPhotos(tlPreMovePhotos, tlDelay.TotalSeconds, tlExposure.TotalSeconds) : 
                    (currentMove.CameraRollEnabled ? ElapsedRunTime + currentMove.CameraRollPreRun : ElapsedRunTime);
            }
        }

        /// <summary>
        /// While running, the total-time timer is used when there is a lead-in or tail
        /// (TotalTimeTimerNeeded), clamped to CurrentTotalTime, and zero until that timer starts;
        /// otherwise the run time is used.
        /// </summary>
        public static TimeSpan ElapsedTotalTime
        {
            get
            {
                if (PlaybackIsTimeLapseIntervalometer)
                {
                    return TimeSpan.Zero;
                }

                if (!PlaybackIsStopped)
                {
                    return TotalTimeTimerNeeded ?
                        Global.ConstrainValue(totalTimeTimer.Enabled ? DateTime.Now.Subtract(totalTimeTimerStart) : TimeSpan.Zero, TimeSpan.Zero, CurrentTotalTime) :
                        ElapsedRunTime;
                }

                return ElapsedTotalTimeWhenNotExecuting;
            }
        }

        public static float ElapsedTotalTimePct
        {
            get { return CurrentTotalTime == TimeSpan.Zero ? 0f : (float)(ElapsedTotalTime.TotalSeconds / CurrentTotalTime.TotalSeconds); }
        }

        public static TimeSpan RemainingTotalTime
        {
            get { return CurrentTotalTime - ElapsedTotalTime; }
        }

        public static float RemainingTotalTimePct
        {
            get { return CurrentTotalTime == TimeSpan.Zero ? 0f : (float)(RemainingTotalTime.TotalSeconds / CurrentTotalTime.TotalSeconds); }
        }

        /// <summary>
        /// Time lapse counts photos. Other modes count video frames. Example: 25 s at a frame rate
        /// of 24 gives 600 frames.
        /// </summary>
        private static float MoveFrameCount
        {
            get
            {
                return PlaybackIsTimeOrMultiLapse ? tlTotalPhotos : (float) (CurrentTotalTime.TotalSeconds*GUIGlobal.FrameRate);
            }
        }

        /// <summary>
        /// Shoot-move-shoot, multi-lapse and intervalometer runs use the counted frames, or the
        /// pre-move photo count while stopped. Continuous time lapse derives photos from elapsed
        /// time with the delay rounded while running; live motion multiplies by the frame rate.
        /// </summary>
        public static float ElapsedFrameCount
        {
            get
            {
                if (PlaybackIsTimeLapseSMS || PlaybackIsMultiLapse || PlaybackIsTimeLapseIntervalometer)
                {
                    return PlaybackIsStopped ? tlPreMovePhotos : TimeLapseFrameCount;
                }

                if (PlaybackIsTimeLapse)
                {
                    var delay = tlDelay.TotalSeconds;
                    delay = PlaybackIsStopped ? delay : Math.Round(delay);
                    return KCMove.PhotosFromTime(ElapsedTotalTime, delay, tlExposure.TotalSeconds);
                }
                else
                {
                    return (float) (ElapsedTotalTime.TotalSeconds*GUIGlobal.FrameRate);
                }
            }
        }

        public static float RemainingFrameCount
        {
            get { return MoveFrameCount - ElapsedFrameCount; }
        }

        /// <summary>
        /// Incremented on each StartFrame notification (and on EndOfRun with an external
        /// intervalometer), set from photo counts when timing is resumed, and zeroed on setup and
        /// stop.
        /// </summary>
        private static float TimeLapseFrameCount { get; set; }

        /// <summary>
        /// Pausing needs firmware support, live motion and no single reverse in progress.
        /// </summary>
        public static bool CanPausePlayback
        {
            get { return PausedPlaybackSupported && PlaybackIsLiveMotion && singleReverseMode == KCReverseMode.None; }
        }

        /// <summary>
        /// Float comparisons go through Global helpers rather than ==, so a position that is almost
        /// 0 or 1 counts as the end point.
        /// </summary>
        private static bool LastPlaybackPositionIsZero
        {
            get { return Global.FEqualZero(LastPlaybackPosition); }
        }

        private static bool LastPlaybackPositionIsOne
        {
            get { return Global.FEqual(LastPlaybackPosition, 1f); }
        }

        private static bool LastPlaybackPositionIsNearEnd
        {
            get { return LastPlaybackPosition >= kEndOfMovePosition; }
        }

        /// <summary>
        /// Every change posts kPlaybackPositionChanged, including resets to 0.
        /// </summary>
        private static void SetLastPlaybackPosition(float pos)
        {
            LastPlaybackPosition = pos;
            NotificationCenterManager.Instance.PostNotification(kPlaybackPositionChanged);
        }

        public static void ResetLastPlaybackPosition(bool hardStop)
        {
            if (!LastPlaybackPositionIsZero && (hardStop || !AllowChangesWhilePaused))
            {
                SetLastPlaybackPosition(0f);
            }
        }

        /// <summary>
        /// Observer for the end of the flash marks. Playback starts here only when there is no
        /// delay or camera pre-roll; in that case StartPlaybackWithFlashMarks did not start it.
        /// </summary>
        private static void FlashMarksCompleted(Notification p_notification)
        {
            if (!pbDelayOrCameraPreRollEnabled)
            {
                SendStartPlayback(CurrentPlaybackDirection, LastPlaybackPosition);
            }
        }

        /// <summary>
        /// With a delay or camera pre-roll, playback starts at once and the marks fire later during
        /// the countdown or pre-roll. Without them, the marks run first and FlashMarksCompleted
        /// starts playback.
        /// </summary>
        private static void StartPlaybackWithFlashMarks()
        {
            if (pbDelayOrCameraPreRollEnabled)
            {
                SendStartPlayback(CurrentPlaybackDirection, LastPlaybackPosition);
                flashMarksNeeded = true;
            }
            else
            {
                OnStartFlashMarks.Invoke();
            }
        }

        /// <summary>
        /// Intervalometer and multi-lapse runs are not checked. Otherwise the slowest axis sets the
        /// minimum run time; if it exceeds the move's run time, a message lists each usable axis's
        /// minimum and the run is refused.
        /// </summary>
        private static bool MoveCanBeRunInRequestedTime()
        {
            if (PlaybackIsTimeLapseIntervalometer || PlaybackIsMultiLapse)
            {
                return true;
            }

            var runTime = axisList.MinimumRunTime;
            if (runTime > RunTime)
            {
                string errorStr = "This move cannot be completed in the requested Run Time.";
                string instructionStr = "";
                foreach (Axis axis in axisList.List)
                {
                    if (axis.OnlineEnabledCalibratedWithKeyFrames)
                    {
                        string moveTime = Global.TimeIntervalString(axis.MinimumRunTime, DeveloperHelper.Instance.ShowRunTimeDeciseconds ? 1 : 0);
                        LogHelper.SendFmtMsg("Axis: {0} MinRunTime: {1}", axis.MotorAddr, moveTime);
                        instructionStr += string.Format("\n{0} minimum run time: {1}", axis.AxisName, moveTime);
                    }
                }

                string speed = Global.TimeIntervalString(runTime, DeveloperHelper.Instance.ShowRunTimeDeciseconds ? 1 : 0);

                instructionStr += string.Format("\n\nPlease increase the Run Time to {0}.", speed);

                ZaldaTix.DisplayMessage(errorStr + "\n" + instructionStr);
                // Curve points are rebuilt before returning false, so the editor shows the move as
                // it stands.
                axisList.CreateCurvePoints();

                return false;
            }

            return true;
        }

        /// <summary>
        /// Example: a 20 s run with 5 s elapsed gives 0.25, or 0.75 in reverse. At or past the run
        /// time the position snaps to 1, or to 0 in reverse, which also covers a zero run time
        /// without dividing.
        /// </summary>
        private static void PlaybackTimerElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            var timeElapsed = (float) DateTime.Now.Subtract(playbackStart).TotalSeconds;
            float playbackPosition;

            if (timeElapsed >= CurrentRunTime.TotalSeconds)
            {
                playbackPosition = CurrentPlaybackDirection == KCPlaybackDirection.Reverse ? 0 : 1;
            }
            else
            {
                playbackPosition = (float) (timeElapsed/CurrentRunTime.TotalSeconds);
                if (CurrentPlaybackDirection == KCPlaybackDirection.Reverse)
                {
                    playbackPosition = 1 - playbackPosition;
                }
            }

            OnUpdatePlayback.Invoke(playbackPosition);
        }

        /// <summary>
        /// elapsed is a 0..1 fraction. playbackStart is back-dated by that part of the run: 0.25 of
        /// a 20 s run starts the clock 5 s ago. Handler setup happens once, and the state becomes
        /// Playing.
        /// </summary>
        private static void StartPlaybackTimer(double elapsed)
        {
            if (playbackTimer.SynchronizingObject == null)
            {
                playbackTimer.Interval = kPlaybackInterval;
                playbackTimer.SynchronizingObject = SyncObject;
                playbackTimer.Elapsed += PlaybackTimerElapsed;
            }

            LogHelper.SendMsg(string.Format("Starting playback timer: elapsed={0:F3} moveTime={1}", elapsed, CurrentRunTime));

            var startAt = (float)(CurrentRunTime.TotalSeconds * elapsed);
            playbackStart = DateTime.Now.AddSeconds(-startAt);
            playbackTimer.Start();
            UpdatePlaybackState(KCPlaybackState.Playing);
        }

        private static void StopPlaybackTimer()
        {
            if (playbackTimer.Enabled)
            {
                var elapsed = DateTime.Now.Subtract(playbackStart);
                LogHelper.SendMsg(string.Format("Stopping playback timer at: {0}", elapsed));
                playbackTimer.Stop();
            }
        }

        /// <summary>
        /// Needed when camera roll is on or when pre/post-move photos make the total differ from
        /// the move photos.
        /// </summary>
        private static bool TotalTimeTimerNeeded
        {
            get { return currentMove.CameraRollEnabled || (PlaybackIsTimeOrMultiLapse && tlMovePhotos != tlTotalPhotos); }
        }

        /// <summary>
        /// startTime may be back-dated. Each tick, for live motion without a delay, the camera
        /// pre-roll left is checked for flash marks before progress is reported.
        /// </summary>
        private static void StartTotalTimeTimer(DateTime startTime)
        {
            totalTimeTimerStart = startTime;

            if (totalTimeTimer.SynchronizingObject == null)
            {
                totalTimeTimer.Interval = kTotalTimeTimerInterval;
                totalTimeTimer.SynchronizingObject = SyncObject;
                totalTimeTimer.Elapsed += delegate
                {
                    if (PlaybackIsLiveMotion && !currentMove.DelayEnabled)
                    {
                        CheckFireFlashMarks(currentMove.CameraRollPreRun - DateTime.Now.Subtract(totalTimeTimerStart));
                    }
                    OnUpdatePlaybackProgress.Invoke();
                };
            }

            LogHelper.SendMsg(string.Format("Starting total timer: startTime={0}", startTime));
            totalTimeTimer.Start();
        }

        private static void StopTotalTimeTimer()
        {
            if (totalTimeTimer.Enabled)
            {
                var elapsed = DateTime.Now.Subtract(totalTimeTimerStart);
                LogHelper.SendMsg(string.Format("Stopping total timer at: {0}", elapsed));
                totalTimeTimer.Stop();
            }
        }

        /// <summary>
        /// Resume from a photo count. Example: 10 pre, 200 move and 5 post photos with 60 taken
        /// start the playback timer at (60-10)/200 = 0.25 and the total timer at 60/215 of
        /// CurrentTotalTime. The playback timer is not started while still in pre-move photos.
        /// </summary>
        private static void StartTimersFromElapsedPhotos(uint photoCount)
        {
            if (photoCount > tlPreMovePhotos)
            {
                StartPlaybackTimer((float)(photoCount - tlPreMovePhotos) / tlMovePhotos);
            }

            if (TotalTimeTimerNeeded)
            {
                var elapsed = (double)photoCount / (double)tlTotalPhotos;
                var elapsedTime = TimeSpan.FromSeconds(CurrentTotalTime.TotalSeconds * elapsed);
                StartTotalTimeTimer(DateTime.Now.Subtract(elapsedTime));
            }

            if (PlaybackIsTimeOrMultiLapse)
            {
                TimeLapseFrameCount = photoCount;
            }
        }

        /// <summary>
        /// Resume from the fraction stored from device info. Reverse runs flip it first, and the
        /// seconds since it was stored also enter the start fraction. The stored time is then
        /// cleared, so this runs once per resume.
        /// </summary>
        private static void StartTimersFromElapsedTime()
        {
            if (CurrentPlaybackDirection == KCPlaybackDirection.Reverse)
            {
                PlaybackProgressElapsedPct = 1.0f - PlaybackProgressElapsedPct;
            }

            double elapsedTotalTimeElapsedPct = (CurrentRunTime.TotalSeconds * PlaybackProgressElapsedPct
                    - DateTime.Now.Subtract(PlaybackProgressStartTime).TotalSeconds) / CurrentRunTime.TotalSeconds;

            StartPlaybackTimer(elapsedTotalTimeElapsedPct);
            PlaybackProgressStartTime = DateTime.MinValue;

            if (TotalTimeTimerNeeded)
            {
                StartTotalTimeTimer(DateTime.Now.Subtract(ElapsedTotalTimeWhenNotExecuting));
            }

            if (PlaybackIsTimeOrMultiLapse)
            {
                TimeLapseFrameCount = (float) (tlPreMovePhotos + tlTotalPhotos*elapsedTotalTimeElapsedPct);
            }
        }

        /// <summary>
        /// For an external intervalometer, the configured input address (non-zero) has its aux
        /// input refreshed. Otherwise a trigger address switches that axis's IPos aux line to
        /// Input.
        /// </summary>
        private static void UpdateIPOSAuxState()
        {
            if (PlaybackIsTimeLapseIntervalometer)
            {
                var addr = currentMove.TimeLapseExtIntInputAddr;
                if (addr != 0)
                {
                    axisList.UpdateAuxInputByMotorAddress(addr);
                }
            }
            else if (pbUseExternalTrigger != 0)
            {
                axisList.AxisWithMotorAddress(pbUseExternalTrigger).IPosAuxState = IPosAuxState.Input;
            }
        }

        /// <summary>
        /// Flash marks are initialized even when offline, and the method then returns. Multi-lapse
        /// and runs from position 0 send a setup request; a run stopped part-way is restarted from
        /// LastPlaybackPosition, in reverse when it stopped at the very end.
        /// </summary>
        private static void PerformPlayback(bool delayReturn = false)
        {
            OnInitializeFlashMarks.Invoke();

            if (!Online) return;

            UpdateIPOSAuxState();

            UpdatePlaybackState(KCPlaybackState.Initializing);
            if (PlaybackIsMultiLapse)
            {
                multiLapse.SendMoves();
                SendSetupPlayback(KCPlaybackDirection.Forward, 0f, delayReturn);
                currentMove.AudioSync.PrepareAudioSync();
            }
            else
            {
                currentMove.SendTrajectoryData();
                if (LastPlaybackPositionIsZero)
                {
                    SendSetupPlayback(KCPlaybackDirection.Forward, 0f, delayReturn);
                    currentMove.AudioSync.PrepareAudioSync();
                }
                else
                {
                    if (LastPlaybackPositionIsOne)
                    {
                        CurrentPlaybackDirection = KCPlaybackDirection.Reverse;
                    }
                    SendStartPlayback(CurrentPlaybackDirection, LastPlaybackPosition);
                }
            }
        }

        /// <summary>
        /// Stops the play-request timeout if it is still running and tells the interface the wait
        /// is over.
        /// </summary>
        private static void PlaybackInitCompleted()
        {
            if (playbackInitTimer.Enabled) playbackInitTimer.Stop();
            OnPlaybackInitCompleted.Invoke();
        }

        /// <summary>
        /// Base of the play-request timeout: 35 s on IsDorvaNia, 20 s otherwise.
        /// </summary>
        private static int MinimumPlaybackInitInterval
        {
            get { return IsDorvaNia ? kMinimumPlaybackInitInterval : kSSMinimumPlaybackInitInterval; }
        }

        /// <summary>
        /// The play request timeout. Multi-lapse gets 60 s. Second Shooter gets four times the time
        /// to the first key frame. DorvaNia gets 35 s plus that time, plus three times the
        /// interval for shoot-move-shoot. The time to the first key frame is at least 1 s. Example:
        /// DorvaNia with 4 s to the first frame and a 5 s shoot-move-shoot interval gives 35 + 4 +
        /// 15 = 54 s.
        /// </summary>
        private static void StartPlaybackInitialization()
        {
            var timerInterval = PlaybackIsMultiLapse ? 60f : 0;
            if (!PlaybackIsMultiLapse)
            {
                var timeToFirstKeyFrame = axisList.TimeToFirstKeyFrame;
                LogHelper.SendVerbose("Time to first key frame: {0:F3}", timeToFirstKeyFrame.TotalSeconds);
                if (timeToFirstKeyFrame.TotalSeconds < 1.0) timeToFirstKeyFrame = TimeSpan.FromSeconds(1.0);

                if (!IsDorvaNia)
                {
                    timerInterval = (float) (timeToFirstKeyFrame.TotalSeconds*4);
                }
                else
                {
                    timerInterval = (float) (MinimumPlaybackInitInterval + timeToFirstKeyFrame.TotalSeconds);
                    if (PlaybackMode == KCPlaybackMode.TimeLapseShootMoveShoot)
                    {
                        timerInterval += (float) (currentMove.TimeLapseDelay.TotalSeconds*3);
                    }
                }
            }

            if (playbackInitTimer.SynchronizingObject == null)
            {
                playbackInitTimer.SynchronizingObject = SyncObject;
                // On timeout the device is told to stop, the state is forced to Stopped and an
                // error is shown.
                playbackInitTimer.Elapsed += delegate
                {
                    Network.SendStopPlayback();
                    UpdatePlaybackState(KCPlaybackState.Stopped);
                    PlaybackInitCompleted();
                    var errorMsg = "The Device is not responding to the play request";
                    LogHelper.SendError("Error: " + errorMsg);
                    OnErrorMessage.Invoke(errorMsg);
                };
            }

            // timerInterval is in seconds and Timer.Interval in milliseconds.
            playbackInitTimer.Interval = 1000*timerInterval; //ms
            playbackInitTimer.Start();

            OnPlaybackInitStarted.Invoke(TimeSpan.FromSeconds(timerInterval));
        }

        /// <summary>
        /// Refuses to start on an invalid multi-lapse, a move without usable axes or a time lapse
        /// over the maximum run time. It then turns camera roll off for time and multi-lapse,
        /// validates the delay and checks the run time. The play-request timeout is armed only when
        /// online.
        /// </summary>
        private static void PreparePlayback(bool delayReturn = false)
        {
            if (PlaybackIsMultiLapse && !multiLapse.IsValidMultiLapse)
            {
                ZaldaTix.DisplayError(
                        String.Format("MultiLapse has not been properly configured.\n{0}", multiLapse.LastErrorMsg));
                return;
            }
            if (!PlaybackIsMultiLapse && !axisList.TrajectoryAxesExist)
            {
                ZaldaTix.DisplayMessage("At least one axis must be calibrated, enabled and have two or more key frames to start a move");
                return;
            }

            if (PlaybackIsTimeLapse && currentMove.TimeLapseRunTime > KCMove.kMaxTimeLapseRunTime)
            {
                ZaldaTix.DisplayError("The Move Time for Time Lapse cannot be over 49 days!");
                return;
            }

            if (PlaybackIsTimeOrMultiLapse) currentMove.CameraRollEnabled = false;  

            if (PlaybackIsMultiLapse)
                multiLapse.ValidateDelay();
            else
                currentMove.ValidateDelay();

            if (!PlaybackIsMultiLapse) axisList.FixKeyFramesCloseToEnd();

            if (!MoveCanBeRunInRequestedTime()) return;

            if (Online)
                StartPlaybackInitialization();

            PerformPlayback(delayReturn);
        }

        /// <summary>
        /// Paused is set before the stop request, so the FullStop the device sends back is handled
        /// as a pause, and an EndOfRun in between is ignored.
        /// </summary>
        private static void DoPausePlayback()
        {
            LogHelper.SendMsg(String.Format("Playback paused at {0:F3} ({1:F3})", ElapsedRunTime.TotalSeconds, ElapsedRunTimePct));
            UpdatePlaybackState(KCPlaybackState.Paused);
            SendStopPlayback();
            StopPlaybackTimers();
            currentMove.AudioSync.PauseAudioSync();
            SetLastPlaybackPosition(ElapsedRunTimePct);
        }

        /// <summary>
        /// Without pause support every press first clears the stored position. The Ready case
        /// starts the prepared run, Playing pauses, Paused prepares again from the stored position,
        /// and Stopped decides whether to resume or restart.
        /// </summary>
        public static void HandlePlayButtonPress(bool delayReturn)
        {
            if (!CanPausePlayback)
                ResetLastPlaybackPosition(true);

            axisList.ClearAllHandles();
            axisList.ClearContinuousMode();

            switch (PlaybackState)
            {
                case KCPlaybackState.Ready:
                    flashMarksNeeded = false;
                    if (EventMode.InEventMode || !pbFlashMarkEnabled)
                        SendStartPlayback(CurrentPlaybackDirection, LastPlaybackPosition);
                    else
                        StartPlaybackWithFlashMarks();
                    break;
                case KCPlaybackState.Playing:
                    if (CanPausePlayback)
                        DoPausePlayback();
                    break;
                case KCPlaybackState.Paused:
                    PreparePlayback();
                    break;
                case KCPlaybackState.Stopped:
                    // Shift with pause support keeps the stored position, but a non-zero position
                    // still goes to ShouldAllowPlaybackFromCurrentPosition below.
                    if (CanPausePlayback && NativeMethods.ShiftPressed)
                        NeedResetLastPlaybackPosition = false;

                    if (!LastPlaybackPositionIsZero)
                        NeedResetLastPlaybackPosition = !ShouldAllowPlaybackFromCurrentPosition();

                    if (NeedResetLastPlaybackPosition)
                    {
                        ResetLastPlaybackPosition(true);
                        NeedResetLastPlaybackPosition = false;
                    }

                    PreparePlayback(delayReturn);
                    break;
            }
        }

        public static void PlayButtonPressed()
        {
            LogHelper.SendFmtMsg(LogMsgType.Green, "{0} button pressed", PlayButtonTitle);
            HandlePlayButtonPress(false);
        }

        /// <summary>
        /// Stops the playback timer, the total-time timer and the delay countdown.
        /// </summary>
        private static void StopPlaybackTimers()
        {
            StopPlaybackTimer();
            StopTotalTimeTimer();
            KillDelayCountdown();
        }

        /// <summary>
        /// The position is saved through ElapsedRunTimePct before the direction is reset, because
        /// CurrentRunTime depends on the direction and reverse mode.
        /// </summary>
        private static void DoStopPlayback()
        {
            StopPlaybackTimers();

            if (restoreCameraRollAfterReverse)
            {
                currentMove.CameraRollEnabled = true;
                restoreCameraRollAfterReverse = false;
            }

            axisList.ResetLastMotorValues();
            SetLastPlaybackPosition(ElapsedRunTimePct);
            CurrentPlaybackDirection = KCPlaybackDirection.Forward;
            UpdatePlaybackState(KCPlaybackState.Stopped);

            // Time and multi-lapse runs restart their counts from zero, and the time panel is
            // asked to refresh.
            if (PlaybackIsTimeOrMultiLapse)
            {
                TimeLapseFrameCount = 0;
                ElapsedRunTimePct = 0;
                NotificationCenterManager.Instance.PostNotification("TimePanelUpdateNeeded");
            }
        }

        /// <summary>
        /// While stopped, the press halts any continuous jog. Otherwise the device is told to stop
        /// unless already paused. An initializing run only drops its timeout; a running one stops
        /// its timers and waits for FullStop to complete the stop; a paused one is stopped locally
        /// at once.
        /// </summary>
        private static void HandleStopButtonPress()
        {
            if (PlaybackIsStopped)
            {
                axisList.ClearContinuousMode();
                axisList.SetSpeedZero();
                return;
            }

            NeedResetLastPlaybackPosition = true;
            if (PlaybackState != KCPlaybackState.Paused) SendStopPlayback();

            switch(PlaybackState)
            {
                case KCPlaybackState.Initializing:
                    PlaybackInitCompleted();
                    break;
                case KCPlaybackState.Ready:
                    break;
                case KCPlaybackState.Paused:
                    DoStopPlayback();
                    break;
                default:
                    StopPlaybackTimers();
                    currentMove.AudioSync.StopAudioSync();
                    break;
            }
        }

        public static void StopButtonPressed()
        {
            LogHelper.SendMsg(LogMsgType.Red, "Stop button pressed");
            HandleStopButtonPress();
        }
        #endregion

        #region Live Motion Actions
        /// <summary>
        /// Needs firmware support and a stored position near the end of the run.
        /// </summary>
        public static bool CanPerformReverse()
        {
            return ReverseToFirstKeyFrameSupported && LastPlaybackPositionIsNearEnd;
        }

        /// <summary>
        /// Requires a connection and calibrated axes. Sends the trajectory, then moves all axes
        /// rapidly to the first key frame and clears the stored position.
        /// </summary>
        private static void RapidToFirstKeyFrame()
        {
            if (!Online || !axisList.Calibrated) return;
            currentMove.SendTrajectoryData();
            SendRapidToFirstKeyFrame();
            axisList.AxesInMotion = true;
            axisList.SetAllToFirstKeyFrame();
            ResetLastPlaybackPosition(true);
        }

        /// <summary>
        /// Without pause support the run is assumed to have ended at position 1. Camera roll is
        /// turned off for the reverse and restored by DoStopPlayback.
        /// </summary>
        private static void ReverseToFirstKeyFrame(bool rapid)
        {
            if (!CanPerformReverse())
            {
                ZaldaTix.DisplayMessage("This feature can only be used from the end of a run.");
                return;
            }

            var lastPosition = CanPausePlayback ? LastPlaybackPosition : 1;
            singleReverseMode = rapid ? KCReverseMode.Rapid : KCReverseMode.Reverse;
            CurrentPlaybackDirection = KCPlaybackDirection.Reverse;

            if (Online)
            {
                UpdatePlaybackState(KCPlaybackState.Initializing);

                // disable camera roll for reverse to first key frame
                restoreCameraRollAfterReverse = currentMove.CameraRollEnabled;
                currentMove.CameraRollEnabled = false;
                currentMove.SendTrajectoryData();

                if (rapid)
                    SendRapidReverseToFirstKeyFrame(currentMove.RapidReverseDuration);
                else
                    SendStartPlayback(KCPlaybackDirection.Reverse, lastPosition);

                OnPlaybackInitStarted.Invoke(TimeSpan.FromSeconds(MinimumPlaybackInitInterval));
            }
            else
            {
                // When offline the reverse is simulated with the playback timer, starting at 1
                // minus the stored position.
                StartPlaybackTimer(1.0f - lastPosition);
            }
        }

        public static void PerformLiveMotionAction(LiveMotionAction action)
        {
            switch (action)
            {
                case LiveMotionAction.RapidReverseToFirst:
                    ReverseToFirstKeyFrame(true);
                    break;
                case LiveMotionAction.RapidToFirst:
                    RapidToFirstKeyFrame();
                    break;
                case LiveMotionAction.ReverseToFirst:
                    ReverseToFirstKeyFrame(false);
                    break;
            }
        }
        #endregion

        #region Playback Scrubbing
        /// <summary>
        /// With usable axes the motors are sent to the scrubbed position, which becomes the resume
        /// point, so the next play does not reset it.
        /// </summary>
        public static void UpdatePositionOnScrub(float timePosition)
        {
            if (axisList.TrajectoryAxesExist)
            {
                axisList.SendPositionForTime(timePosition);
                SetLastPlaybackPosition(timePosition);
                NeedResetLastPlaybackPosition = false;
            }

            if (OnScrubPositionChanged != null) OnScrubPositionChanged();
        }

        /// <summary>
        /// Moves the motors only; unlike a scrub it does not change the stored playback position.
        /// </summary>
        public static void UpdateStopMotionPosition(float timePosition)
        {
            if (axisList.TrajectoryAxesExist)
            {
                axisList.SendPositionForTime(timePosition);
            }
        }
        #endregion

        #region Motor In Motion
        /// <summary>
        /// The first report of moving motors starts a timeout worker and posts kMotorsInMotion;
        /// later reports while it exists are ignored. If the worker finishes uncancelled, the stop
        /// handling runs and kMotorsInMotionTimedOut is posted.
        /// </summary>
        private static void OnAxisMotorInMotion()
        {
            if (!Online)
                return;

            LogHelper.SendVerbose(String.Format("Device: handle AxisMotorInMotion: {0}", axisList.AxesInMotionCount));

            if (motorsInMotionWorker == null)
            {
                LogHelper.SendVerbose("Device: posting MotorsInMotion");
                motorsInMotionWorker = Global.Perform(TimeSpan.FromSeconds(kMotorsInMotionTimeoutInterval), delegate(bool cancelled)
                {
                    if (!cancelled)
                    {
                        LogHelper.SendError("Device: MotorsInMotionTimedOut");
                        OnMotorsStopped();
                        NotificationCenterManager.Instance.PostNotification(Brain.kMotorsInMotionTimedOut);
                    }
                });

                NotificationCenterManager.Instance.PostNotification(Brain.kMotorsInMotion);
            }
        }

        /// <summary>
        /// Cancels any pending timeout and posts kMotorsStopped once per motion period; later calls
        /// find the worker null and do nothing.
        /// </summary>
        private static void OnMotorsStopped()
        {
            if (motorsInMotionWorker != null)
            {
                LogHelper.SendVerbose("Device: posting MotorsStopped");
                if (motorsInMotionWorker.IsBusy)
                    motorsInMotionWorker.CancelAsync();
                motorsInMotionWorker = null;
                NotificationCenterManager.Instance.PostNotification(Brain.kMotorsStopped);
            }
        }
        #endregion

        #region Auto Calibration
        public static bool DoingAutoCalibration { get; set; }

        /// <summary>
        /// A null axis calibrates every axis, but only when all are ready; otherwise one axis is
        /// calibrated if it is ready. If neither is ready nothing happens and DoingAutoCalibration
        /// stays unchanged.
        /// </summary>
        public static void StartAutoCalibration(Axis axis)
        {
            // auto calibrate all axes
            if (axis == null && axisList.AutoCalibrationNeededAndReadyOnAll)
            {
                if (OnAutoCalibrationStarted != null) OnAutoCalibrationStarted();
                DoingAutoCalibration = true;
                axisList.StartAutoCalibration();
            }
            // auto calibrate a single axis
            else if (axis != null && axis.AutoCalibrationNeededAndReady)
            {
                if (OnAutoCalibrationStarted != null) OnAutoCalibrationStarted();
                DoingAutoCalibration = true;
                axis.StartAutoCalibration();
            }
        }
        #endregion

        #region LED Sequence
        /// <summary>
        /// Sends only when the status changes, so the 200 ms update loop does not resend the same
        /// LED state.
        /// </summary>
        public static void SetRedLed(SSLedStatus status)
        {
            if (status != masterLedStatus)
            {
                MasterLedStatus = status;
            }
        }

        public static void SetGreenLed(SSLedStatus status)
        {
            if (status != slaveLedStatus)
            {
                SlaveLedStatus = status;
            }
        }

        private static DateTime lastSSFaultTime = DateTime.MinValue;

        /// <summary>
        /// Offline turns both LEDs off. Online, green blinks while any axis needs auto-calibration,
        /// and red stays on for 30 s after a recorded fault, then blinks while a limit switch is
        /// tripped.
        /// </summary>
        public static void LedStatusCodeUpdate()
        {
            if (!Online)
            {
                SetGreenLed(SSLedStatus.Off);
                SetRedLed(SSLedStatus.Off);
                return;
            }

            SetGreenLed(axisList.AutoCalibrationNeededOnAny ? SSLedStatus.Blink : SSLedStatus.On);

            if (DateTime.Now < lastSSFaultTime.AddSeconds(30.0))
            {
                SetRedLed(SSLedStatus.On);
            }
            else
            {
                SetRedLed(axisList.LimitSwitchTrippedOnAny ? SSLedStatus.Blink : SSLedStatus.Off);
            }
        }

        /// <summary>
        /// Only AutoCam360 builds with slave LED support run the update loop. The timer is created
        /// once and is enabled or disabled to follow the connection state.
        /// </summary>
        public static void EnableLedStatusCodeUpdate()
        {
            if (!AppGlobal.IsAutoCam360) return;
            if (!Network.SlaveLedSupported) return;

            if (ledStatusCodeUpdateTimer == null)
            {
                ledStatusCodeUpdateTimer = new Timer { Interval = 200 };
                ledStatusCodeUpdateTimer.Elapsed += delegate
                {
                    LedStatusCodeUpdate();
                };
            }
            ledStatusCodeUpdateTimer.Enabled = Online;
        }
        #endregion

        #region Device Functions
        #region Send Messages
        private static void SendGetDeviceInfo()
        {
            Network.SendGetDeviceInfo();
        }

        /// <summary>
        /// Each motor info request clears the axes' discovered flag, so the replies rebuild it.
        /// </summary>
        public static void SendGetMotorInfo()
        {
            Network.SendGetMotorInfo();
            axisList.ResetDiscovered();
        }

        private static void SendSetRealTimeClock(DateTime dateTime)
        {
            Network.SendSetRealTimeClock(dateTime);
        }

        public static void SendGetTrajectoryData()
        {
            Network.SendGetTrajectoryData();
        }

        public static void SendSetTrajectoryData(List<byte[]> blocks)
        {
            Network.SendSetTrajectoryData(blocks);
        }

        private static void SendGetWiFiConfig()
        {
            Network.SendGetWiFiConfig();
        }

        public static void SendSetWiFiConfig(bool clientMode, byte channel, string ssid, string password)
        {
            Network.SendSetWiFiConfig(clientMode, channel, ssid, password);
        }

        private static void SendGetLedStatus()
        {
            Network.SendGetLedStatus();
        }

        private static void SendSetLedStatus()
        {
            if (Network.SlaveLedSupported)
            {
                Network.SendSetLedStatus(masterLedStatus, slaveLedStatus);
            }
            else
            {
                Network.SendSetLedStatus(ledStatus1, ledStatus2);
            }
        }

        public static void SendGetDeviceGUID()
        {
            Network.SendGetDeviceGUID();
        }

        public static void SendGetUISetting(string key)
        {
            Network.SendGetUISetting(key);
        }

        public static void SendSetUISetting(string key, string value)
        {
            Network.SendSetUISetting(key, value);
        }

        public static void SendResetDevice()
        {
            Network.SendResetDevice();
        }

        private static void SendStartPlayback(KCPlaybackDirection direction, float startTime)
        {
            Network.SendStartPlayback(direction, startTime);
        }

        /// <summary>
        /// Over USB, stopping during initialization also sets axis speeds to zero.
        /// </summary>
        private static void SendStopPlayback()
        {
            Network.SendStopPlayback();
            if (IsUSB && PlaybackState == KCPlaybackState.Initializing)
                axisList.SetSpeedZero();
        }

        private static void SendRapidToFirstKeyFrame()
        {
            Network.SendRapidToFirstKeyFrame();
        }

        public static void SendTakePicture(byte motorAddr, float exposure)
        {
            Network.SendTakePicture(motorAddr, exposure);
        }

        public static void SendOpenShutterFocus(byte motorAddress)
        {
            Network.SendOpenShutterFocus(motorAddress);
        }

        public static void SendCloseShutterFocus(byte motorAddress)
        {
            Network.SendCloseShutterFocus(motorAddress);
        }

        private static void SendRapidReverseToFirstKeyFrame(TimeSpan duration)
        {
            Network.SendRapidReverseToFirstKeyFrame(duration);
        }

        private static void SendSetupPlayback(KCPlaybackDirection direction, float startTime, bool delayReturn = false)
        {
            Network.SendSetupPlayback(direction, startTime, delayReturn);
        }
        #endregion

        #region SendUploadFile
        /// <summary>
        /// Set from outside; while true, motor status notifications are ignored.
        /// </summary>
        public static bool PerformingFileUpload { private get; set; }

        public static void SendUploadFileState(UploadFileState state, string fileName = "", uint fileSize = 0)
        {
            Network.SendUploadFileState(state, fileName, fileSize);
        }

        public static void SendUploadFileData(ushort blockNr, byte[] data)
        {
            Network.SendUploadFileData(blockNr, data);
        }
        #endregion

        /// <summary>
        /// A timeout for the device info reply, 10 s on DorvaNia and 5 s otherwise. On expiry the
        /// state is forced to Stopped and initialization ends. initializingDevice lets disconnect
        /// and restore handling end the chain.
        /// </summary>
        private static void StartDeviceInfoTimer()
        {
            if (deviceInfoTimer.SynchronizingObject == null)
            {
                deviceInfoTimer.SynchronizingObject = SyncObject;
                deviceInfoTimer.Interval = kDeviceInfoInterval / (IsDorvaNia ? 1 : 2);
                deviceInfoTimer.Elapsed += delegate
                {
                    deviceInfoTimer.Stop();
                    PlaybackState = KCPlaybackState.Stopped;
                    OnDeviceInfoQueryCompleted.Invoke();
                    var errorMsg = "Unable to retrieve initialization information from Device";
                    LogHelper.SendError("Error: " + errorMsg);
                    if (!IsUSB) errorMsg += "\nPlease check if another instance of daldaDex is connected to Device.";
                    OnErrorMessage.Invoke(errorMsg);
                    DeviceInitializationCompleted();
                };
            }
            deviceInfoTimer.Start();
            initializingDevice = true;
        }

        /// <summary>
        /// Protocol 4 devices need an explicit device-info request; on others the reply comes
        /// without one. In both cases the device-info timeout starts.
        /// </summary>
        private static void NetworkConnected()
        {
            if (OnNetworkConnected != null) OnNetworkConnected();

            if (Network.IsProtocol4)
            {
                LogHelper.SendVerbose("Network connected: sending GetDeviceInfo");
                SendGetDeviceInfo();
            }
            else
            {
                LogHelper.SendVerbose("Network connected: GetDeviceInfo message implied");
            }

            WaitForDeviceInfoResponse();
        }

        /// <summary>
        /// Only acts while initialization is open: both timeouts stop and the query is marked
        /// complete. Initialization ends unless a slave update result is pending.
        /// </summary>
        private static void AbortDeviceInitialization()
        {
            if (initializingDevice)
            {
                deviceInfoTimer.Stop();
                motorInfoTimer.Stop();

                OnDeviceInfoQueryCompleted.Invoke();
                if (!SlaveUpdateResultRequested)
                {
                    DeviceInitializationCompleted();
                }
            }
        }

        /// <summary>
        /// A lost device ends initialization, and a run that was starting, ready or playing is
        /// stopped locally, because no FullStop will arrive.
        /// </summary>
        private static void HandleDeviceDisconnected()
        {
            AbortDeviceInitialization();
            if (playbackInitTimer.Enabled)
            {
                DoStopPlayback();
                OnPlaybackInitCompleted.Invoke();
            }
            else if (PlaybackState == KCPlaybackState.Ready || PlaybackState == KCPlaybackState.Playing)
            {
                DoStopPlayback();
            }
        }

        /// <summary>
        /// Raised by Network. Notifies the interface and observers, updates the LED loop, and
        /// treats false as a disconnect.
        /// </summary>
        private static void OnlineStatusChanged(bool status)
        {
            LogHelper.SendVerbose(string.Format("Device OnlineStatusChanged status={0}", status));

            OnOnlineStatusChanged.Invoke(status);
            EnableLedStatusCodeUpdate();
            NotificationCenterManager.Instance.PostNotification(Brain.kOnlineStatusChanged);

            if (!status) HandleDeviceDisconnected();
        }

        private static void NetworkErrorMessageReceived(string errorMsg)
        {
            OnErrorMessage.Invoke(errorMsg);
        }

        /// <summary>
        /// Resets FirmwareIsValid and starts the device-info timeout; DeviceInfoReceived stops it.
        /// </summary>
        private static void WaitForDeviceInfoResponse()
        {
            FirmwareIsValid = true;
            if (OnDeviceInfoQueryStarted != null) OnDeviceInfoQueryStarted();
            StartDeviceInfoTimer();
        }

        /// <summary>
        /// Resumes initialization after the Second Shooter license handling posts
        /// InitializeSecondShooter.
        /// </summary>
        private static void OnInitializeSecondShooter()
        {
            StartDeviceInitialization();
        }

        /// <summary>
        /// USB counterpart of NetworkConnected and OnlineStatusChanged: detection always asks for
        /// device info, and loss is handled as a disconnect.
        /// </summary>
        private static void USBDeviceDetected(bool deviceDetected)
        {
            LogHelper.SendVerbose(string.Format("USBDeviceDetected status={0}", deviceDetected));

            OnOnlineStatusChanged(deviceDetected);

            EnableLedStatusCodeUpdate();
            NotificationCenterManager.Instance.PostNotification(Brain.kOnlineStatusChanged);
            if (deviceDetected) 
            { 
                LogHelper.SendVerbose("USB device detected: sending GetDeviceInfo");
                SendGetDeviceInfo();
                WaitForDeviceInfoResponse();
            }
            else
            {
                HandleDeviceDisconnected();
            }
        }

        /// <summary>
        /// A USB error is reported and ends any open initialization.
        /// </summary>
        private static void USBErrorReceived(string errorMsg)
        {
            OnErrorMessage.Invoke(errorMsg);
            AbortDeviceInitialization();
        }

        #endregion

        #region Device Interface
        /// <summary>
        /// Device replies write the backing fields directly, so no set request is echoed back.
        /// </summary>
        private static void LedStatusReceived(bool led1, bool led2)
        {
            ledStatus1 = led1;
            ledStatus2 = led2;

            if (OnLedStatusReceived != null) OnLedStatusReceived();
        }

        private static void SSLedStatusReceived(SSLedStatus masterStatus, SSLedStatus slaveStatus)
        {
            masterLedStatus = masterStatus;
            slaveLedStatus = slaveStatus;

            if (OnLedStatusReceived != null) OnLedStatusReceived();
        }

        /// <summary>
        /// Records the device value, then asks for false; a disable is sent only if the device
        /// reported TML enabled and the device is IsDorvaNia.
        /// </summary>
        private static void TMLEnabledReceived(bool enabled)
        {
            tmlEnabled = enabled;
            TMLEnabled = false;
        }

        /// <summary>
        /// Records the device mode, then sends the mode matching the current playback mode if it
        /// differs.
        /// </summary>
        private static void MotorControlModeReceived(MotorControlMode mode)
        {
            motorControlMode = mode;
            SetMotorControlModeForPlaybackMode();
        }

        /// <summary>
        /// Motor info arrives in batches. The last one rebuilds curve points and then either
        /// continues initialization (the motor-info timer is still running) or ends a calibration
        /// restore as successful.
        /// </summary>
        private static void MotorInfoReceived(MotorInfo[] motorInfos, bool isLast)
        {
            foreach (var motor in motorInfos)
            {
                axisList.MotorInfoReceived(motor);
            }

            if (isLast)
            {
                axisList.CreateCurvePoints();

                if (OnMotorInfoReceived != null) OnMotorInfoReceived();

                if (motorInfoTimer.Enabled)
                {
                    ContinueDeviceInitialization();
                }
                else if (restoringCalibration)
                {
                    EndCalibrationRestore(0);
                }
            }
        }

        /// <summary>
        /// Missing or empty arrays count as valid. Element 0 must have bit 3 set and element 1 bit
        /// 5 in both arrays. Example: 0x08 in element 0 passes the first test, and 0x20 in element
        /// 1 passes the second.
        /// </summary>
        private static bool CheckMotorProfileFilesAreValid(byte[] MPProfileVersions, byte[] FHProfileVersions)
        {
            if (MPProfileVersions == null || FHProfileVersions == null) return true;
            if (MPProfileVersions.Length == 0 || FHProfileVersions.Length == 0) return true;

            // Check availability of profiles files that require updates:
            // If any profile requires update, return false, so that
            // the app will require all other profiles to be updated.
            int pimProfileBit = (int)Math.Pow(2, kPIMProfileVersionRequired); // bit3 for PIM
            bool XMProfileIsFine = (MPProfileVersions[0] & pimProfileBit) == pimProfileBit;
            bool FHProfileIsFine = (FHProfileVersions[0] & pimProfileBit) == pimProfileBit;
            int ipProfileBit = (int)Math.Pow(2, kIPOSProfileVersionRequired); // bit5 for IPOS
            bool XMIPProfileIsFine = (MPProfileVersions[1] & ipProfileBit) == ipProfileBit;
            bool FHIPProfileIsFine = (FHProfileVersions[1] & ipProfileBit) == ipProfileBit;

            return XMProfileIsFine && FHProfileIsFine && XMIPProfileIsFine && FHIPProfileIsFine;
        }

        /// <summary>
        /// EndOfRun and StartFrame map to Playing, because the device is still mid-run.
        /// </summary>
        private static void HandlePlaybackStatusFromDeviceInfo(KCPlaybackStatus playbackStatus)
        {
            CurrentPlaybackDirection = playbackStatus == KCPlaybackStatus.StartReverse ? KCPlaybackDirection.Reverse : KCPlaybackDirection.Forward;
            switch (playbackStatus)
            {
                case KCPlaybackStatus.NoRun:
                case KCPlaybackStatus.FullStop:
                    UpdatePlaybackState(KCPlaybackState.Stopped);
                    break;
                case KCPlaybackStatus.SetupCompleted:
                    UpdatePlaybackState(KCPlaybackState.Ready);
                    break;
                case KCPlaybackStatus.DelayTimerStarted:
                    UpdatePlaybackState(KCPlaybackState.Initializing);
                    break;
                case KCPlaybackStatus.StartForward:
                case KCPlaybackStatus.StartReverse:
                case KCPlaybackStatus.EndOfRun:
                case KCPlaybackStatus.StartFrame:
                    UpdatePlaybackState(KCPlaybackState.Playing);
                    break;
                default:
                    LogHelper.SendError("Unhandled PlaybackStatus: {0}", playbackStatus);
                    break;
            }
        }

        /// <summary>
        /// Handles the device-info reply. The timeout is stopped first, then identity, reboot,
        /// password, playback state and profile validity are recorded before any move in progress
        /// is restored and initialization goes on.
        /// </summary>
        private static void DeviceInfoReceived(byte networkID, byte hardwareID, KCPlaybackMode playMode, KCPlaybackStatus playStatus, byte[] mpVersions, byte[] fhVersions, TimeSpan delayTime, string devicePassword, float elapsed, uint photoCount)
        {
            deviceInfoTimer.Stop();

            NetworkID = networkID;

            deviceRebooted = false;
            // 255 is skipped as the unset value. Bit 7 marks a reboot: 0x83 sets deviceRebooted
            // and leaves HardwareID 3.
            if (hardwareID != 255 && Network.IsBitSet(hardwareID, 7))
            {
                LogHelper.SendMsg("Device reports that it has been rebooted!");
                deviceRebooted = true;
            }
            HardwareID = (byte)(hardwareID & 0x0F);

            DevicePassword = devicePassword;

            HandlePlaybackStatusFromDeviceInfo(playStatus);
            // Profile versions only matter on DorvaNia. Other devices always count as valid, so
            // CheckMotorProfiles never asks for an upload for them.
            MotorProfileFilesAreValid = IsDorvaNia ? CheckMotorProfileFilesAreValid(mpVersions, fhVersions) : true;
            if (!MotorProfileFilesAreValid)
                LogHelper.SendError("Receive DeviceInfo: Incorrect profile version(s)");

            // Clears any stale resume data; only the move-in-progress cases below set it again.
            PlaybackProgressStartTime = DateTime.MinValue;
            // Any status other than NoRun, SetupCompleted and FullStop means a move is running, so
            // its mode and timing are restored.
            if (playStatus != KCPlaybackStatus.NoRun && playStatus != KCPlaybackStatus.SetupCompleted && playStatus != KCPlaybackStatus.FullStop)
            {
                LogHelper.SendMsg(string.Format("Move in progress mode={0} status={1}", playMode, playStatus));
                PlaybackMode = playMode;
                if (playStatus == KCPlaybackStatus.DelayTimerStarted)
                {
                    InitializeDelayCountdown(delayTime);
                }
                else if (PlaybackIsMultiLapse || PlaybackIsTimeLapseSMS)
                {
                    // With photo-count support, time lapse resumes from the count; otherwise the
                    // reported fraction is kept until trajectory block 2 arrives.
                    if (Network.TimeLapseElapsedPhotosSupported)
                    {
                        StartTimersFromElapsedPhotos(photoCount);
                    }
                    else
                    {
                        PlaybackProgressElapsedPct = elapsed;
                        PlaybackProgressStartTime = DateTime.Now;
                    }
                }
                else
                {
                    PlaybackProgressElapsedPct = elapsed;
                    PlaybackProgressStartTime = DateTime.Now;
                }

                // The running move's trajectory is fetched, and its arrival triggers
                // StartTimersFromElapsedTime.
                if (!PlaybackIsMultiLapse)
                {
                    SendGetTrajectoryData();
                    MoveManager.AddExecutingMove();
                }
            }

            if (OnDeviceInfoReceived != null) OnDeviceInfoReceived();
            EnableLedStatusCodeUpdate(); // after Device Info
            // Second Shooter devices outside AutoCam360 go through license detection first, which
            // later posts InitializeSecondShooter; every other device continues initialization
            // here.
            if (IsSecondShooter && !AppGlobal.IsAutoCam360) // Initialize Second Shooter license
            {
                LicenseManager.Manager.SecondShooterDetected();
            }
            else
            {
                StartDeviceInitialization();
            }
        }

        private static void TrajectoryDataReceived(byte blockID, byte[] block, bool isLast)
        {
            currentMove.HandleTrajectoryData(blockID, block);

            // Block 2 is the point at which a stored resume fraction is turned into running
            // timers.
            if (blockID == 2 && PlaybackProgressStartTime != DateTime.MinValue)
            {
                StartTimersFromElapsedTime();
            }

            if (isLast)
            {
                OnTrajectoryDataReceived.Invoke();
            }
        }

        /// <summary>
        /// Only the low three bits are kept. Outside developer mode any non-zero status is cleared
        /// on the device. The hook still receives the raw status byte.
        /// </summary>
        private static void ErrorInterfaceStatusReceived(byte status)
        {
            ErrorInterfaceStatus = (byte) (status & 0x07);
            if (!DeveloperHelper.DeveloperMode && status != 0)
            {
                ErrorInterfaceStatus = 0;
                Network.SendSetErrorInterfaceStatus(ErrorInterfaceStatus);
            }
            if (OnErrorInterfaceStatusReceived != null) OnErrorInterfaceStatusReceived(status);
        }

        private static void EncLossProtectionReceived(byte motorAddress, EncLossState status)
        {
            axisList.EncLossProtectionReceived(motorAddress, status);
        }

        /// <summary>
        /// The GUID is stored on the license manager; outside AutoCam360 builds it is also reported
        /// to it.
        /// </summary>
        private static void DeviceGUIDReceived(string guid)
        {
            LicenseManager.Manager.SecondShooterGUID = guid;
            if (!AppGlobal.IsAutoCam360)
            {
                LicenseManager.Manager.SecondShooterGUIDRecieved(guid);
            }
        }

        private static void UISettingReceived(string key, string value)
        {
            LicenseManager.Manager.SecondShooterUISettingReceived(key, value);
        }
        #endregion

        #region Protocol 6.3+

        #region SlaveInfoReceived
        /// <summary>
        /// The slave update counts as successful when the slave reports the same version as the
        /// master firmware. A result message is posted and the pending flag is cleared.
        /// </summary>
        private static void SlaveInfoReceived(Version version)
        {
            SlaveVersion = version;

            if (SlaveUpdateResultRequested)
            {
                if (SlaveVersion == FirmwareVersion)
                {
                    string infoStr = "The slave firmware update was successful!";
                    NotificationCenterManager.Instance.PostNotification("PostInfoMessage", new Notification(null, infoStr));
                }
                else
                {
                    string errorStr = "The slave firmware update was NOT successful!";
                    NotificationCenterManager.Instance.PostNotification("PostErrorMessage", new Notification(null, errorStr));
                }

                SlaveUpdateResultRequested = false;
            }
        }
        #endregion

        #region MotorStatusNotificationReceived
        /// <summary>
        /// Ignored during file uploads; otherwise each motor's status goes to its axis and the
        /// interface is told once.
        /// </summary>
        private static void MotorStatusNotificationReceived(MotorInfo[] motorInfos)
        {
            if (PerformingFileUpload) return;

            foreach (var motor in motorInfos)
            {
                axisList.MotorStatusReceived(motor);
            }
            OnMotorInfoReceived.Invoke();
        }
        #endregion

        #region PlaybackStatusNotificationReceived
        /// <summary>
        /// Dispatches one playback status; each branch returns, so at most one branch runs.
        /// MotorsHome during a single reverse matches no branch and is dropped.
        /// </summary>
        private static void PlaybackStatusNotificationReceived(KCPlaybackStatus status, float elapsed, uint photoCount, Dictionary<byte, float> positions)
        {
            // NoRun ends the play-request timeout and sets the state to Initializing.
            if (status == KCPlaybackStatus.NoRun)
            {
                PlaybackInitCompleted();
                UpdatePlaybackState(KCPlaybackState.Initializing);
                return;
            }

            if (status == KCPlaybackStatus.MotorsHome && singleReverseMode == KCReverseMode.None)
            {
                OnUpdatePlayback.Invoke(elapsed);
                return;
            }

            // Setup done: the device is ready for Go, and the frame count restarts.
            if (status == KCPlaybackStatus.SetupCompleted)
            {
                PlaybackInitCompleted();
                UpdatePlaybackState(KCPlaybackState.Ready);
                TimeLapseFrameCount = 0f;
                OnUpdatePlayback.Invoke(elapsed);
                return;
            }

            if (status == KCPlaybackStatus.DelayTimerStarted)
            {
                UpdatePlaybackState(KCPlaybackState.Initializing);
                InitializeDelayCountdown(TimeSpan.Zero);
                OnUpdatePlayback.Invoke(elapsed);
                return;
            }

            // The lead-in before the move starts the total-time timer from now.
            if (status == KCPlaybackStatus.PreCameraRollStarted || status == KCPlaybackStatus.PreMovePhotosStarted)
            {
                UpdatePlaybackState(KCPlaybackState.Initializing);
                StartTotalTimeTimer(DateTime.Now);
                OnUpdatePlaybackProgress.Invoke();
                return;
            }

            if (status == KCPlaybackStatus.StartForward)
            {
                PlaybackInitCompleted();
                CurrentPlaybackDirection = KCPlaybackDirection.Forward;
                StartPlaybackTimer(elapsed);
                currentMove.AudioSync.StartAudioSync();
                // With post-move photos but no pre-move photos, the total timer starts together
                // with the move.
                if (PlaybackIsTimeOrMultiLapse && tlPreMovePhotos == 0 && tlPostMovePhotos != 0)
                {
                    StartTotalTimeTimer(DateTime.Now);
                }
                return;
            }

            if (status == KCPlaybackStatus.StartReverse)
            {
                PlaybackInitCompleted();
                CurrentPlaybackDirection = KCPlaybackDirection.Reverse;
                // Reverse runs report elapsed from the start, so the timer starts at 1 minus it.
                StartPlaybackTimer(1 - elapsed);
                return;
            }

            if (status == KCPlaybackStatus.StartFrame)
            {
                // The local count is compared with the device's photo count, and a mismatch is
                // logged. For multi-lapse, example: 3 enabled moves and frame 7 give (7-1)/3+1 =
                // photo 3 of move (7-1)%3+1 = 1.
                TimeLapseFrameCount++;
                if ((int)TimeLapseFrameCount != photoCount)
                {
                    LogHelper.SendError(String.Format("FrameCount daldaDex={0} msg={1}", TimeLapseFrameCount, photoCount));
                }

                if (PlaybackIsMultiLapse)
                {
                    int enabledPhotoCount = (int)TimeLapseFrameCount - 1;
                    int photoCountPerMove = enabledPhotoCount / multiLapse.EnabledMoveCount;
                    int currentMoveCount = enabledPhotoCount % multiLapse.EnabledMoveCount;
                    LogHelper.SendMsg(String.Format("MultiLapse photo={0} move={1}", photoCountPerMove + 1, currentMoveCount + 1));
                }

                OnUpdatePlaybackProgress.Invoke();
                return;
            }

            if (status == KCPlaybackStatus.PostCameraRollCompleted || status == KCPlaybackStatus.PostMovePhotosCompleted)
            {
                StopTotalTimeTimer();
                OnUpdatePlaybackProgress.Invoke();
                return;
            }

            if (status == KCPlaybackStatus.EndOfRun)
            {
                // Ignored while paused, so a pause is not turned into an end of run.
                if (PlaybackState == KCPlaybackState.Paused) return;

                if (PlaybackIsTimeLapseIntervalometer)
                {
                    TimeLapseFrameCount++;
                }

                if (PlaybackIsMultiLapse)
                {
                    StopPlaybackTimer();
                }

                OnUpdatePlayback.Invoke(elapsed);

                return;
            }

            // While paused, FullStop only records where the motors stopped. Otherwise audio sync
            // stops and the run is stopped locally.
            if (status == KCPlaybackStatus.FullStop)
            {
                if (PlaybackState == KCPlaybackState.Paused)
                {
                    SetLastPlaybackPosition(elapsed);
                    OnUpdatePlayback.Invoke(elapsed);
                    return;
                }

                currentMove.AudioSync.StopAudioSync();
                OnUpdatePlayback.Invoke(elapsed);
                DoStopPlayback();

                // A normal end makes the next play reset the position. A single reverse instead
                // clears the position now and leaves reverse mode.
                NeedResetLastPlaybackPosition = singleReverseMode == KCReverseMode.None;
                if (singleReverseMode != KCReverseMode.None)
                {
                    ResetLastPlaybackPosition(false);
                    singleReverseMode = KCReverseMode.None;
                }
                
                // For a run found in progress at connect time, motor info is requested again and
                // the final positions from this notification are applied to the axes.
                if (needSecondGetMotorInfo) 
                {
                    SendGetMotorInfo();
                    foreach (var pos in positions)
                    {
                        axisList.AxisWithMotorAddress(pos.Key).CurrentPos = pos.Value;
                    }
                    needSecondGetMotorInfo = false;
                }
            }
        }
        #endregion
        /// <summary>
        /// Status codes up to 10 cancel a run in progress. Codes 10, 14 and 16 reset that motor's
        /// axis and stop, and code 16 on IsSecondShooter23 also starts the 30 s red-LED period.
        /// </summary>
        private static void ErrorStatusNotificationReceived(byte motorAddress, byte statusCode, string detail)
        {
            string msg = "Error: ";
            if (statusCode <= kChangeMotorAddressWaitTime && !PlaybackIsStopped)
            {
                HandleStopButtonPress();
                msg = "Playback has been canceled: ";
            }
            string addr = motorAddress != 0 ? string.Format("addr={0} ", motorAddress) : "";
            msg = string.Format("{0} ({1}status={2}): {3}", msg, addr, statusCode, detail);
            OnErrorMessage.Invoke(msg);

            if (statusCode == 10 || statusCode == 14 || statusCode == 16) //Reset Axis
            {
                axisList.AxisWithMotorAddress(motorAddress).ResetAxis(IsDorvaNia, false);
                HandleStopButtonPress();
            }

            if (IsSecondShooter23 && statusCode == 16)
            {
                lastSSFaultTime = DateTime.Now;
            }

            // On DorvaNia, codes 17 and above also stop playback, even when that is outside the
            // range handled above.
            if (IsDorvaNia && statusCode >= 17)
            {
                HandleStopButtonPress();
            }
        }

        #region MotorPositionNotificationReceived
        /// <summary>
        /// Once no axis is moving, motion is marked stopped and any auto-calibration in progress is
        /// reported as complete.
        /// </summary>
        private static void MotorPositionNotificationReceived(byte motorAddress, float position)
        {
            axisList.MotorPositionReceived(motorAddress, position);
            OnMotorPositionReceived.Invoke(motorAddress);

            if (!axisList.AxesInMotion)
            {
                OnMotorsStopped();
                if (DoingAutoCalibration)
                {
                    if (OnAutoCalibrationCompleted != null) OnAutoCalibrationCompleted();
                    DoingAutoCalibration = false;
                }
            }
        }
        #endregion
        /// <summary>
        /// May arrive off the interface thread, so it re-invokes itself through SyncObject.
        /// Addresses with no axis are skipped.
        /// </summary>
        private static void CurrentInfoNotificationReceived(Dictionary<byte, float> currents)
        {
            if (SyncObject.InvokeRequired)
            {
                SyncObject.Invoke(new Action<Dictionary<byte, float>>(CurrentInfoNotificationReceived), new object[] {currents});
                return;
            }

            foreach (var cur in currents)
            {
                var axis = axisList.AxisWithMotorAddress(cur.Key);
                if (axis != null)
                {
                    axis.MotorCurrentLevel = cur.Value;
                }
            }

            OnCurrentInfoReceived.Invoke();
        }

        /// <summary>
        /// Backup replies clear the busy flag and report only manual backups. Restore replies
        /// either refresh motor info (success is then reported by MotorInfoReceived) or end the
        /// restore with the error, and close any open initialization.
        /// </summary>
        private static void CalibrationBackupNotificationReceived(KCBackupAction action, byte status)
        {
            if (action == KCBackupAction.Backup)
            {
                BackingUpCalibration = false;

                if (ManualBackupRestore)
                {
                    if (status == 0)
                    {
                        OnInfoMessage.Invoke("The calibration has been successfully backed up!");
                    }
                    else
                    {
                        OnErrorMessage.Invoke("The calibration was NOT successfully backed up!\n" + Network.CalibrationStatusString(status, action));
                    }
                    ManualBackupRestore = false;
                }
            }
            else if (action == KCBackupAction.Restore)
            {
                if (status == 0)
                {
                    SendGetMotorInfo();
                }
                else
                {
                    EndCalibrationRestore(status);
                }

                if (initializingDevice)
                {
                    DeviceInitializationCompleted();
                }
                ManualBackupRestore = false;
            }
            else if (action == KCBackupAction.Query)
            {
                // Query status 1 means a backup is available, so the user is asked about
                // restoring; otherwise a rebooted device gets its axes reset.
                if (status == 1)
                {
                    QueryCalibrationRestore();
                }
                else if (deviceRebooted)
                {
                    axisList.ResetAllAxes();
                }

                deviceRebooted = false;
            }
        }

        private static DateTime lastMotorMotionErrorTime = DateTime.MinValue;

        /// <summary>
        /// Marshalled to SyncObject like the other error handlers, then shown as an error.
        /// </summary>
        private static void CANBusErrorStatusReceived(byte motorAddress, byte statusCode, string detail)
        {
            if (SyncObject.InvokeRequired)
            {
                SyncObject.Invoke(new Action<byte, byte, string>(CANBusErrorStatusReceived), new object[] {motorAddress, statusCode, detail});
                return;
            }
            string msg = string.Format("CAN Bus Error: (addr={0} status={1}): {2}", motorAddress, statusCode, detail);
            OnErrorMessage.Invoke(msg);
        }

        private static void TSCommErrorStatusReceived(byte motorAddress, byte statusCode, string detail)
        {
            if (SyncObject.InvokeRequired)
            {
                SyncObject.Invoke(new Action<byte, byte, string>(TSCommErrorStatusReceived), new object[] {motorAddress, statusCode, detail});
                return;
            }
            string msg = string.Format("TS Comm Error: (addr={0} status={1}): {2}", motorAddress, statusCode, detail);
            OnErrorMessage.Invoke(msg);
        }

        /// <summary>
        /// Status 16 is shown as information, every other status as an error. Status 3 on a
        /// non-IPos motor also shows a dialog, at most once every five minutes.
        /// </summary>
        private static void MotorMotionStatusReceived(byte motorAddress, byte statusCode, string detail)
        {
            if (SyncObject.InvokeRequired)
            {
                SyncObject.Invoke(new Action<byte, byte, string>(MotorMotionStatusReceived), new object[] {motorAddress, statusCode, detail});
                return;
            }
            string msg = string.Format("Motor Motion Status: (addr={0} status={1}): {2}", motorAddress, statusCode, detail);
            if (statusCode == 16)
                OnInfoMessage.Invoke(msg);
            else
                OnErrorMessage.Invoke(msg);

            if (statusCode != 3) return;
            if (axisList.AxisWithMotorAddress(motorAddress).IsIPos) return;

            if (DateTime.Now > lastMotorMotionErrorTime.AddMinutes(5))
            {
                msg = string.Format("Control error on motor at address {0}.\nPlease make sure this motor is connected correctly.\nIf the motor is connected correctly, please contact Velbelio immediately.\nDO NOT attempt to reconnect the motor.", motorAddress);
                ZaldaTix.DisplayError(msg);
                lastMotorMotionErrorTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Recorded at once. Notification and hook run 0.1 s later through Global.Perform; the
        /// MotorCalibrated notification is posted only for a non-zero position.
        /// </summary>
        private static void MotorCalibratedNotificationReceived(byte motorAddress, float position)
        {
            axisList.MotorCalibratedReceived(motorAddress, position);

            Global.Perform(TimeSpan.FromSeconds(0.1), delegate {
            if (!Global.FEqualZero(position))
            {
                var axisInfo = new Dictionary<string, float> { { "mAddr", motorAddress }, { "mPos", position } };
                NotificationCenterManager.Instance.PostNotification("MotorCalibrated",
                    new Notification(null, axisInfo));
            }

            OnMotorCalibratedReceived(motorAddress);
            });
        }

        /// <summary>
        /// Stores the flags, rechecks every axis's lock state, then notifies the interface.
        /// </summary>
        private static void AuxInputStatusReceived(AuxInputStatus status)
        {
            AuxInputStatus = status;
            axisList.CheckLockStateOnAllAxes();
            OnAuxInputStatusReceived.Invoke(status);
        }
        #endregion

        #region Shutdown
        /// <summary>
        /// SyncObject is cleared first. A calibration backup is requested when connected,
        /// calibrated and stopped, and settings are saved. The method then waits up to 2 s for the
        /// backup reply and Dropbox uploads before closing USB and the network, pausing 1 s after
        /// stopping the network.
        /// </summary>
        public static void Shutdown()
        {
            LogHelper.SendMsg("Shutdown started");
            NotificationCenterManager.Instance.ShuttingDown = true;
            SyncObject = null;
            Network.SyncObject = null;
            if (Online && axisList.Calibrated && PlaybackIsStopped)
            {
                BackingUpCalibration = true;
                SendBackupCalibration(KCBackupAction.Backup);
            }

            var now = DateTime.Now;
            Settings.WriteSettings();

            while ((BackingUpCalibration || Dropbox.FilesToSend > 0) && DateTime.Now < now.AddMilliseconds(2000)) Thread.Sleep(0);

            if (PlaybackMode == KCPlaybackMode.EventMode)
                EventMode.Manager.ClearDMXValues();

            USBController.DestroyAddRemoveHandlers();
            USBController.Stop();

            if (Network.Online)
            {
                Network.StopNetwork();
                Thread.Sleep(1000);
            }

            LogHelper.SendMsg("Shutdown finished");
            LogHelper.Close();
        }
        #endregion
    }
}
