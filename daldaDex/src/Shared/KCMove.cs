/*
 * Holds the settings of one move: playback, delay, camera roll, flash mark, time-lapse and
 * stop-motion values, plus an axis list, audio sync and graph options. It moves them between three
 * forms: a per-move XML file, binary trajectory-data blocks exchanged with the device through
 * Brain and Network, and a readable text or markdown listing of the same blocks. Property setters
 * keep values inside fixed ranges and keep related flags in step, while private device-facing
 * properties translate loop, delay and photo values to and from their wire encodings. Time-lapse
 * run time, photo count and delay are tied by one formula, which the Calculate methods solve in
 * different directions. Loading from a move file resets to defaults first, and delay mode must be
 * read before the delay interval because that setter branches on the mode flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace daldaDex.Shared
{
    /// <summary>
    /// Apart from its own fields, the class reads static state from Brain, DeveloperHelper,
    /// LicenseManager and EventMode, so what several getters return and which block layout is built
    /// can change without any setter on this object being called.
    /// </summary>
    public class KCMove
    {
        // Block sizes
        const ushort kPlaybackBlockSize   = 31;
        const ushort kTimeLapseBlockSize  = 21;
        const ushort kStopMotionBlockSize = 10;

        // Constant values
        const byte   kDefaultLoops   		= 1; // 1 loop
        const double kDefaultMoveDelayTime  = 2; // 2 seconds
        const double kDefaultMoveDelayMin   = 5; // 5 minutes

        const double kDefaultFlashMarkPostDelay = 5; // 5 seconds

        public const uint kMinPhotos     = 2;
        public const uint kMaxPhotos     = 30000;
        public const uint kDefaultPhotos = 100;

        /// <summary>
        /// Lower bound for both the move delay (DelayByTime) and the time-lapse delay.
        /// </summary>
        public static TimeSpan kMinDelay          = TimeSpan.FromSeconds(1f);
        public static TimeSpan kMinGigExposure    = TimeSpan.FromSeconds(0.5f);
        /// <summary>
        /// One second short of a day, 86399 seconds, so a DelayByTime of 86400 seconds or more is
        /// never stored.
        /// </summary>
        public static TimeSpan kMaxExposureOrDelay = TimeSpan.FromDays(1) -
            TimeSpan.FromSeconds(1);
        /// <summary>
        /// Upper bound for LiveRunTime. The 48-day value below bounds every time-lapse run and
        /// total time.
        /// </summary>
        public static TimeSpan kMaxRunTime = TimeSpan.FromDays(365);
        public static TimeSpan kMaxTimeLapseRunTime = TimeSpan.FromDays(48);

        /// <summary>
        /// The default delay also serves as the lowest delay that ValidDelay accepts.
        /// </summary>
        public const double kDefaultTimeLapseDelay = 1f; // Seconds
        public const double kDefaultTimeLapseExposure = 2f; // Seconds

        public AxisList AxisList { get; }
        public readonly AudioSyncManager AudioSync = new AudioSyncManager();

        public GraphOptions GraphOptions = new GraphOptions();

        /// <summary>
        /// AxisList is created and initialised before SetToDefault, because SetToDefault calls
        /// AxisList.SetToDefault.
        /// </summary>
        public KCMove()
        {
            AxisList = new AxisList();
            AxisList.InitializeList();

            SetToDefault();
        }

        public void SetToDefault()
        {
            // A multi-lapse playback mode in Brain is stored as TimeLapseShootMoveShoot, and every
            // other mode is copied unchanged.
            PlaybackMode = Brain.PlaybackIsMultiLapse ? KCPlaybackMode.TimeLapseShootMoveShoot : Brain.PlaybackMode;
            LiveRunTime = TimeSpan.FromSeconds(60);

            LoopAfterReverse = KCLoopMode.None;
            LoopAfterRapidReverse = KCLoopMode.None;
            LoopsAfterReverse = kDefaultLoops;
            LoopsAfterRapidReverse = kDefaultLoops;

            DelayByTimeEnabled = true;
            DelayByTime = TimeSpan.FromSeconds(kDefaultMoveDelayTime);

            DelayToDateEnabled = false;
            // The default target date is relative to the clock at reset, five minutes ahead, and
            // is only used once DelayToDateEnabled is set.
            DelayToDate = DateTime.Now.AddMinutes(kDefaultMoveDelayMin);

            CameraRollEnabled = false;

            FlashMarkEnabled = false;
            FlashMarkPostDelay = TimeSpan.FromSeconds(kDefaultFlashMarkPostDelay);

            TimeLapseExposure = TimeSpan.FromSeconds(2);
            TimeLapseDelay = TimeSpan.FromSeconds(1);
            // Photo counts are assigned to the fields, so the setters' range limits and the
            // external-intervalometer side effects do not run here.
            timeLapseMovePhotos = kDefaultPhotos;
            TimeLapseMode = KCTimeLapseMode.ShootMoveShoot;
            timeLapsePreMovePhotos = 0;
            timeLapsePostMovePhotos = 0;
            timeLapseExternalIntervalometer = false;

            StopMotionExposure = TimeSpan.FromSeconds(2);
            stopMotionPhotos = kDefaultPhotos;
            StopMotionAutoAdvance = false;

            UseExternalTrigger = 0; // No camera trigger.
            UsingLANCCable = false;

            Notes = "";

            AxisList.SetToDefault();

            // Resetting discards undo history. ReadFromMoveXML calls this first and then loads
            // undo data from the file.
            UndoManager.ClearUndo();

            AudioSync.SetToDefault();
        }

        public string MoveName { get; set; }
        public string Notes { get; set; }

        /// <summary>
        /// The getter is private. WritePlaybackNode saves this value and HandlePlaybackBlock fills
        /// it, while outgoing blocks and text take the mode from Brain.PlaybackMode instead.
        /// </summary>
        public KCPlaybackMode PlaybackMode
        { 
            private get { return playbackMode; }
            set
            {
                var prev = playbackMode;
                if (value != prev)
                {
                    playbackMode = value;
                }
            }
        }
        KCPlaybackMode playbackMode;

        /// <summary>
        /// Set either from a received playback block or, just before sending, from
        /// AxisList.RapidReverseDuration. Only the first byte of a block with the optional fields
        /// is written to it, and no other way exists from outside.
        /// </summary>
        public TimeSpan RapidReverseDuration { get; private set; }

        TimeSpan liveRunTime;
        public TimeSpan LiveRunTime
        {
            get { return liveRunTime; }
            // Held between Brain.MinimumRunTime and 365 days by Global.ConstrainValue.
            set { liveRunTime = Global.ConstrainValue(value, Brain.MinimumRunTime, kMaxRunTime); }
        }


        public static TimeSpan MinExposure
        {
            get
            {
                // 0.1 s when the developer flag ShowExposureDeciseconds is on, otherwise 1 s.
                // Exposures are limited by the minimum in force when they are set, so a stored
                // exposure can fall below a later, larger minimum. The ForTrajectoryData
                // properties check for that again.
                return TimeSpan.FromSeconds(DeveloperHelper.Instance.ShowExposureDeciseconds ? 0.1 : 1);
            }
        }

        /// <summary>
        /// 48 days while Brain plays back live or time-lapse moves, otherwise 365 days.
        /// </summary>
        public static TimeSpan MaxMoveTime { get { return Brain.PlaybackIsLiveOrTimeLapse ? kMaxTimeLapseRunTime : kMaxRunTime; } }

        byte loopsAfterReverse;
        public byte LoopsAfterReverse
        {
            get { return loopsAfterReverse; }
            set { loopsAfterReverse = value; }
        }

        byte loopsAfterRapidReverse;
        public byte LoopsAfterRapidReverse
        {
            get { return loopsAfterRapidReverse; }
            set { loopsAfterRapidReverse = value; }
        }

        KCLoopMode loopAfterReverse;
        public KCLoopMode LoopAfterReverse
        {
            get { return loopAfterReverse; }
            set
            {
                loopAfterReverse = value;
                // Any looping mode turns camera roll off. Turning camera roll on afterwards does
                // not reset the loop mode.
                if (value != KCLoopMode.None)
                    CameraRollEnabled = false;
            }
        }

        KCLoopMode loopAfterRapidReverse;
        public KCLoopMode LoopAfterRapidReverse
        {
            get { return loopAfterRapidReverse; }
            set
            {
                loopAfterRapidReverse = value;
                if (value != KCLoopMode.None)
                    CameraRollEnabled = false;
            }
        }

        /// <summary>
        /// Wire encoding of the loop-after-reverse setting. Time-lapse and multi-lapse moves always
        /// send None. Without variable loop support the enum value is sent as a byte. With it, None
        /// stays None, Continuous becomes 255 and any other mode sends the loop count, so OneTime
        /// with LoopsAfterReverse = 3 goes out as 3.
        /// </summary>
        byte LoopAfterReverseDevice
        {
            get
            {
                if (Brain.PlaybackIsTimeOrMultiLapse)
                    return (byte)KCLoopMode.None;
                if (!Brain.VariableNumberOfLoopsSupported)
                    return (byte)loopAfterReverse;
                switch (loopAfterReverse)
                {
                    case KCLoopMode.None:
                        return (byte)KCLoopMode.None;
                    case KCLoopMode.Continuous:
                        return 255;
                    default:
                        return loopsAfterReverse;
                }
            }
            set
            {
                // The field is assigned directly here, so unlike the branches below, camera roll
                // is left as it is.
                if (!Brain.VariableNumberOfLoopsSupported)
                {
                    loopAfterReverse = (KCLoopMode) value;
                    return;
                }

                if (value == (byte)KCLoopMode.None)
                {
                    LoopAfterReverse = KCLoopMode.None;
                    return;
                }
                if (value == 255)
                {
                    LoopAfterReverse = KCLoopMode.Continuous;
                    return;
                }
                // Any other byte is read as a count: receiving 3 sets the mode to OneTime, which
                // turns camera roll off, and stores 3 as the number of loops.
                LoopAfterReverse = KCLoopMode.OneTime;
                loopsAfterReverse = value;
            }
        }

        /// <summary>
        /// Same encoding as LoopAfterReverseDevice, applied to the rapid-reverse loop mode and
        /// count.
        /// </summary>
        byte LoopAfterRapidReverseDevice
        {
            get
            {
                if (Brain.PlaybackIsTimeOrMultiLapse)
                    return (byte)KCLoopMode.None;
                if (!Brain.VariableNumberOfLoopsSupported)
                    return (byte)loopAfterRapidReverse;
                switch (loopAfterRapidReverse)
                {
                    case KCLoopMode.None:
                        return (byte)KCLoopMode.None;
                    case KCLoopMode.Continuous:
                        return 255;
                    default:
                        return loopsAfterRapidReverse;
                }
            }
            set
            {
                if (!Brain.VariableNumberOfLoopsSupported)
                {
                    loopAfterRapidReverse = (KCLoopMode)value;
                    return;
                }

                if (value == (byte)KCLoopMode.None)
                {
                    LoopAfterRapidReverse = KCLoopMode.None;
                    return;
                }
                if (value == 255)
                {
                    LoopAfterRapidReverse = KCLoopMode.Continuous;
                    return;
                }
                LoopAfterRapidReverse = KCLoopMode.OneTime;
                loopsAfterRapidReverse = value;
            }
        }

        /// <summary>
        /// True when either delay flag is set, even if the delay itself is zero.
        /// </summary>
        public bool DelayEnabled { get { return DelayByTimeEnabled || DelayToDateEnabled; } }

        /// <summary>
        /// Unlike DelayEnabled, this needs a non-zero value as well: the delay flag with a non-zero
        /// DelayByTime, or camera roll with a non-zero pre-roll.
        /// </summary>
        public bool DelayOrCameraPreRollEnabled
        {
            get
            {
                return 
                    (DelayByTimeEnabled && DelayByTime != TimeSpan.Zero)
                    || (CameraRollEnabled && CameraRollPreRun != TimeSpan.Zero);
            }
        }

        public bool DelayByTimeEnabled { get; set; }

        TimeSpan delayByTime;
        public TimeSpan DelayByTime
        {
            get { return delayByTime; }
            set { delayByTime = Global.ConstrainValue(value, kMinDelay, kMaxExposureOrDelay); }
        }

        public bool DelayToDateEnabled { get; set; }

        public DateTime DelayToDate { get; set; }

        /// <summary>
        /// If both flags are set, ByTime wins.
        /// </summary>
        KCDelayMode DelayMode
        {
            get
            {
                if (DelayByTimeEnabled)
                    return KCDelayMode.ByTime;
                if (DelayToDateEnabled)
                    return KCDelayMode.ToDate;
                return KCDelayMode.NoDelay;
            }
            set
            {
                // Setting one mode clears the other flag, and NoDelay clears both.
                DelayByTimeEnabled = value == KCDelayMode.ByTime;
                DelayToDateEnabled = value == KCDelayMode.ToDate;
            }
        }

        /// <summary>
        /// Value sent as the delay interval: whole seconds of DelayByTime in time mode, truncated
        /// by the cast; for a target date, the seconds from TimeHelper.UnixTimeEpoch to the date in
        /// universal time; and 0 when no delay is set.
        /// </summary>
        uint DelayInterval
        {
            get
            {
                if (DelayByTimeEnabled)
                    return (uint) DelayByTime.TotalSeconds;

                if (DelayToDateEnabled)
                {
                    var uv_delayToDate = DelayToDate.ToUniversalTime();
                    return (uint) uv_delayToDate.Subtract(TimeHelper.UnixTimeEpoch).TotalSeconds;
                }

                return 0;
            }

            set
            {
                if (DelayByTimeEnabled)
                {
                    // A relative delay above one day falls back to the 2-second default. Exactly
                    // 86400 passes this check but is then limited to 86399 by the DelayByTime
                    // setter, and 0 is raised to the 1-second minimum.
                    if (value > 86400)
                        value = (uint)kDefaultMoveDelayTime;
                    DelayByTime = TimeSpan.FromSeconds(value);
                }
                else if (DelayToDateEnabled)
                {
                    var date = TimeHelper.UnixTimeEpoch.AddSeconds(value);
                    DelayToDate = date.ToLocalTime();
                    // A received date less than a minute from now or more than a year away is
                    // replaced with one minute from now.
                    if (DelayToDate < DateTime.Now.AddMinutes(1) || DelayToDate > DateTime.Now.AddYears(1))
                    {
                        DelayToDate = DateTime.Now.AddMinutes(1);
                    }
                }
            }
        }


        /// <summary>
        /// Lengthens the relative delay so that it covers the camera-roll pre-run and the
        /// flash-mark post delay, and disables a target date that has already passed. Example:
        /// delay 2 s, enabled pre-roll 5 s and enabled flash post delay 7 s end as a 7-second
        /// delay, since each check only raises the value.
        /// </summary>
        public void ValidateDelay()
        {
            if (DelayByTimeEnabled)
            {
                var tempDelay = DelayByTime;

                if (CameraRollEnabled && DelayByTime < CameraRollPreRun)
                {
                    DelayByTime = CameraRollPreRun;
                }

                if (FlashMarkEnabled && DelayByTime < FlashMarkPostDelay)
                {
                    DelayByTime = FlashMarkPostDelay;
                }

                // Listeners are told only when a value actually changed, judged against the delay
                // saved before both checks.
                if (DelayByTime != tempDelay)
                    NotificationCenterManager.Instance.PostNotification("SettingsChanged");

            }

            // The date delay is switched off, not moved, so the move then runs with no date delay
            // and a warning is logged.
            if (DelayToDateEnabled && DateTime.Now > DelayToDate)
            {
                LogHelper.SendMsg(LogMsgType.Warning, "Delay has been disabled because the delay to date is in the past!");
                DelayToDateEnabled = false;
            }
        }


        public bool CameraRollEnabled { get; set; }

        TimeSpan cameraRollPreRun;
        public TimeSpan CameraRollPreRun
        {
            get { return cameraRollPreRun; }
            // Pre-run and post-run are each held between zero and 86399 seconds.
            set { cameraRollPreRun = Global.ConstrainValue(value, TimeSpan.Zero, kMaxExposureOrDelay); }
        }

        TimeSpan cameraRollPostRun;
        public TimeSpan CameraRollPostRun
        {
            get { return cameraRollPostRun; }
            set { cameraRollPostRun = Global.ConstrainValue(value, TimeSpan.Zero, kMaxExposureOrDelay); }
        }

        public bool FlashMarkEnabled { get; set; }
        public KCFlashMarkType FlashMarkType { get; set; }

        TimeSpan flashMarkPostDelay;
        public TimeSpan FlashMarkPostDelay
        {
            get { return flashMarkPostDelay; }
            set { flashMarkPostDelay = Global.ConstrainValue(value, TimeSpan.Zero, kMaxExposureOrDelay); }
        }

        public byte UseExternalTrigger { get; set; }
        public bool UsingLANCCable { get; set; }

        TimeSpan timeLapseRunTime;
        public TimeSpan TimeLapseRunTime
        {
            // Reads as zero whenever the external intervalometer is in effect, whatever value is
            // stored.
            get { return TimeLapseExternalIntervalometer ? TimeSpan.Zero : timeLapseRunTime; }
            set
            {
                // A zero run time means the external intervalometer is used. The stored value is
                // still limited to at least Brain.MinimumRunTime.
                if (value == default(TimeSpan))
                {
                    TimeLapseExternalIntervalometer = true;
                }
                timeLapseRunTime = Global.ConstrainValue(value, Brain.MinimumRunTime, kMaxTimeLapseRunTime);
            }
        } 

        /// <summary>
        /// Delay sent to the device. With the developer interval option, a delay paired with an
        /// exposure below MinExposure is shortened by the shortfall, so the exposure-plus-delay
        /// interval survives raising the exposure. Example: exposure 0.5 s, delay 3 s, minimum 1 s
        /// sends a 2.5 s delay with a 1 s exposure, still a 3.5 s interval.
        /// </summary>
        TimeSpan TimeLapseDelayForTrajectoryData
        {
            get
            {
                if (DeveloperHelper.Instance.UseIntervalForTimeLapse)
                {
                    return (timeLapseExposure < MinExposure) 
                        ? (timeLapseDelay - (MinExposure - timeLapseExposure))
                        : timeLapseDelay;
                }
                // With an external intervalometer, a fixed 1 second is sent in place of the delay.
                return TimeLapseExternalIntervalometer ? TimeSpan.FromSeconds(1) : timeLapseDelay;
            }
        }

        TimeSpan timeLapseDelay;
        public TimeSpan TimeLapseDelay
        {
            get { return timeLapseDelay; }
            set { timeLapseDelay = Global.ConstrainValue(value, kMinDelay, kMaxExposureOrDelay); }
        }

        /// <summary>
        /// Exposure sent to the device: a fixed 1 second with an external intervalometer, otherwise
        /// the stored exposure raised to the current MinExposure.
        /// </summary>
        TimeSpan TimeLapseExposureForTrajectoryData
        {
            get
            {
                if (TimeLapseExternalIntervalometer)
                    return TimeSpan.FromSeconds(1);
                return (timeLapseExposure < MinExposure) ? MinExposure : timeLapseExposure;
            }
        }

        TimeSpan timeLapseExposure;
        public TimeSpan TimeLapseExposure
        {
            get { return  timeLapseExposure; }
            set { timeLapseExposure = Global.ConstrainValue(value, MinExposure, kMaxExposureOrDelay); }
        }

        uint timeLapseMovePhotos;
        public uint TimeLapseMovePhotos
        {
            get { return timeLapseMovePhotos; }
            // Held between kMinPhotos and kMaxPhotos, 2 to 30000.
            set { timeLapseMovePhotos = Global.ConstrainValue(value, kMinPhotos, kMaxPhotos); }
        }

        /// <summary>
        /// On DorvaNia licences with an external intervalometer, the device count is one less than
        /// the app count. The long cast keeps the subtraction from wrapping before the value is
        /// converted back to uint.
        /// </summary>
        uint TimeLapseMovePhotosDevice
        {
            get
            {
                var offsetByOne = LicenseManager.Manager.IsDorvaNia && TimeLapseExternalIntervalometer ? 1 : 0;
                return (uint)((long)TimeLapseMovePhotos - offsetByOne);
            }
            set
            {
                var offsetByOne = LicenseManager.Manager.IsDorvaNia && TimeLapseExternalIntervalometer ? 1 : 0;
                TimeLapseMovePhotos = (uint)((long)value + offsetByOne);
            }
        }

        uint timeLapsePreMovePhotos;
        public uint TimeLapsePreMovePhotos
        {
            get { return timeLapsePreMovePhotos; }
            // The lower bound works out to zero, so pre-move and post-move photos may be zero,
            // with the same 30000 upper bound.
            set { timeLapsePreMovePhotos = Global.ConstrainValue(value, kMinPhotos - kMinPhotos, kMaxPhotos); }
        }

        uint timeLapsePostMovePhotos;
        public uint TimeLapsePostMovePhotos
        {
            get { return timeLapsePostMovePhotos; }
            set { timeLapsePostMovePhotos = Global.ConstrainValue(value, kMinPhotos - kMinPhotos, kMaxPhotos); }
        }

        bool timeLapseExternalIntervalometer;
        public bool TimeLapseExternalIntervalometer
        {
            // Reads false on a Brain without external intervalometer support, even when the stored
            // flag is true.
            get { return Brain.TimeLapseExternalIntervalometerSupported && timeLapseExternalIntervalometer; }
            set
            {
                timeLapseExternalIntervalometer = value;
                if (Brain.TimeLapseExternalIntervalometerSupported)
                {
                    // Turning the intervalometer on clears pre-move and post-move photos through
                    // the fields, skipping their setters.
                    if (timeLapseExternalIntervalometer) // only pre-based timelapses so far
                    {
                        timeLapsePreMovePhotos = timeLapsePostMovePhotos = 0;
                    }
                    // Listeners are told of both turning it on and turning it off, but only when
                    // Brain supports the feature.
                    NotificationCenterManager.Instance.PostNotification("SettingsChanged");
                }
            }
        }

        public byte TimeLapseExtIntInputAddr { get; set; }

        KCTimeLapseMode timeLapseMode;
        public KCTimeLapseMode TimeLapseMode
        {
            get { return timeLapseMode; }
            set
            {
                // Setting the same mode again does nothing, so Brain's playback mode is not
                // touched.
                if (value == timeLapseMode)
                    return;
                timeLapseMode = value;
                // While Brain is in a time-lapse playback mode, Brain's mode is switched to match:
                // Continuous picks TimeLapseContinuous and any other mode picks
                // TimeLapseShootMoveShoot.
                if (Brain.PlaybackIsTimeLapse)
                {
                    Brain.PlaybackMode = timeLapseMode == KCTimeLapseMode.Continuous 
                        ? KCPlaybackMode.TimeLapseContinuous 
                        : KCPlaybackMode.TimeLapseShootMoveShoot;
                }
            }
        }

        /// <summary>
        /// This and the two total-time properties can only be set inside the class, by the
        /// Calculate methods. Each is held between Brain.MinimumRunTime and 48 days.
        /// </summary>
        TimeSpan timeLapseRunTimeRounded;
        public TimeSpan TimeLapseRunTimeRounded
        {
            get { return timeLapseRunTimeRounded; }
            private set { timeLapseRunTimeRounded = Global.ConstrainValue(value, Brain.MinimumRunTime, kMaxTimeLapseRunTime); }
        }

        TimeSpan timeLapseTotalTime;
        public TimeSpan TimeLapseTotalTime
        {
            get { return timeLapseTotalTime; }
            private set { timeLapseTotalTime = Global.ConstrainValue(value, Brain.MinimumRunTime, kMaxTimeLapseRunTime); }
        }

        TimeSpan timeLapseTotalTimeRounded;
        public TimeSpan TimeLapseTotalTimeRounded
        {
            get { return timeLapseTotalTimeRounded; }
            private set { timeLapseTotalTimeRounded = Global.ConstrainValue(value, Brain.MinimumRunTime, kMaxTimeLapseRunTime); }
        }

        /// <summary>
        /// Set from outside and read only by PhotosFromClipLength.
        /// </summary>
        public TimeSpan ClipLength { get; set; }

        /// <summary>
        /// The run time is computed first. The total time does not depend on it, but on the same
        /// photo count, delay and exposure fields.
        /// </summary>
        public void CalculateTimeLapseTimes()
        {
            CalculateTimeLapseRunTime();
            CalculateTimeLapseTotalTime();
        }

        public void CalculateTimeLapseRunTime()
        {
            var photos = timeLapseMovePhotos;
            var d = timeLapseDelay.TotalSeconds;
            // Every photo adds one exposure, and each gap between photos adds one delay: 100
            // photos, 2 s exposure and 1 s delay give 200 + 99 = 299 s. Assigning through the
            // property applies the external-intervalometer and range rules.
            TimeLapseRunTime = TimeSpan.FromSeconds(timeLapseExposure.TotalSeconds * photos + d * (photos - 1));
            CalculateTimeLapseRunTimeRounded();
        }

        void CalculateTimeLapseRunTimeRounded()
        {
            var photos = timeLapseMovePhotos;
            // The rounded variant uses a whole-second delay: Math.Round rounds halves to the even
            // number, so 1.5 s becomes 2 and 2.5 s also becomes 2.
            var d = Math.Round(timeLapseDelay.TotalSeconds);
            TimeLapseRunTimeRounded = TimeSpan.FromSeconds(timeLapseExposure.TotalSeconds * photos + d * (photos - 1));
        }

        public void CalculateTimeLapseTotalTime()
        {
            // Pre-move and post-move photos are counted as one continuous run with the move
            // photos: 100 + 10 + 10 = 120 photos at 2 s exposure and 1 s delay give 240 + 119 =
            // 359 s. The rounded total uses the whole-second delay.
            var photos = timeLapseMovePhotos + timeLapsePreMovePhotos + timeLapsePostMovePhotos;
            var d = timeLapseDelay.TotalSeconds;
            var rd = Math.Round(d);
            TimeLapseTotalTime = TimeSpan.FromSeconds(timeLapseExposure.TotalSeconds * photos + d * (photos - 1));
            TimeLapseTotalTimeRounded =
                TimeSpan.FromSeconds(timeLapseExposure.TotalSeconds * photos + rd * (photos - 1));
        }

        public void CalculateTimeLapsePhotos()
        {
            var d = timeLapseDelay.TotalSeconds;
            // Inverse of the run-time formula, photos = (delay + run) / (delay + exposure),
            // truncated by the cast. Run 299 s, delay 1 s, exposure 2 s gives 300 / 3 = 100; run
            // 300 s gives 301 / 3, which also truncates to 100. The field is assigned directly, so
            // the 2 to 30000 limits are not applied.
            timeLapseMovePhotos = (uint)((d + timeLapseRunTime.TotalSeconds) / (d + timeLapseExposure.TotalSeconds));
            CalculateTimeLapseRunTimeRounded();
        }

        public void CalculateTimeLapseDelay()
        {
            // Example: run time 299 s, 100 photos and 2 s exposure give (299 - 200) / 99 = 1 s.
            var photos = timeLapseMovePhotos;
            // This solves the run-time formula for the delay. With one photo there is no gap, so
            // the delay is kept. The field is set directly, so the minimum and maximum delay
            // limits are skipped.
            if (photos > 1)
                timeLapseDelay = TimeSpan.FromSeconds(
                    (timeLapseRunTime.TotalSeconds - photos * timeLapseExposure.TotalSeconds) / (photos - 1));
            CalculateTimeLapseRunTimeRounded();
        }

        public bool ValidDelay()
        {
            var delay = TimeLapseDelay.TotalSeconds;
            // Accepts a delay of at least 1 second that is within 0.1 s of a whole second: 2.05 s
            // passes and 2.3 s fails.
            return delay >= kDefaultTimeLapseDelay && Math.Abs(Math.Round(delay) - delay) < 0.1;
        }

        public bool ValidTotalRunTime()
        {
            // True when rounding the delay changes the total time by less than 0.1 s. Example: 120
            // photos with a 1.001 s delay round to 1 s and differ by 119 × 0.001 = 0.119 s, so
            // this is false.
            return Math.Abs(TimeLapseTotalTime.TotalSeconds - TimeLapseTotalTimeRounded.TotalSeconds) < 0.1;
        }

        public static float PhotosFromTime(TimeSpan elapsed, double delay, double exposure)
        {
            // Same formula as CalculateTimeLapsePhotos, but rounded rather than truncated: 301 / 3
            // = 100.33 gives 100, and 302.5 / 3 gives 101.
            return (float)Math.Round((delay + elapsed.TotalSeconds) / (delay + exposure));
        }

        static TimeSpan TimeFromPhotos(uint photos, double delay, double exposure)
        {
            // The zero-photo case returns zero before photos - 1 is computed on the unsigned
            // count.
            return photos == 0 ? TimeSpan.Zero : TimeSpan.FromSeconds(exposure * photos + delay * (photos - 1));
        }

        public static TimeSpan TimeFromPrePostPhotos(uint photos, double delay, double exposure)
        {
            // Unlike TimeFromPhotos, a delay is counted after every photo: 10 photos at 2 s
            // exposure and 1 s delay give 20 + 10 = 30 s.
            return photos == 0 ? TimeSpan.Zero : TimeSpan.FromSeconds(exposure * photos + delay * (photos));
        }

        public TimeSpan ClipLengthFromPhotos()
        {
            // Clip length is the move photo count divided by the GUI frame rate: 300 photos at 30
            // frames per second give 10 s.
            return TimeSpan.FromSeconds(TimeLapseMovePhotos / GUIGlobal.FrameRate);
        }

        public uint PhotosFromClipLength()
        {
            // Inverse of ClipLengthFromPhotos, rounded to whole photos: 10 s at 30 frames per
            // second gives 300.
            return (uint)Math.Round(ClipLength.TotalSeconds * GUIGlobal.FrameRate);
        }

        public bool StopMotionAutoAdvance { get; set; }
        public ushort StopMotionCurrentFrame { get; set; }

        TimeSpan stopMotionExposure;
        /// <summary>
        /// Held between the current MinExposure and 86399 seconds, like the time-lapse exposure.
        /// </summary>
        public TimeSpan StopMotionExposure
        {
            get { return stopMotionExposure; }
            set { stopMotionExposure = Global.ConstrainValue(value, MinExposure, kMaxExposureOrDelay); }
        }

        public uint stopMotionPhotos;
        public uint StopMotionPhotos
        {
            get { return stopMotionPhotos; }
            set { stopMotionPhotos = Global.ConstrainValue(value, kMinPhotos, kMaxPhotos); }
        }

        /// <summary>
        /// XML text of the last successful save. WriteToMoveXML compares against it to skip writing
        /// an unchanged move.
        /// </summary>
        string lastSaved;

        /// <summary>
        /// Reads pairs of keys in order: the first key's value is the default for the second, so
        /// the second wins when both exist and the current value stays when neither does. Only the
        /// second key of each pair is written by WritePlaybackNode.
        /// </summary>
        void ReadPlaybackNode(XmlNode rootNode)
        {
            XmlNode node;

            node = rootNode.SelectSingleNode("Playback");
            if (node != null)
            {
                // PlayMode goes straight into the field, then PlaybackMode is read with that value
                // as its default and assigned through the property.
                playbackMode = (KCPlaybackMode)XMLHelper.ReadXMLInt(node, "PlayMode", (int) playbackMode);

                PlaybackMode = (KCPlaybackMode)XMLHelper.ReadXMLInt(node, "PlaybackMode", (int)playbackMode);
                if (!Brain.IsMove(PlaybackMode))
                    LogHelper.SendError(string.Format(
                        "KCMove.ReadPlaybackNode: PlaybackMode={0}", PlaybackMode));

                LiveRunTime = XMLHelper.ReadXMLTimeSpan(node, "Duration", LiveRunTime);
                LiveRunTime = XMLHelper.ReadXMLTimeSpan(node, "MoveTime", LiveRunTime);

                // Loop modes go through the public setters, so a looping mode read here turns
                // camera roll off. ReadDelayNode runs afterwards and can turn it back on from the
                // CameraRoll node.
                LoopAfterReverse = (KCLoopMode)XMLHelper.ReadXMLInt(node, "LoopReverse", (int)LoopAfterReverse);
                LoopAfterReverse = (KCLoopMode)XMLHelper.ReadXMLInt(node, "LoopAfterReverse", (int)LoopAfterReverse);
                LoopAfterRapidReverse = (KCLoopMode)XMLHelper.ReadXMLInt(node, "LoopRun", (int)LoopAfterRapidReverse);
                LoopAfterRapidReverse = (KCLoopMode)XMLHelper.ReadXMLInt(node, "LoopAfterRapidReverse", (int)LoopAfterRapidReverse);
                // Loop counts are cast from int to byte, so only the low 8 bits of a stored count
                // are kept.
                LoopsAfterReverse = (byte)XMLHelper.ReadXMLInt(node, "LoopsAfterReverse", LoopsAfterReverse);
                LoopsAfterRapidReverse = (byte) XMLHelper.ReadXMLInt (node, "LoopsAfterRapidReverse", LoopsAfterRapidReverse);

                UseExternalTrigger = (byte)XMLHelper.ReadXMLInt(node, "UseExternalTrigger", UseExternalTrigger);
            }
        }

        void ReadDelayNode(XmlNode rootNode)
        {
            XmlNode node = rootNode.SelectSingleNode("Delay");
            if (node != null)
            {
                // The mode must be set before DelayInterval, because that setter decides between
                // seconds and a date by the enabled flags. In NoDelay mode the interval that is
                // read has no effect.
                DelayMode = (KCDelayMode) XMLHelper.ReadXMLInt(node, "Mode", (int) DelayMode);
                // When the Seconds key is absent, the fallback is 2 s for a relative delay and 0
                // otherwise.
                DelayInterval = XMLHelper.ReadXMLUInt32(node, "Seconds", (uint) (DelayMode == KCDelayMode.ByTime ? (int)kDefaultMoveDelayTime : 0));
            }

            node = rootNode.SelectSingleNode("CameraRoll");
            if (node != null)
            {
                CameraRollEnabled = XMLHelper.ReadXMLBool(node, "Enabled", CameraRollEnabled);
                CameraRollPreRun = XMLHelper.ReadXMLTimeSpan(node, "PreRollDelay", CameraRollPreRun);
                CameraRollPostRun = XMLHelper.ReadXMLTimeSpan(node, "PostRollDelay", CameraRollPostRun);
                UsingLANCCable = XMLHelper.ReadXMLBool(node, "UsingLANCCable", UsingLANCCable);
            }

            node = rootNode.SelectSingleNode("FlashMark");
            if (node != null)
            {
                FlashMarkEnabled = XMLHelper.ReadXMLBool(node, "Enabled", FlashMarkEnabled);
                FlashMarkType = (KCFlashMarkType) XMLHelper.ReadXMLInt(node, "Type", (int) FlashMarkType);
                FlashMarkPostDelay = XMLHelper.ReadXMLTimeSpan(node, "PostDelay", FlashMarkPostDelay);
            }
        }

        void ReadTimeLapseNode(XmlNode rootNode)
        {
            XmlNode node = rootNode.SelectSingleNode("TimeLapse");
            if (node != null)
            {
                // RunTime then MoveTime, the second winning. A stored zero switches the external
                // intervalometer on through the TimeLapseRunTime setter.
                TimeLapseRunTime = XMLHelper.ReadXMLTimeSpan(node, "RunTime", TimeLapseRunTime);
                TimeLapseRunTime = XMLHelper.ReadXMLTimeSpan(node, "MoveTime", TimeLapseRunTime);

                TimeLapseDelay = XMLHelper.ReadXMLTimeSpan(node, "Delay", TimeLapseDelay);
                TimeLapseExposure = XMLHelper.ReadXMLTimeSpan(node, "Exposure", TimeLapseExposure);

                TimeLapseMovePhotos = XMLHelper.ReadXMLUInt32(node, "Photos", timeLapseMovePhotos);
                TimeLapseMovePhotos = XMLHelper.ReadXMLUInt32(node, "MovePhotos", timeLapseMovePhotos);
                TimeLapsePreMovePhotos = XMLHelper.ReadXMLUInt32(node, "PreMovePhotos", timeLapsePreMovePhotos);
                TimeLapsePostMovePhotos = XMLHelper.ReadXMLUInt32(node, "PostMovePhotos", timeLapsePostMovePhotos);
                // Going through the property may switch Brain's playback mode when Brain is in
                // time-lapse playback.
                TimeLapseMode = (KCTimeLapseMode)XMLHelper.ReadXMLInt(node, "TimeLapseMode", (int)TimeLapseMode);
                // Both intervalometer keys are written to the field, so the setter's clearing of
                // pre/post photos and its notification do not run. WriteTimeLapseNode writes only
                // the second key.
                timeLapseExternalIntervalometer = XMLHelper.ReadXMLBool(node,
                    "TimeLapseExternalIntervalometer", timeLapseExternalIntervalometer);
                timeLapseExternalIntervalometer = XMLHelper.ReadXMLBool(node,
                    "ExternalIntervalometer", timeLapseExternalIntervalometer);
                TimeLapseExtIntInputAddr = (byte)XMLHelper.ReadXMLInt(node, "ExtIntInputAddr", TimeLapseExtIntInputAddr);

                // The run time is then recomputed from photos, delay and exposure, replacing the
                // run time that was read.
                CalculateTimeLapseTimes(); // Sets TotalRun Times
            }
        }

        void ReadStopMotionNode(XmlNode rootNode)
        {
            XmlNode node = rootNode.SelectSingleNode("StopMotion");
            if (node != null)
            {
                // Exposure goes through the setter and is limited to the MinExposure range.
                StopMotionExposure = XMLHelper.ReadXMLTimeSpan(node, "Exposure", stopMotionExposure);

                stopMotionPhotos = XMLHelper.ReadXMLUInt32(node, "Photos", stopMotionPhotos);
                StopMotionAutoAdvance = XMLHelper.ReadXMLBool(node, "AutoAdvance", StopMotionAutoAdvance);
            }
        }

        /// <summary>
        /// Reads a move embedded in the application settings file. Unlike ReadFromMoveXML, current
        /// values are not reset first, so keys that are absent keep what is already set; audio
        /// sync, graph options and undo are not read; and notes come from a GUI node.
        /// </summary>
        public void ReadFromAppXML(XmlNode rootNode)
        {
            LogHelper.SendMsg(LogMsgType.Violet, "KCMove: Reading move from app.kslx");
            ReadPlaybackNode(rootNode);
            ReadDelayNode(rootNode);
            ReadTimeLapseNode(rootNode);
            ReadStopMotionNode(rootNode);

            XmlNode node = rootNode.SelectSingleNode("GUI");
            if (node != null)
            {
                // Notes become empty when the GUI node lacks them, rather than keeping the
                // previous text.
                Notes = XMLHelper.ReadXMLString (node, "Notes", String.Empty);
            }

            AxisList.ReadFromMoveXML(rootNode);
        }

        /// <summary>
        /// Loads a move by name from its own file, replacing all settings and undo history.
        /// </summary>
        public void ReadFromMoveXML(string moveName)
        {
            var file = MoveManager.FileNameFromMoveName(moveName);
            LogHelper.SendVerbose(LogMsgType.Violet,
                string.Format("KCMove.ReadFromMoveXML: '{0}'", Path.GetFileName(file)));
            var rootNode = XMLHelper.OpenXMLDoc(file);
            // When XMLHelper.OpenXMLDoc returns null, nothing is changed or reset.
            if (rootNode == null)
                return;

            // Defaults are applied only after the file opened, so every key missing from the file
            // takes its default value.
            SetToDefault();
            MoveName = XMLHelper.ReadXMLString(rootNode, "MoveName", "");

            ReadPlaybackNode(rootNode);
            ReadDelayNode(rootNode);
            ReadTimeLapseNode(rootNode);
            ReadStopMotionNode(rootNode);
            AxisList.ReadFromMoveXML(rootNode);
            AudioSync.ReadFromXml(rootNode);
            GraphOptions.FromXML(rootNode);
            Notes = XMLHelper.ReadXMLString(rootNode, "Notes", "");
            
            UndoManager.ReadFromXML(rootNode);

            // Posted after every part is loaded, axes included.
            NotificationCenterManager.Instance.PostNotification("UpdateCurrentAxis");
        }

        /// <summary>
        /// Writes only the current key names. Time-lapse and multi-lapse moves still save their
        /// loop settings, although the device encoding sends None for them.
        /// </summary>
        void WritePlaybackNode(XmlDocument doc, XmlNode rootNode)
        {
            XmlNode node = rootNode.AppendChild(doc.CreateElement("Playback"));

            XMLHelper.AppendInt(node, "PlaybackMode", (int) PlaybackMode);
            XMLHelper.AppendTimeSpanUS(node, "MoveTime", LiveRunTime, "F2");
            XMLHelper.AppendInt(node, "LoopAfterReverse", (int) LoopAfterReverse);
            XMLHelper.AppendInt(node, "LoopAfterRapidReverse", (int) LoopAfterRapidReverse);
            XMLHelper.AppendInt(node, "LoopsAfterReverse", LoopsAfterReverse);
            XMLHelper.AppendInt(node, "LoopsAfterRapidReverse", LoopsAfterRapidReverse);
            // Decimal places follow the developer run-time flag: one place when deciseconds are
            // shown, none otherwise.
            XMLHelper.AppendTimeSpanUS(node, "RapidRevDuration", RapidReverseDuration, (DeveloperHelper.Instance.ShowRunTimeDeciseconds ? "F1" : "F0"));
            // Optional keys are left out on a Brain without support, and reading then keeps the
            // current value.
            if (Brain.UseExternalTriggerSupported)
                XMLHelper.AppendInt(node, "UseExternalTrigger", UseExternalTrigger);
        }

        void WriteDelayNode(XmlDocument doc, XmlNode rootNode)
        {
            XmlNode node = rootNode.AppendChild(doc.CreateElement("Delay"));
            XMLHelper.AppendInt(node, "Mode", (int) DelayMode);
            // Stores the same encoding sent to the device: seconds for a relative delay, epoch
            // seconds for a date, 0 for none.
            XMLHelper.AppendUInt(node, "Seconds", DelayInterval);

            node = rootNode.AppendChild(doc.CreateElement("CameraRoll"));
            XMLHelper.AppendBool(node, "Enabled", CameraRollEnabled);
            XMLHelper.AppendTimeSpan(node, "PreRollDelay", CameraRollPreRun, "F0");
            XMLHelper.AppendTimeSpan(node, "PostRollDelay", CameraRollPostRun, "F0");
            if (Brain.UsingLANCCableSupported)
                XMLHelper.AppendBool(node, "UsingLANCCable", UsingLANCCable);


            node = rootNode.AppendChild(doc.CreateElement("FlashMark"));
            XMLHelper.AppendBool(node, "Enabled", FlashMarkEnabled);
            XMLHelper.AppendInt(node, "Type", (int) FlashMarkType);
            XMLHelper.AppendTimeSpanUS(node, "PostDelay", FlashMarkPostDelay, "F2");
        }

        void WriteTimeLapseNode(XmlDocument doc, XmlNode rootNode)
        {
            XmlNode node = rootNode.AppendChild(doc.CreateElement("TimeLapse"));
            // TimeLapseRunTime reads as zero with an external intervalometer, so a zero MoveTime
            // is written, and reading it back turns the intervalometer on again.
            XMLHelper.AppendTimeSpanUS(node, "MoveTime", TimeLapseRunTime, "F2");
            // The delay is written with three decimals, against one for exposure, because
            // CalculateTimeLapseDelay can produce fractional delays.
            XMLHelper.AppendTimeSpanUS(node, "Delay", timeLapseDelay, "F3");
            XMLHelper.AppendTimeSpanUS(node, "Exposure", timeLapseExposure, "F1");
            XMLHelper.AppendUInt(node, "MovePhotos", timeLapseMovePhotos);
            XMLHelper.AppendUInt(node, "PreMovePhotos", timeLapsePreMovePhotos);
            XMLHelper.AppendUInt(node, "PostMovePhotos", timeLapsePostMovePhotos);
            XMLHelper.AppendInt(node, "TimeLapseMode", (int)timeLapseMode);
            XMLHelper.AppendBool(node, "ExternalIntervalometer", TimeLapseExternalIntervalometer);
            if (Brain.TimeLapseExtIntInputAddrSupported)
                XMLHelper.AppendInt(node, "ExtIntInputAddr", TimeLapseExtIntInputAddr);
        }

        void WriteStopMotionNode(XmlDocument doc, XmlNode rootNode)
        {
            XmlNode node = rootNode.AppendChild(doc.CreateElement("StopMotion"));
            XMLHelper.AppendTimeSpanUS(node, "Exposure", stopMotionExposure, "F1");
            XMLHelper.AppendUInt(node, "Photos", stopMotionPhotos);
            XMLHelper.AppendBool(node, "AutoAdvance", StopMotionAutoAdvance);
        }

        public void WriteToMoveXML()
        {
            var doc = XMLHelper.CreateXMLDoc("Move");
            // The root element is taken as the document's second child node, which relies on
            // CreateXMLDoc placing exactly one node ahead of it.
            var rootNode = doc.ChildNodes[1];

            XMLHelper.AppendString(rootNode, "MoveName", MoveName);

            // Platform, program and firmware version are part of the compared XML, so a change in
            // any of them alone causes a save.
            XMLHelper.AppendString(rootNode, "Platform", Platform.PlatformDescription());
            XMLHelper.AppendString(rootNode, "ProgramVersion", Global.ProgramVersion());
            XMLHelper.AppendString(rootNode, "FirmwareVersion", Network.FirmwareVersion.ToString());

            WritePlaybackNode(doc, rootNode);
            WriteDelayNode(doc, rootNode);
            WriteTimeLapseNode(doc, rootNode);
            WriteStopMotionNode(doc, rootNode);
            AxisList.WriteToMoveXML(rootNode);
            AudioSync.WriteToXML(doc, rootNode);
            GraphOptions.ToXML(rootNode);
            // Notes are trimmed on save, so surrounding whitespace does not survive a save and
            // reload.
            XMLHelper.AppendString(rootNode,"Notes",Notes.Trim());

            UndoManager.WriteToXML(rootNode);

            var xml = doc.InnerXml;

            // Unchanged XML skips the write. lastSaved is updated only when SaveXmlDoc reports
            // success, so a failed save is tried again on the next call.
            if (!xml.Equals(lastSaved))
            {
                var file = MoveManager.FileNameFromMoveName(MoveName);
                LogHelper.SendVerbose(LogMsgType.Violet,
                    string.Format("KCMove.WriteToMoveXML: '{0}'", Path.GetFileName(file)));
                if (XMLHelper.SaveXmlDoc(doc, file))
                {
                    lastSaved = xml;
                }
            }
        }


        /// <summary>
        /// Logs an error and returns false on any size other than the expected one. The caller then
        /// drops the block.
        /// </summary>
        bool CheckLengthOnReceivedBlock (byte[] block, string msg, uint expectedLength)
        {
            if (block.Length != expectedLength)
            {
                LogHelper.SendError ("Receive TrajectoryData: invalid size on {0} block: size={1} expecting={2}",
                    msg, block.Length, expectedLength);
                return false;
            }
            return true;
        }

        void HandlePlaybackBlock(byte[] block)
        {
            // Payloads of exactly 31 or 33 bytes pass. Any other length fails the check, which
            // logs it against the expected 31: a 32-byte payload logs size 32, expecting 31, and
            // changes nothing.
            if (block.Length != kPlaybackBlockSize && block.Length != 33
                && !CheckLengthOnReceivedBlock (block, "Playback", kPlaybackBlockSize))
                return;
            // Received payloads start without the block ID, so reading begins at offset 0. Field
            // order must match CreatePlaybackBlock.
            ushort pos = 0;

            PlaybackMode = (KCPlaybackMode)Network.UInt8FromBuffer(block, ref pos);
            if (!Brain.IsMove(PlaybackMode))
                LogHelper.SendError(string.Format("KCMove.HandlePlaybackBlock: PlaybackMode={0}", PlaybackMode));

            // The run time always occupies bytes 1 to 4 but is kept only for live playback,
            // written to the field so the LiveRunTime range is not applied.
            var duration = TimeSpan.FromSeconds(Network.FloatFromBuffer(block, ref pos));
            if (PlaybackMode == KCPlaybackMode.Live)
                liveRunTime = duration;

            RapidReverseDuration = TimeSpan.FromSeconds(Network.FloatFromBuffer(block, ref pos));
            // Rapid-reverse loop comes before reverse loop, the order CreatePlaybackBlock writes
            // them. These loop setters can turn camera roll off, but the camera-roll flag read
            // further down overrides that.
            LoopAfterRapidReverseDevice = Network.UInt8FromBuffer(block, ref pos);
            LoopAfterReverseDevice = Network.UInt8FromBuffer(block, ref pos);

            // Mode first, so the DelayInterval setter knows whether to read seconds or a date.
            DelayMode = (KCDelayMode)Network.UInt8FromBuffer (block, ref pos);
            DelayInterval = Network.UInt32FromBuffer(block, ref pos);

            CameraRollEnabled = Network.BoolFromBuffer(block, ref pos);
            CameraRollPreRun = TimeSpan.FromSeconds(Network.FloatFromBuffer(block, ref pos));
            CameraRollPostRun = TimeSpan.FromSeconds(Network.FloatFromBuffer(block, ref pos));

            FlashMarkEnabled = Network.BoolFromBuffer(block, ref pos);
            FlashMarkType = (KCFlashMarkType)Network.UInt8FromBuffer(block, ref pos);
            FlashMarkPostDelay = TimeSpan.FromSeconds(Network.FloatFromBuffer(block, ref pos));

            // The two trailing bytes are read only when Brain supports either feature and the
            // payload is the 33-byte form.
            if (Brain.UseExternalTriggerSupported || Brain.UsingLANCCableSupported)
            {
                if (block.Length == kPlaybackBlockSize)
                    return; // older devices won't have external trigger info
                UseExternalTrigger = Network.UInt8FromBuffer(block, ref pos);
                UsingLANCCable = Network.BoolFromBuffer(block, ref pos);
            }
            else
            {
                // Without support for either feature, the trigger and LANC values are cleared
                // whatever the payload holds.
                UseExternalTrigger = 0;
                UsingLANCCable = false;
            }
        }

        void HandleTimeLapseBlock(byte[] block)
        {
            // Accepts 21 or 22 bytes. Other sizes are logged against 21 and dropped.
            if (block.Length != kTimeLapseBlockSize && block.Length != (kTimeLapseBlockSize + 1)
                && !CheckLengthOnReceivedBlock (block, "TimeLapse", kTimeLapseBlockSize))
                return;
            ushort pos = 0;

            TimeLapseDelay = TimeSpan.FromSeconds(Network.FloatFromBuffer(block, ref pos));
            TimeLapseExposure = TimeSpan.FromSeconds(Network.FloatFromBuffer(block, ref pos));
            // Goes through the device property, so the count is adjusted by the same offset used
            // when sending.
            TimeLapseMovePhotosDevice = Network.UInt32FromBuffer(block, ref pos);
            // Spare byte at offset 12, read and discarded to keep the offsets in step.
            // CreateTimeLapseBlock writes it as zero.
            Network.UInt8FromBuffer(block, ref pos);
            // Pre-move and post-move counts go through their setters and are limited to 30000.
            TimeLapsePreMovePhotos = Network.UInt32FromBuffer(block, ref pos);
            TimeLapsePostMovePhotos = Network.UInt32FromBuffer(block, ref pos);
            if (Brain.TimeLapseExtIntInputAddrSupported)
            {
                if (block.Length == kTimeLapseBlockSize)
                    return; // older deviced won't have this field
                TimeLapseExtIntInputAddr = Network.UInt8FromBuffer(block, ref pos);
            }
            CalculateTimeLapseTimes();
        }

        void HandleStopMotionBlock(byte[] block)
        {
            // Stop-motion payloads must be exactly 10 bytes: exposure float, photo count,
            // auto-advance flag and one spare byte.
            if (!CheckLengthOnReceivedBlock (block, "StopMotion", kStopMotionBlockSize))
                return;
            ushort pos = 0;

            StopMotionExposure = TimeSpan.FromSeconds(Network.FloatFromBuffer(block, ref pos));
            StopMotionPhotos = Network.UInt32FromBuffer(block, ref pos);
            StopMotionAutoAdvance = Network.BoolFromBuffer(block, ref pos);
            // The spare last byte is read only to keep the layout in step and is discarded.
            Network.UInt8FromBuffer(block, ref pos);
        }

        void HandleAxisBlock(byte[] block)
        {
            ushort pos = 0;
            // The first payload byte is the motor address. The whole payload, address included, is
            // then passed to the axis handler.
            byte motorAddr = Network.UInt8FromBuffer(block, ref pos);
            // An axis may be created for a new address. A null result drops the block without
            // logging.
            var axis = AxisList.CheckCreateAxisWithAddress(motorAddr);
            if (axis != null)
                axis.HandleAxisBlock(block);
        }

        void HandleUSBAxisBlock(byte[] block)
        {
            ushort pos = 0;
            byte motorAddr = Network.UInt8FromBuffer(block, ref pos);
            // USB axis payloads must be exactly 2 bytes. The address is read before the check,
            // which the check does not affect.
            if (!CheckLengthOnReceivedBlock(block, "USB Axis", 2))
                return;
            var axis = AxisList.CheckCreateAxisWithAddress(motorAddr);
            if (axis != null)
                axis.HandleUSBAxisBlock(block);
        }

        void HandleUSBSegmentBlock(byte[] block)
        {
            ushort pos = 0;
            byte motorAddr = Network.UInt8FromBuffer(block, ref pos);
            // Segment payloads must be exactly 34 bytes.
            if (!CheckLengthOnReceivedBlock(block, "USB Segment", 34))
                return;
            // Segments only look up an existing axis through AxisWithMotorAddress, so a segment
            // for an unknown address is dropped.
            var axis = AxisList.AxisWithMotorAddress(motorAddr);
            if (axis != null)
                axis.HandleUSBSegmentBlock(block);
        }

        /// <summary>
        /// Routes one received block by its ID. IDs outside the six handled cases are ignored
        /// without logging.
        /// </summary>
        public void HandleTrajectoryData(byte blockID, byte[] block)
        {
            switch (blockID)
            {
                case (byte)BrainDataBlockID.Playback:
                    HandlePlaybackBlock (block);
                    break;

                case (byte)BrainDataBlockID.TimeLapse:
                    HandleTimeLapseBlock (block);
                    break;

                case (byte)BrainDataBlockID.StopMotion:
                    HandleStopMotionBlock (block);
                    break;

                case (byte)BrainDataBlockID.Axis:
                    HandleAxisBlock (block);
                    break;

                case (byte)BrainDataBlockID.AxisUSB:
                    HandleUSBAxisBlock (block);
                    break;
                
                case (byte)BrainDataBlockID.Segment:
                    HandleUSBSegmentBlock (block);
                    break;
            }
        }

        /// <summary>
        /// Only logs a mismatch. The block is still returned and sent by the caller.
        /// </summary>
        public static void CheckLengthOnCreatedBlock(string msg, ushort length, int expectedLength)
        {
            if (length != expectedLength)
            {
                LogHelper.SendError("Send TrajectoryData: incorrect length on {0} block length:{1} expecting:{2}", msg,
                    length, expectedLength);
            }
        }

        byte[] CreatePlaybackBlock()
        {
            // A payload of 33 bytes when Brain supports external trigger or LANC, otherwise 31.
            // The array gets one extra byte for the leading block ID.
            ushort blockSize = (ushort)(Brain.UseExternalTriggerSupported || Brain.UsingLANCCableSupported ? 33 : kPlaybackBlockSize);
            byte[] block = new byte[blockSize + 1];
            ushort pos = 0;

            pos = Network.AddUInt8ToBuffer((byte)BrainDataBlockID.Playback, block, pos);
            // In event mode the device is always told LiveMotion, whatever the stored mode.
            pos = Network.AddUInt8ToBuffer((byte)(EventMode.InEventMode ? KCPlaybackMode.LiveMotion : Brain.PlaybackMode), block, pos);
            // Duration comes from Brain.CurrentRunTime, not from LiveRunTime.
            pos = Network.AddFloatToBuffer((float)Brain.CurrentRunTime.TotalSeconds, block, pos);
            // Refreshed from the axis list on every send, so the stored value reflects the last
            // block built.
            RapidReverseDuration = AxisList.RapidReverseDuration;
            pos = Network.AddFloatToBuffer((float)RapidReverseDuration.TotalSeconds, block, pos);
            pos = Network.AddUInt8ToBuffer(LoopAfterRapidReverseDevice, block, pos);
            pos = Network.AddUInt8ToBuffer(LoopAfterReverseDevice, block, pos);

            // Event mode also forces no delay. The interval is still sent from the stored
            // settings.
            pos = Network.AddUInt8ToBuffer((byte)(EventMode.InEventMode ? KCDelayMode.NoDelay : DelayMode), block, pos);
            pos = Network.AddUInt32ToBuffer(DelayInterval, block, pos);

            // Camera roll is reported off for time-lapse and multi-lapse playback, and flash mark
            // is reported off in event mode.
            pos = Network.AddBoolToBuffer(!Brain.PlaybackIsTimeOrMultiLapse && CameraRollEnabled, block, pos);
            pos = Network.AddFloatToBuffer((float)CameraRollPreRun.TotalSeconds, block, pos);
            pos = Network.AddFloatToBuffer((float)CameraRollPostRun.TotalSeconds, block, pos);

            pos = Network.AddBoolToBuffer(!EventMode.InEventMode && FlashMarkEnabled, block, pos);
            pos = Network.AddUInt8ToBuffer((byte)FlashMarkType, block, pos);
            pos = Network.AddFloatToBuffer((float)FlashMarkPostDelay.TotalSeconds, block, pos);

            if (Brain.UseExternalTriggerSupported || Brain.UsingLANCCableSupported)
            {
                pos = Network.AddUInt8ToBuffer(UseExternalTrigger, block, pos);
                pos = Network.AddBoolToBuffer(UsingLANCCable, block, pos);
            }

            // Subtracting the ID byte leaves the payload length to check. The basic fields add up
            // to 31 bytes: mode 1, two floats 8, two loop bytes 2, delay mode 1, interval 4, roll
            // flag and two floats 9, flash flag, type and float 6.
            CheckLengthOnCreatedBlock("Playback", (ushort)(pos - 1), blockSize);

            return block;
        }

        byte[] CreateTimeLapseBlock()
        {
            // 22 bytes with the external-intervalometer input address, otherwise 21: two floats 8,
            // three counts 12 and the spare byte 1.
            ushort blockSize = (ushort)(Brain.TimeLapseExtIntInputAddrSupported ? 22 : kTimeLapseBlockSize);
            byte[] block = new byte[blockSize + 1];
            ushort pos = 0;

            pos = Network.AddUInt8ToBuffer((byte)BrainDataBlockID.TimeLapse, block, pos);

            // Adjusted delay and exposure are sent, not the stored values.
            pos = Network.AddFloatToBuffer((float)TimeLapseDelayForTrajectoryData.TotalSeconds, block, pos);
            pos = Network.AddFloatToBuffer((float)TimeLapseExposureForTrajectoryData.TotalSeconds, block, pos);
            pos = Network.AddUInt32ToBuffer(TimeLapseMovePhotosDevice, block, pos);
            // Spare byte, always zero. HandleTimeLapseBlock skips it.
            pos = Network.AddUInt8ToBuffer(0, block, pos);
            pos = Network.AddUInt32ToBuffer(timeLapsePreMovePhotos, block, pos);
            pos = Network.AddUInt32ToBuffer(timeLapsePostMovePhotos, block, pos);
            if (Brain.TimeLapseExtIntInputAddrSupported)
                pos = Network.AddUInt8ToBuffer(TimeLapseExtIntInputAddr, block, pos);

            CheckLengthOnCreatedBlock("TimeLapse", (ushort)(pos - 1), blockSize);

            return block;
        }

        byte[] CreateStopMotionBlock()
        {
            // Stop motion has a fixed 10-byte payload plus the ID byte.
            byte[] block = new byte[kStopMotionBlockSize+1];
            ushort pos = 0;

            pos = Network.AddUInt8ToBuffer((byte)BrainDataBlockID.StopMotion, block, pos);

            pos = Network.AddFloatToBuffer((float)stopMotionExposure.TotalSeconds, block, pos);
            pos = Network.AddUInt32ToBuffer(stopMotionPhotos, block, pos);
            pos = Network.AddBoolToBuffer(StopMotionAutoAdvance, block, pos);
            pos = Network.AddUInt8ToBuffer(0, block, pos);

            CheckLengthOnCreatedBlock("StopMotion", (ushort)(pos - 1), kStopMotionBlockSize);

            return block;
        }

        /// <summary>
        /// Builds every block and hands them to Brain in one call: playback, time-lapse and
        /// stop-motion blocks come first, then the axis blocks in list order.
        /// </summary>
        public void SendTrajectoryData()
        {
            var list = new List<byte[]>();

            var block = CreatePlaybackBlock();
            list.Add(block);

            block = CreateTimeLapseBlock();
            list.Add(block);

            block = CreateStopMotionBlock();
            list.Add(block);

            for (int i = 0; i < AxisList.Count; i++)
            {
                var axis = AxisList.AxisAtIndex(i);
                // Axes that are not online, enabled, calibrated and keyed are left out of the
                // data.
                if (!axis.OnlineEnabledCalibratedWithKeyFrames)
                    continue;

                // A second shooter gets USB axis blocks, which the axis may add as several
                // entries, instead of the single axis block.
                if (Brain.IsSecondShooter)
                    axis.CreateUSBAxisBlocks(list);
                else
                    axis.CreateAxisBlock(list);
            }

            Brain.SendSetTrajectoryData(list);
        }

        /// <summary>
        /// Text form of the playback block, with the same event-mode overrides for delay mode and
        /// flash mark as the binary block.
        /// </summary>
        void CreatePlaybackBlockText(List<string> list)
        {
            var delayMode = EventMode.InEventMode ? KCDelayMode.NoDelay : DelayMode;
            var flashMarkEnabled = !EventMode.InEventMode && FlashMarkEnabled;


            list.Add(string.Format ("BlockID (UInt8) = {0}", (byte) BrainDataBlockID.Playback));
            list.Add(string.Format ("BlockSize (UInt16) = {0}", kPlaybackBlockSize));
            list.Add(string.Format ("PlaybackMode (UInt8) = {0} ({1})", (byte) Brain.PlaybackMode, Brain.PlaybackMode));
            list.Add(string.Format ("Duration (Float32) = {0:F1}", Brain.CurrentRunTime.TotalSeconds));
            list.Add(string.Format ("RapidReverseDuration (Float32) = {0:F1}", (float) AxisList.RapidReverseDuration.TotalSeconds));

            list.Add(string.Format("LoopAfterRapidReverse (UInt8) = {0}", LoopAfterRapidReverseDevice));
            list.Add(string.Format("LoopAfterReverse (UInt8) = {0}", LoopAfterReverseDevice));

            list.Add(string.Format ("DelayMode (UInt8) = {0} ({1})", (byte) delayMode, delayMode));
            list.Add(string.Format("DelayInterval (UInt32) = {0}", DelayInterval));
            // Same rule as the binary flag: 0 for time-lapse or multi-lapse playback or when
            // camera roll is off.
            list.Add(string.Format("CameraRollEnabled (Bool) = {0}", (Brain.PlaybackIsTimeOrMultiLapse || !CameraRollEnabled) ? 0 : 1));
            list.Add(string.Format("CameraRollPreDelay (Float32) = {0:F1}", CameraRollPreRun.TotalSeconds));
            list.Add(string.Format("CameraRollPostDelay (Float32) = {0:F1}", CameraRollPostRun.TotalSeconds));
            list.Add(string.Format("FlashMarkEnabled (Bool) = {0}", flashMarkEnabled ? 1 : 0));
            list.Add(string.Format("FlashMarkType (UInt8) = {0}", (byte) FlashMarkType));
            list.Add(string.Format("FlashMarkPostDelay (Float32) = {0:F1}", FlashMarkPostDelay.TotalSeconds));

            if (Brain.UseExternalTriggerSupported || Brain.UsingLANCCableSupported)
            {
                // Only the type label changes with the DorvaNia licence. The value is printed the
                // same way either way.
                string type = LicenseManager.Manager.IsDorvaNia ? "UInt8" : "Bool";
                list.Add(string.Format("UseExternalTrigger ({0}) = {1}", type, UseExternalTrigger));
                list.Add(string.Format("UsingLANCCable (Bool) = {0}", UsingLANCCable ? 1 : 0));
            }
        }

        /// <summary>
        /// Lines follow the binary field order, showing the adjusted delay, adjusted exposure and
        /// device photo count that are actually sent.
        /// </summary>
        void CreateTimeLapseBlockText(List<string> list)
        {
            list.Add(string.Format ("BlockID (UInt8) = {0}", (byte) BrainDataBlockID.TimeLapse));
            list.Add(string.Format("BlockSize (UInt16) = {0}", kTimeLapseBlockSize));

            list.Add(string.Format("Delay (Float32) = {0:F1}", TimeLapseDelayForTrajectoryData.TotalSeconds));
            list.Add(string.Format("Exposure (Float32) = {0:F1}", TimeLapseExposureForTrajectoryData.TotalSeconds));
            list.Add(string.Format("MovePhotos (UInt32) = {0}", TimeLapseMovePhotosDevice));
            list.Add("*Not Used* (UInt8) = 0");
            list.Add(string.Format("PreMovePhotos (UInt32) = {0}", TimeLapsePreMovePhotos));
            list.Add(string.Format("PostMovePhotos (UInt32) = {0}", TimeLapsePostMovePhotos));
            if (Brain.TimeLapseExtIntInputAddrSupported)
                list.Add(string.Format("TimeLapseExtIntInputAddr (Byte) = {0}", TimeLapseExtIntInputAddr));
        }

        void CreateStopMotionBlockText(List<string> list)
        {
            list.Add(string.Format ("BlockID (UInt8) = {0}", (byte) BrainDataBlockID.StopMotion));
            list.Add(string.Format("BlockSize (UInt16) = {0}", kStopMotionBlockSize));

            list.Add(string.Format("Exposure (Float32) = {0:F1}", StopMotionExposure.TotalSeconds));
            list.Add(string.Format("Photos (UInt32) = {0}", StopMotionPhotos));
            list.Add(string.Format("AutoAdvance (Bool) = {0}", StopMotionAutoAdvance ? 1 : 0));
            list.Add("*Not Used* (UInt8) = 0");
        }

        /// <summary>
        /// Text listing of the blocks SendTrajectoryData would build, with the same axis filter and
        /// the same second-shooter choice.
        /// </summary>
        List<string> CreateTrajectoryDataText()
        {
            // ValidateDelay can change DelayByTime, post SettingsChanged or disable a past date
            // delay, so building this text changes settings as well.
            ValidateDelay();

            var list = new List<string>();

            CreatePlaybackBlockText(list);
            CreateTimeLapseBlockText(list);
            CreateStopMotionBlockText(list);

            for (int i = 0; i < AxisList.Count; i++)
            {
                var axis = AxisList.AxisAtIndex(i);
                if (!axis.OnlineEnabledCalibratedWithKeyFrames)
                    continue;

                if (Brain.IsSecondShooter)
                    axis.CreateUSBAxisBlocksText(list);
                else
                    axis.CreateAxisBlockText(list);
            }
            return list;
        }

        /// <summary>
        /// Heading label for a block ID. Both axis block kinds share the label Axis, and unknown
        /// IDs give null, which String.Format prints as empty.
        /// </summary>
        static string PlaybackBlockString(int blockID)
        {
            switch (blockID)
            {
                case (byte)BrainDataBlockID.Playback:
                    return "Playback";

                case (byte)BrainDataBlockID.TimeLapse:
                    return "Time Lapse";

                case (byte)BrainDataBlockID.StopMotion:
                    return "Stop Motion";

                case (byte)BrainDataBlockID.Axis:
                    return "Axis";

                case (byte)BrainDataBlockID.AxisUSB:
                    return "Axis";
                
                case (byte)BrainDataBlockID.Segment:
                    return "Segment";

                default:
                    return null;
            }
        }

        /// <summary>
        /// Turns the text listing into markdown: each line gets a line-break tag, and every line
        /// starting with BlockID opens a new bold heading and counts one block.
        /// </summary>
        public string CreateTrajectoryDataMarkdown()
        {
            var list = CreateTrajectoryDataText();

            var str = "";
            var blockIndex = 0;
            foreach (string e in list)
            {
                if (e.StartsWith("BlockID"))
                {
                    blockIndex++;
                    str += "<br>";
                    // The ID is the text after the 18-character prefix "BlockID (UInt8) = ", so a
                    // line ending in "= 5" yields 5. Axis lines that start with BlockID must keep
                    // this exact prefix.
                    var blockID = Convert.ToInt32(e.Substring(18));
                    str += String.Format("**{0} (BlockID={1})**<br>", PlaybackBlockString(blockID), blockID);
                }
                str += e + "<br>";
            }

            // The block count is put in front of the listing, after the whole list has been
            // walked.
            return (String.Format("BlockCount (UInt8) = {0}<br>{1}", blockIndex, str));
        }
    }
}
