/*
 * Drives one motor axis. It turns slider, bump-button, calibration and continuous-mode input into
 * position, speed and acceleration commands sent through Network. When
 * Brain.AtomicMotorMessagesSupported holds it sends one combined command; otherwise it sends
 * separate speed and position commands and remembers the last values sent so repeats can be
 * skipped. It also keeps the axis's key frames and key marks, edits their Bezier control points on
 * the graph, and samples them into CurvePoints to check speed and acceleration against the motor
 * limits. The same key frames are written to and rebuilt from trajectory blocks (one block, or a
 * USB header plus one block per segment) and move XML. Most settings are forwarded to the Motor
 * for MotorAddr, and a nonzero end mark is what makes the axis calibrated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Xml;
using daldaDex.Annotations;

namespace daldaDex.Shared
{
    /// <summary>
    /// Holds the per-axis interface and trajectory state for one motor address. Properties that
    /// forward through the motor accessor store their values on the Motor returned for MotorAddr,
    /// not in the Axis, so reading one after MotorAddr changes gives the other motor's value.
    /// </summary>
    public class Axis
    {
        /// <summary>
        /// Notification name posted by UpdateFromMotorInfo 0.1 s after a discovered motor still
        /// reports AxisType.Unknown. The axis itself is the notification object, so observers know
        /// which motor to ask again.
        /// </summary>
        public const string kAxisTypeUpdateNeeded = "AxisTypeUpdateNeeded";

        // When in continuous mode, continuousSpeed determines how fast the motor will move.
        // ContinousSpeed is resent from UpdateTimer every kContinuousSpeedInterval milliseconds.
        // If USB comm is active (i.e. cable is plugged in), then Brain AtomicMotorMessages are supported
        //      and the motor position and speed will be sent together in a PVT command by the brain
        //      every AxisUpdateTime. To insure that the motor continues to move, the UpdateTimer will
        //      adjust the position of the motor by a small amount every kContinuousSpeedInterval seconds.
        // If USB comm is not active, then AtomicMotorMessages are not supported and the position and
        //      speed are sent individually in separate commands. The speed is sent immediately when the
        //      slider is touched, but that speed would exhaust its encoder range (if started at the midpoint).
        //      The UpdateTimer takes advantage of this fact and, every kContinuousSpeedInterval seconds,
        //      not only sets the motor speed (to keep it moving) but more importantly also adjusts the motor
        //      position to the ending limit of the axis. Motor 'position' is in encoder counts; this allows
        //      the motor to move quite a while (about 20 minutes at 53 rpm) (per revolution = 51,200).
        private const int kContinuousSpeedInterval = 200;
        /// <summary>
        /// Raw flag behind ContinuousMode. SetSpeed reads this field directly rather than the
        /// ContinuousMode getter, so its continuous branch does not depend on AnalogMode.
        /// </summary>
        private bool continuousMode;
        private float continuousSpeed;
        /// <summary>
        /// Target that the ContinuousSpeed setter and each timer tick pass to SetPosSpeed. SetSpeed
        /// stores the mark or far position here before it updates ContinuousSpeed, so the first
        /// send already uses the new target.
        /// </summary>
        private float continuousPosition;
        /// <summary>
        /// Created on the first ContinuousSpeed change while Brain.IsDorvaNia holds, then reused.
        /// It is never replaced, so exactly one Elapsed handler is ever attached.
        /// </summary>
        private Timer continuousTimer;

        /// <summary>
        /// MotorAddr is assigned first because every forwarding property finds the motor through
        /// it. The lists must exist before SetToDefault, which clears KeyFrames and KeyMarks.
        /// ResetLastMotorValues sets the float.MaxValue sentinels so the first command is not
        /// skipped as a repeat.
        /// </summary>
        public Axis(byte anAddr)
        {
            MotorAddr = anAddr;
            ResetLastMotorValues();
            KeyFrames = new List<KeyFrame>();
            KeyMarks = new List<KeyMark>();
            CurvePoints = new List<CurvePoint>();
            SetToDefault();
        }

        public override string ToString()
        {
            return $"Axis: addr={MotorAddr} type={AxisType} name={AxisName}";
        }

        public byte MotorAddr { get; set; }

        /// <summary>
        /// Same storage as MotorName: both read and write motor.MotorName. A name assigned by
        /// UpdateFromMotorInfo therefore also changes what Online tests and what the log and error
        /// messages show.
        /// </summary>
        public string AxisName
        {
            get { return motor.MotorName; }
            set { motor.MotorName = value; }
        }

        /// <summary>
        /// Resets only state kept in the Axis itself: Enabled, the user mode and the frame and mark
        /// lists. Motor-backed settings such as limits, marks and Reversed are untouched unless
        /// SetAxisAndMotorToDefault is used.
        /// </summary>
        public void SetToDefault()
        {
            Enabled = true;
            UserMode = KCMode.Position;
            KeyFrames.Clear();
            KeyMarks.Clear();
        }

        public void SetAxisAndMotorToDefault()
        {
            SetToDefault();
            motor.SetToDefault();
        }

        // convenience accessors:
        private MotorList motorList { get { return MotorList.Inst; } }
        /// <summary>
        /// Looked up through MotorList.Inst on every access with no caching, so each forwarding
        /// property follows the current MotorAddr. What MotorWithAddress returns for an unknown
        /// address is up to MotorList.
        /// </summary>
        private Motor motor { get { return motorList.MotorWithAddress(MotorAddr); } }
        private bool isSecondShooter23 { get { return Brain.IsSecondShooter23; } }

        #region Max values

        /// <summary>
        /// The Max* values are the working limits: MaxSetupSpeed for interactive moves,
        /// MaxMoveSpeed for playback speed checks and MaxAccel as the default acceleration. The
        /// MaxMax* values are their ceilings, and UpdateFromMotorInfo lowers each Max* to its
        /// ceiling when the device reports ceilings.
        /// </summary>
        public float MaxMoveSpeed
        {
            get { return motor.MaxMoveSpeed; }
            set { motor.MaxMoveSpeed = value; }
        }

        public float MaxSetupSpeed
        {
            get { return motor.MaxSetupSpeed; }
            set { motor.MaxSetupSpeed = value; }
        }

        public float MaxAccel
        {
            get { return motor.MaxAccel; }
            set { motor.MaxAccel = value; }
        }

        /// <summary>
        /// Filled from motorInfo in UpdateFromMotorInfo when Network.MaxValuesFromDeviceSupported.
        /// MaxMaxAccel is also the divisor in Damping, so a zero ceiling makes that float division
        /// give a non-finite result instead of throwing.
        /// </summary>
        public float MaxMaxMoveSpeed
        {
            get { return motor.MaxMaxMoveSpeed; }
            set { motor.MaxMaxMoveSpeed = value; }
        }

        public float MaxMaxSetupSpeed
        {
            get { return motor.MaxMaxSetupSpeed; }
            set { motor.MaxMaxSetupSpeed = value; }
        }

        public float MaxMaxAccel
        {
            get { return motor.MaxMaxAccel; }
            set { motor.MaxMaxAccel = value; }
        }

        #endregion

        #region Axis Type

        /// <summary>
        /// Stored on the motor. The type selects the default limit switch input and length, whether
        /// auto calibration is allowed, the negative search direction of a vertical slider,
        /// panorama visibility and the IsSSTilt handling.
        /// </summary>
        public AxisType AxisType
        {
            get { return motor.AxisType; }
            set { motor.AxisType = value; }
        }
        private bool IsPanOrTilt { get { return AxisType == AxisType.Pan || AxisType == AxisType.Tilt; } }
        /// <summary>
        /// True only for a tilt axis when Brain.IsSecondShooter holds. For such an axis
        /// CalculateSendAccel halves acceleration and UpdateFromMotorInfo caps MaxMaxSetupSpeed at
        /// 4000.
        /// </summary>
        private bool IsSSTilt { get { return Brain.IsSecondShooter && AxisType == AxisType.Tilt; } }

        /// <summary>
        /// The motor handles the whole change and decides the result. The Axis keeps no copy of the
        /// type, so AxisType reads the new value at once.
        /// </summary>
        public bool HandleAxisTypeChange(AxisType newType)
        {
            return motor.HandleAxisTypeChange(newType);
        }

        public bool PersistentAxisTypeSupported { get { return motor.PersistentAxisTypeSupported; } }

        #endregion

        #region Range

        public KCMeasureUnits MeasureUnits
        {
            get { return motor.MeasureUnits; }
            set { motor.MeasureUnits = value; }
        }

        /// <summary>
        /// RangeMin and RangeMax map the normalized 0..1 position onto display units in RangeText.
        /// If both are zero, UseRangePosition is false.
        /// </summary>
        public float RangeMin
        {
            get { return motor.RangeMin; }
            set { motor.RangeMin = value; }
        }

        public float RangeMax
        {
            get { return motor.RangeMax; }
            set { motor.RangeMax = value; }
        }

        /// <summary>
        /// Scratch result written by RangeText each time it runs.
        /// </summary>
        private float RangePos { get; set; }

        public bool UseRangePosition { get { return !Global.FEqualZero(RangeMin) || !Global.FEqualZero(RangeMax); } }

        public string CurrentRangeText { get { return RangeText(NormalCurrentPos); } }

        /// <summary>
        /// Maps a normalized position linearly into RangeMin..RangeMax and formats it with one
        /// decimal; it gives 0.0 while the axis is uncalibrated. Example: RangeMin 10, RangeMax 50
        /// and position 0.25 give 10 + 40 * 0.25 = 20, shown as 20.0. A range given as 50..10 runs
        /// downward, so the same position shows 40.0.
        /// </summary>
        public string RangeText(float position)
        {
            if (Global.FEqualZero(MarkEndPos))
            {
                RangePos = 0;
            }
            else
            {
                float range = RangeMax - RangeMin;
                RangePos = RangeMin + range * position;
            }

            return RangePos.ToString("F1");
        }
        #endregion

        #region Online

        public bool Discovered
        {
            get { return motor.Discovered; }
            set { motor.Discovered = value; }
        }

        public bool Online
        {
            // With the brain online, an axis counts as online only if its motor was discovered.
            // Offline, a nonzero address and a non-empty name are enough.
            get { return (Brain.Online ? Discovered : (MotorAddr != 0) && !string.IsNullOrEmpty(AxisName)); }
        }

        /// <summary>
        /// One key frame is enough for CreateCurvePoints to build samples. At least two are needed
        /// for OnlineWithKeyFrames, and so for a segment to exist.
        /// </summary>
        public bool OnlineWithKeyFrame { get { return Online && KeyFrames.Count > 0; } }
        public bool OnlineWithKeyFrames { get { return Online && KeyFrames.Count > 1; } }
        public bool OnlineEnabledCalibrated { get { return (Online && Enabled && Calibrated); } }
        public bool OnlineEnabledCalibratedWithKeyFrames { get { return OnlineEnabledCalibrated && OnlineWithKeyFrames; } }

        public float MotorCurrentLevel { get; set; }

        #endregion

        #region User Interface Events

        /// <summary>
        /// Flips the requested direction in SetSpeed, BumpPosition and the analog slider path.
        /// Absolute targets given to SetPos and the normalized setters are sent as they are.
        /// SetMarkEndPosition resets it to false.
        /// </summary>
        public bool Reversed
        {
            get { return motor.Reversed; }
            set { motor.Reversed = value; }
        }

        public float AdjustFine
        {
            get { return motor.AdjustFine; }
            set { motor.AdjustFine = value; }
        }

        public float AdjustCoarse
        {
            get { return motor.AdjustCoarse; }
            set { motor.AdjustCoarse = value; }
        }

        // The user mode (position or speed) is completely controlled by the UI
        public KCMode UserMode { get; private set; }
        // The axis is displaying an analog slider (and responds to setting the 3-mode switch)
        public bool AnalogMode { get { return !Calibrated || UserMode == KCMode.Speed; } }
        /// <summary>
        /// Setting false returns to position mode and also clears ContinuousMode. That sets
        /// ContinuousSpeed to 0, which stops a running continuousTimer when the speed was nonzero.
        /// </summary>
        public bool SpeedMode
        {
            get { return (UserMode == KCMode.Speed); }
            set
            {
                UserMode = value ? KCMode.Speed : KCMode.Position;
                if (UserMode == KCMode.Position)
                {
                    ContinuousMode = false;
                }
            }
        }

        /// <summary>
        /// A changed value (by Global.FEqual) is sent at once toward continuousPosition. For
        /// Brain.IsDorvaNia a repeating timer then keeps re-sending while the speed is nonzero.
        /// Setting the same speed again neither re-sends nor touches the timer.
        /// </summary>
        public float ContinuousSpeed
        {
            get { return continuousSpeed; }
            set
            {
                if (!Global.FEqual(value, continuousSpeed))
                {
                    continuousSpeed = value;
                    SetPosSpeed(continuousPosition, continuousSpeed);

                    if (Brain.IsDorvaNia)
                    {
                        // System.Timers.Timer raises Elapsed on a thread-pool thread when no
                        // SynchronizingObject is set. The handler therefore reads
                        // continuousPosition and continuousSpeed and changes LastSpeed from
                        // outside the thread that set the speed.
                        if (continuousTimer == null)
                        {
                            continuousTimer = new Timer(kContinuousSpeedInterval);
                            continuousTimer.Elapsed += (sender, e) =>
                            {
                                // DorvaNia with acceptable comm cable -or-
                                // Developer Mode:100 DorvaNia with (poor) USB-to-RS-422:
                                // When atomic messages are supported, the UpdateTimer just insures that the
                                // brain continues to receive PVT commands so that the DorvaNia continues to move.
                                if (!Brain.AtomicMotorMessagesSupported)
                                {
                                    // DorvaNia with (poor) USB-to-RS-422 ***without*** DevMode100:
                                    // When atomic messages are not supported, the UpdateTimer continually tricks the
                                    // brain into thinking that the speed of the motor has changed so that the brain
                                    // will continue to receive PVT commands so that the DorvaNia continues to move.
                                    LastSpeed += 1;
                                }

                                // Produce the current motor position and speed command in either case above.
                                SetPosSpeed(continuousPosition, continuousSpeed);
                            };
                        }

                        // A stopped timer is started on any change of speed. A running timer is
                        // stopped only when the new speed is zero; otherwise it keeps running and
                        // its next tick carries the new speed.
                        if (!continuousTimer.Enabled)
                        {
                            // Start continuous mode movement
                            continuousTimer.Start();
                        }
                        else if (Global.FEqualZero(continuousSpeed))
                        {
                            // Stop continuous mode movement
                            continuousTimer.Stop();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads true only while AnalogMode also holds, so a calibrated axis in position mode never
        /// reports continuous mode. Turning it off goes through ContinuousSpeed = 0, which sends
        /// zero speed and stops the timer if the speed was nonzero. Turning it on sends nothing
        /// until SetSpeed supplies a speed.
        /// </summary>
        public bool ContinuousMode
        {
            get { return continuousMode && AnalogMode; }
            set
            {
                continuousMode = value;
                if (!continuousMode)
                {
                    ContinuousSpeed = 0;
                }
            }
        }

        /// <summary>
        /// The getter is private. Setting the begin mark sets BeginMarked and moves CurrentPos to
        /// the mark, which also resets the last-sent tracking.
        /// </summary>
        public float MarkBeginPos
        {
            private get { return motor.MarkBeginPos; }
            set
            {
                BeginMarked = true;
                CurrentPos = value;
                motor.MarkBeginPos = value;
            }
        }

        /// <summary>
        /// Setting the end mark ends the calibration step: BeginMarked clears, CurrentPos moves to
        /// the mark and the curve is rebuilt. Only then is the value stored on the motor, and
        /// FinishAutoCalibration runs after that so its move uses the new mark. Assigning 0, as
        /// ResetAxis does, makes the axis uncalibrated.
        /// </summary>
        public float MarkEndPos
        {
            get { return motor.MarkEndPos; }
            set
            {
                BeginMarked = false;
                CurrentPos = value;
                CreateCurvePoints();
                motor.MarkEndPos = value;

                FinishAutoCalibration();
            }
        }

        /// <summary>
        /// True from setting MarkBeginPos until MarkEndPos is set.
        /// </summary>
        public bool BeginMarked { get; private set; }

        /// <summary>
        /// Calibration is stored only as a nonzero end mark, so an end mark of exactly 0 reads as
        /// uncalibrated. SetMarkBeginPosition always writes the begin mark as 0.
        /// </summary>
        public bool Calibrated { get { return !Global.FEqualZero(MarkEndPos); } }

        /// <summary>
        /// Signed. With begin 0 and end -40000 the length is -40000, so a position of -10000 still
        /// normalizes to 0.25. Normalized values therefore run 0..1 from begin to end in either
        /// direction.
        /// </summary>
        public float CalibratedLength { get { return MarkEndPos - MarkBeginPos; } }

        /// <summary>
        /// Posts CalibrationStarted at once and CalibrationCompleted after a delay scheduled with
        /// Global.Perform. The caller's delay is used only for an online IsDorvaNia brain;
        /// everything else waits 0.5 s. With postMotorCalibration, MotorCalibrated is also posted
        /// with the motor address and a position; callers here pass one of the two sentinels below.
        /// </summary>
        private void PostCalibrationNotifications(float position, double delay, bool postMotorCalibration)
        {
            NotificationCenterManager.Instance.PostNotification(kCalibrationStarted);

            // Online DorvaNia waits the given delay for the drive to finish. Otherwise
            // completion is posted after 0.5 s.
            Global.Perform(TimeSpan.FromSeconds(Brain.Online && Brain.IsDorvaNia ? delay : 0.5), b =>
            {
                NotificationCenterManager.Instance.PostNotification(kCalibrationCompleted);

                // The dictionary holds floats, so the byte MotorAddr is widened. Receivers tell a
                // reset from a begin-mark event by the sentinel in mPos.
                if (postMotorCalibration)
                {
                    // Post notification 'MotorCalibrated' so that Settings page can receive (and ignore might be better) the show
                    // spinner notification.
                    var dict = new Dictionary<string, float>
                    {
                        ["mAddr"] = MotorAddr,
                        ["mPos"] = position
                    };

                    NotificationCenterManager.Instance.PostNotification(kMotorCalibrated, new Notification(null, dict));
                }
            });
        }
        /// <summary>
        /// Values sent as mPos in MotorCalibrated to say what happened: 0 after a reset, and
        /// -int.MaxValue converted to float after the begin position is marked.
        /// </summary>
        public const float kMotorCalibratedNotificationReset = 0;
        public const float kMotorCalibratedNotificationMarkBegin = -int.MaxValue;

        /// <summary>
        /// Does nothing while the motor profile is invalid. The brain is told the begin mark is 0
        /// and MarkBeginPos becomes 0, which sets BeginMarked and CurrentPos. The notifications
        /// then ask for a 3 s wait on an online IsDorvaNia.
        /// </summary>
        public void SetMarkBeginPosition()
        {
            if (!MotorProfileIsValid)
            {
                return;
            }

            Network.SendMarkBeginPosition(MotorAddr, 0);
            MarkBeginPos = 0;

            PostCalibrationNotifications(kMotorCalibratedNotificationMarkBegin, 3, true);
        }

        private const int kDefaultMarkEnd = 500000;
        /// <summary>
        /// Offline, the requested position is replaced by kDefaultMarkEnd before sending. The local
        /// MarkEndPos is not set here; UpdateFromMotorInfo stores it from motorInfo.EndPosition.
        /// Enabled is set true and Reversed false, and no MotorCalibrated notification is posted.
        /// </summary>
        public void SetMarkEndPosition(float position)
        {
            if (!Brain.Online)
            {
                position = kDefaultMarkEnd;
            }

            // The int cast truncates toward zero, so 1234.9 is sent as 1234.
            Network.SendMarkEndPosition(MotorAddr, 0, (int)position);
            Enabled = true;
            Reversed = false;

            PostCalibrationNotifications(position, 3, false);
        }

        public const string kCalibrationStarted = "CalibrationStarted";
        public const string kCalibrationCompleted = "CalibrationCompleted";
        public const string kMotorCalibrated = "MotorCalibrated";

        public void SendResetAxis(ResetAxisKind kind)
        {
            Network.SendResetAxis(MotorAddr, kind);
        }

        /// <summary>
        /// Clearing the end mark uncalibrates the axis through the MarkEndPos setter, which also
        /// rebuilds the curve. CurrentPos is zeroed only when Brain.ClearPosOnResetAxisSupported
        /// holds. AdjustCoarse values above 50 are lowered to 50 and smaller values stay. The soft
        /// reset and its notifications (5 s delay, reset sentinel) go out only when sendCommand is
        /// true.
        /// </summary>
        public void ResetAxis(bool sendCommand, bool sendNotification = true)
        {
            MarkEndPos = 0;
            if (Brain.ClearPosOnResetAxisSupported)
            {
                CurrentPos = 0;
            }
            if (AdjustCoarse > 50)
            {
                AdjustCoarse = 50;
            }

            if (sendCommand)
            {
                SendResetAxis(ResetAxisKind.Soft);
                if (sendNotification)
                {
                    PostCalibrationNotifications(kMotorCalibratedNotificationReset, 5, true);
                }
            }
        }

        public const string kAxisMotorInMotion = "AxisMotorInMotion";

        private bool inMotion;

        /// <summary>
        /// Posts AxisMotorInMotion only on a false-to-true change. Repeated true assignments from
        /// successive commands therefore post once per motion, and setting false posts nothing.
        /// </summary>
        public bool InMotion
        {
            get { return inMotion; }
            set
            {
                var wasInMotion = inMotion;
                inMotion = value;
                if (!wasInMotion && inMotion)
                {
                    NotificationCenterManager.Instance.PostNotification(kAxisMotorInMotion);
                }
            }
        }

        private int stackTraceCount = 0;
        /// <summary>
        /// Returns false while playback is stopped or paused, so interactive moves go ahead. During
        /// active playback it blocks the move and logs one error with a stack trace.
        /// ResetLastMotorValues resets the counter, so the log can appear again after the next
        /// reset.
        /// </summary>
        private bool MoveInProgress(string methodName)
        {
            if (Brain.PlaybackIsStopped || Brain.PlaybackState == KCPlaybackState.Paused)
            {
                return false;
            }

            if (stackTraceCount < 1)
            {
                // Only do this once...
                LogHelper.SendError("Axis.{0} called during playback: motorAddr={1}", methodName, MotorAddr);
                LogHelper.SendStackTrace("Axis.SetMotorPosition");
                stackTraceCount++;
            }
            return true;
        }

        /// <summary>
        /// Values last sent to the brain, used by the non-atomic branch of SetPosSpeedAccel to skip
        /// repeats. float.MaxValue means nothing is known; it never equals a real value, so the
        /// next command is sent.
        /// </summary>
        private float LastPositionSent { get; set; }
        private float LastSpeed { get; set; }
        private float LastAccel { get; set; }

        /// <summary>
        /// Called whenever the motor's position is known to have changed outside this tracking: by
        /// the CurrentPos setter, SetSpeedZero and uncalibrated bumps. LastSpeed and LastAccel are
        /// compared only on the non-atomic branch, so they are left alone when atomic messages are
        /// supported.
        /// </summary>
        public void ResetLastMotorValues()
        {
            LastPositionSent = float.MaxValue;
            if (!Brain.AtomicMotorMessagesSupported)
            {
                // In atomic messaging, position and speed and accel are all sent together.
                LastSpeed = float.MaxValue;
                LastAccel = float.MaxValue;
            }

            stackTraceCount = 0;
        }

        /// <summary>
        /// Passed as the acceleration argument by the auto-calibration moves and by
        /// SendPositionForTime. Those moves therefore request acceleration 40 instead of MaxAccel.
        /// </summary>
        private const int kSmoothDamping = 40;

        /// <summary>
        /// Shows MaxAccel as a 0..100 fraction of MaxMaxAccel, inverted, so more damping means less
        /// acceleration. Example with MaxMaxAccel 1000: MaxAccel 300 reads as 100 - 30 = 70, and
        /// setting 40 stores round(0.6 * 1000) = 600. Both directions round, so reading back after
        /// a write can differ slightly.
        /// </summary>
        public float Damping
        {
            get
            {
                return (float) Math.Round(100 - (MaxAccel / MaxMaxAccel) * 100);
            }
            set
            {
                MaxAccel = (float) Math.Round(((100 - value) / 100) * MaxMaxAccel);
            }
        }

        /// <summary>
        /// A zero request is logged and replaced by MaxAccel, so this method never returns zero for
        /// a nonzero MaxAccel. Example: 801.6 becomes 802 for IsDorvaNia, and an IsSSTilt axis
        /// halves after rounding, so 800 is sent as 400.
        /// </summary>
        private float CalculateSendAccel(float accel, string context)
        {
            if (Global.FEqualZero(accel))
            {
                LogHelper.SendError($"Axis.{context} accel=0");
                accel = MaxAccel;
            }
            // DorvaNia takes whole acceleration values. The SecondShooter tilt axis uses half
            // acceleration.
            var CStepAccel = Brain.IsDorvaNia ? (float) Math.Round(accel) : accel;
            CStepAccel = IsSSTilt ? CStepAccel / 2 : CStepAccel;

            return CStepAccel;
        }

        /// <summary>
        /// Speed-mode move: the motor is sent toward a far point in the chosen direction at the
        /// given speed, instead of to a position. In continuous mode the target and speed go into
        /// the continuous state so the timer keeps re-sending them, and bumpSpeed adds to the
        /// current speed. Otherwise one command is sent, and bumpSpeed has no effect.
        /// </summary>
        private void SetSpeed(MoveDirection direction, float speed, bool bumpSpeed = false)
        {
            if (Reversed)
            {
                // Negating the integer value relies on each MoveDirection being the negation of
                // its opposite, so reversal swaps the two directions.
                direction = (MoveDirection)(-(int)direction);
            }

            // Determine extremity for speed mode operation (i.e. when not
            // adjusting motor's position).

            float largePosition = Brain.IsDorvaNia ? kLargePosition : kSSLargePosition;
            // A calibrated axis heads to the begin or end mark. An uncalibrated one heads to plus
            // or minus kLargePosition for IsDorvaNia, or kSSLargePosition otherwise.
            var posSpeed = Calibrated ?
                        (direction == MoveDirection.Left ? (int)MarkBeginPos : (int)MarkEndPos) :
                        (direction == MoveDirection.Left ? -largePosition : largePosition);

            if (continuousMode)
            {
                continuousPosition = posSpeed;
                ContinuousSpeed = bumpSpeed ? continuousSpeed + speed : speed;
            }
            else
            {
                SetPosSpeed(posSpeed, speed);
            }

            // Bumping LastSpeed makes the next non-atomic SetPosSpeedAccel see a changed speed, so
            // speed and acceleration are sent again even when the new speed equals the old one.
            if (Brain.IsDorvaNia && !Brain.AtomicMotorMessagesSupported)
            {
                // Without atomic messaging, successive moves with the same speed do not
                // produce a change in motor movement: With atomic messaging, the motor position
                // moves on every PVT message regardless of the speed. So this hack is only
                // required when atomic messaging is not supported.
                LastSpeed += 1;
            }
        }

        /// <summary>
        /// Increment per touch is half of MaxSetupSpeed times the fine or coarse factor. Example:
        /// MaxSetupSpeed 200 and AdjustFine 0.1 give 100 * 0.1 = 10. Only in continuous mode does
        /// this add to the running speed; otherwise the increment itself is sent as the speed.
        /// </summary>
        public void BumpSpeed(MoveDirection direction, bool coarseAdjustment)
        {
            if (!MotorProfileIsValid)
            {
                return;
            }

            // Speed buttons are used incrementally, i.e. they continuously add or subtract
            // their named speed each time they're touched.
            // That would be fine if the max speed of the motor were something like 100 rpm,
            // but when the max speed is like 3000 rpm, you can't get to the max speed without
            // touching the speed button a LOT.  So the 'setupModifier' value was devised so that the
            // name 'coarse' can be maintained but provides a means to increase the speed
            // per touch to a manageable level (i.e. NOT something like 300 touches).
            var speed = (MaxSetupSpeed / 2) * (coarseAdjustment ? AdjustCoarse : AdjustFine);

            SetSpeed(direction, speed, true);
        }

        /// <summary>
        /// Stops by re-sending the last target with zero speed, or position 0 if nothing was sent
        /// since the last reset. It then resets tracking so the next move is sent in full. On the
        /// non-atomic branch a zero speed always sends the speed command and never the position
        /// command.
        /// </summary>
        public void SetSpeedZero()
        {
            // Stop moving immediately
            var position = Global.FEqual(LastPositionSent, float.MaxValue) ? 0 : LastPositionSent;
            SetPosSpeedAccel(position, 0, MaxAccel);

            ResetLastMotorValues();
        }

        private float currentPos;

        /// <summary>
        /// Every assignment, including position reports and the mark setters, resets the last-sent
        /// tracking. A command that happens to repeat an old target is therefore still sent.
        /// </summary>
        public float CurrentPos
        {
            get { return currentPos; }
            set
            {
                currentPos = value;
                ResetLastMotorValues();
            }
        }

        /// <summary>
        /// Converts a normalized position to counts along the calibrated length with no decimals.
        /// Example: 0.25 with length 40000 shows 10000.
        /// </summary>
        public string EncoderText(float position)
        {
            return (position * CalibratedLength).ToString("F0");
        }

        public string CurrentEncoderText
        {
            // IsDorvaNia positions are shown as whole counts; other brains show three decimals.
            get { return currentPos.ToString(Brain.IsDorvaNia ? "F0" : "F3"); }
        }

        /// <summary>
        /// Float division: while CalibratedLength is 0 (uncalibrated) the getter yields NaN or
        /// infinity rather than throwing. The setter then stores 0 for any finite value.
        /// </summary>
        public float NormalCurrentPos
        {
            get { return currentPos / CalibratedLength; }
            set { CurrentPos = value * CalibratedLength; }
        }

        /// <summary>
        /// Moves a fixed number of revolutions from currentPos. Left lowers the count, except on a
        /// calibrated axis with a negative end mark, where the sense flips. That way Left still
        /// heads toward the begin mark at 0 and Right toward the end.
        /// </summary>
        public void BumpPosition(MoveDirection direction, bool coarseAdjustment)
        {
            if (!MotorProfileIsValid)
            {
                return;
            }

            if (Reversed)
            {
                direction = (MoveDirection)(-(int)direction);
            }

            // the adjust 'coarse' value is in fractional revolutions.
            // The adjust 'fine' value is the revolutions you'd get if
            // you touched the fine button 10 times, which would cause
            // the coarse button to do the same thing as touching the
            // coarse button just 1 time.
            var position = (coarseAdjustment ? AdjustCoarse : AdjustFine) * Motor.CountPerRevolution;

            // Adjust current position +/- coarse adjustment factor.
            var newPos = currentPos;

            // Example: AdjustCoarse 0.5 moves half of Motor.CountPerRevolution counts; on an
            // uncalibrated axis Left subtracts that from currentPos.
            if (direction == MoveDirection.Left)
            {
                if (!Calibrated)
                {
                    newPos -= position;
                }
                else
                {
                    if (MarkEndPos < 0)
                    {
                        newPos += position;
                    }
                    else
                    {
                        newPos -= position;
                    }
                }
            }
            else
            {
                if (!Calibrated)
                {
                    newPos += position;
                }
                else
                {
                    if (MarkEndPos < 0)
                    {
                        newPos -= position;
                    }
                    else
                    {
                        newPos += position;
                    }
                }
            }

            // SetPos sends the target at MaxSetupSpeed through SetPosSpeedAccel, which clamps it
            // to the marks in position mode. currentPos is not changed here; it follows the
            // positions the motor reports.
            SetPos(newPos);

            if (!Calibrated)
            {
                // When not calibrated, currentPos is the actual position (in counts).
                // When the motor's position is actually changed, we have to reset
                // the LastPositionSent tracking so it doesn't appear the motor
                // hasn't really moved during the next Set predicate.
                ResetLastMotorValues();
            }
        }

        /// <summary>
        /// Slider entry point. In analog mode the slider is a speed control centred on 0.5; values
        /// strictly between 0.495 and 0.505 send nothing, not even a stop. In position mode the
        /// value is a normalized target. Example: 0.8 with MaxSetupSpeed 1000 gives |0.3 * 2 *
        /// 1000| = 600 in the positive direction.
        /// </summary>
        public void SetMotorPositionAtSliderPosition(float value)
        {
            if (!MotorProfileIsValid)
            {
                return;
            }

            if (MoveInProgress("SetMotorPositionAtSliderPosition"))
            {
                return;
            }

            if (AnalogMode)
            {
                if (value <= 0.495 || value >= 0.505)
                {
                    var direction = value < 0.5 ? MoveDirection.Negative : MoveDirection.Positive;
                    if (Reversed)
                    {
                        direction = (MoveDirection)(-(int)direction);
                    }

                    // speed will be rpm for faulhaber motor and rps * 60 otherwise
                    // speed = (abs(0.5 - value)/0.5) * Motor.MaxSetupSpeed
                    var setupSpeed = Math.Abs((value - 0.5f) * 2.0f * MaxSetupSpeed);

                    // Interactive axis speed move (i.e. not position move)
                    SetSpeed(direction, setupSpeed);
                }
            }
            else
            {
                SetNormalPos(value);
            }
        }

        /// <summary>
        /// Keeps a target between the two marks, whichever of them is larger. Equal marks,
        /// including both 0 on an uncalibrated axis, pass the value through unchanged.
        /// </summary>
        private float ClampPosition(float pos)
        {
            if (MarkEndPos > MarkBeginPos)
            {
                return Global.ConstrainValue(pos, MarkBeginPos, MarkEndPos);
            }
            if (MarkEndPos < MarkBeginPos)
            {
                return Global.ConstrainValue(pos, MarkEndPos, MarkBeginPos);
            }

            return pos;
        }

        /// <summary>
        /// The allowed range is [0, end] or [end, 0], depending on the sign of the end mark, which
        /// takes the begin mark as 0. Example: end -1000 accepts -500 and rejects 10. An
        /// uncalibrated axis accepts anything.
        /// </summary>
        private bool PositionIsValid(float newPos)
        {
            // Normally the end position is larger than the begin position.
            // However, it is possible to have the end position less than the
            // begin position, which means that the motor should be moving in
            // the negative direction.
            return
                Global.FEqualZero(MarkEndPos) ||
                (MarkEndPos < 0 && newPos <= 0 && newPos >= MarkEndPos) ||
                (MarkEndPos > 0 && newPos <= MarkEndPos && newPos >= 0);
        }

        /// <summary>
        /// Returns false only for an invalid profile or active playback. An out-of-range target in
        /// position mode is logged but still returns true; the move goes on and SetPosSpeedAccel
        /// clamps it.
        /// </summary>
        private bool CheckMotorPos(float pos, string context)
        {
            if (!MotorProfileIsValid)
            {
                return false;
            }

            if (MoveInProgress(context))
            {
                return false;
            }

            if (!AnalogMode && !PositionIsValid(pos))
            {
                LogHelper.SendError($"Axis.{context} is out of range: motorAddr={MotorAddr} pos={pos} end={MarkEndPos}");
            }

            return true;
        }

        #region Network Method Wrappers

        /// <summary>
        /// Far targets for uncalibrated speed moves: kLargePosition for IsDorvaNia and
        /// kSSLargePosition for other brains. StartAutoCalibration also uses kSSLargePosition as
        /// its search target.
        /// </summary>
        private const int kLargePosition = 2000000000;

        private const int kSSLargePosition = 25000;

        /// <summary>
        /// Every motor move passes through here. After the playback, profile and lock checks it
        /// converts units and sends either one combined command (atomic) or separate
        /// speed/acceleration and position commands, skipping parts the brain already has.
        /// </summary>
        private void SetPosSpeedAccel(float pos, float speed, float accel)
        {
            if (!CheckMotorPos(pos, "SetPosSpeedAccel"))
            {
                return;
            }

            // Prevent a locked motor form moving further in the locked direction
            if (!CanMoveLockedMotor(pos, speed))
            {
                return;
            }

            // The position will exceed the end position when in analog mode.

            var rPos = AnalogMode ? pos : ClampPosition(pos);
            // DorvaNia takes whole RPM; other brains take RPS, so 600 RPM becomes 10.
            var rSpeed = Brain.IsDorvaNia ? (float) Math.Round(speed) : speed / 60; // RPS
            var rAccel = CalculateSendAccel(accel, "SetPosSpeedAccel");

            // Atomic branch: position, speed and acceleration always go together and nothing is
            // skipped. InMotion takes Brain.Online, so it is never set true while offline.
            if (Brain.AtomicMotorMessagesSupported)
            {
                Network.SendSetPositionSpeedAcceleration(MotorAddr, rPos, rSpeed, rAccel);
                InMotion = Brain.Online;
                LastPositionSent = rPos;
            }
            else
            {
                // Non-atomic branch: speed and acceleration are sent when the speed is zero, so a
                // stop is never skipped, or when either differs from the last value sent.
                if (Global.FEqualZero(rSpeed) || !Global.FEqual(rSpeed, LastSpeed) || !Global.FEqual(rAccel, LastAccel))
                {
                    Network.SendSetSpeedAcceleration(MotorAddr, rSpeed, rAccel);
                    // For IsDorvaNia the in-motion update is triggered in analog mode or on a
                    // stop; for other brains only by a nonzero analog-mode speed. Once true,
                    // InMotion stays true here while online; MotorPositionReceived clears it.
                    var updateInMotion = Brain.IsDorvaNia ? AnalogMode || Global.FEqualZero(speed) : AnalogMode && !Global.FEqualZero(speed);
                    InMotion = Brain.Online && (InMotion || updateInMotion);

                    // Capture these values so that (a) they can be sent only when they change (to save bandwidth)
                    // and (b) so that successive requests (BTW, Brain.UpdateAxis runs on UpdateTimer every 0.1 seconds)
                    // know what the last value the brain knows about.
                    LastSpeed = rSpeed;
                    LastAccel = rAccel;
                }

                // The position goes out only with a nonzero speed and a new target, so a stop
                // sends no position. Example: two slider moves to the same far target at speeds 10
                // and 12 send two speed commands but one position command.
                if (!Global.FEqualZero(rSpeed) && !Global.FEqual(rPos, LastPositionSent))
                {
                    Network.SendSetMotorPosition(MotorAddr, rPos);
                    InMotion = Brain.Online;
                    LastPositionSent = rPos;
                }
            }
        }

        /// <summary>
        /// Count-based wrappers: SetPosSpeed fills in MaxAccel, and SetPos fills in MaxSetupSpeed
        /// and MaxAccel.
        /// </summary>
        public void SetPosSpeed(float pos, float speed)
        {
            SetPosSpeedAccel(pos, speed, MaxAccel);
        }

        public void SetPos(float pos)
        {
            SetPosSpeedAccel(pos, MaxSetupSpeed, MaxAccel);
        }

        /// <summary>
        /// pos is a 0..1 fraction of the calibrated length. Example: 0.25 with length -40000
        /// becomes -10000 counts. The begin mark is not added, which matches the begin mark of 0
        /// set by SetMarkBeginPosition.
        /// </summary>
        public void SetNormalPosSpeedAccel(float pos, float speed, float accel)
        {
            SetPosSpeedAccel(pos * CalibratedLength, speed, accel);
        }

        private void SetNormalPosSpeed(float pos, float speed)
        {
            SetNormalPosSpeedAccel(pos, speed, MaxAccel);
        }

        public void SetNormalPos(float pos)
        {
            SetNormalPosSpeedAccel(pos, MaxSetupSpeed, MaxAccel);
        }

        #endregion

        #endregion

        /// <summary>
        /// A position report ends motion: InMotion clears, and the CurrentPos setter resets the
        /// last-sent tracking. It also clears PerformingAutoCalibration, which CheckLockState and
        /// FinishAutoCalibration test.
        /// </summary>
        public void MotorPositionReceived(float position)
        {
            // Note that this method runs from a different thread, and forces
            // the CurrentPos to change.
            CurrentPos = position;
            InMotion = false;

            if (PerformingAutoCalibration)
            {
                PerformingAutoCalibration = false;
            }
        }

        /// <summary>
        /// Applies a status report from the brain. Discovery and the end mark come first.
        /// CurrentPos must be set after MarkEndPos, because the MarkEndPos setter also writes
        /// CurrentPos. Other brains then take the profile type and device ceilings; an IsDorvaNia
        /// brain with playback stopped takes driver and profile data. Axis type, the encoder-loss
        /// query and the switch back-off check follow.
        /// </summary>
        public void UpdateFromMotorInfo(MotorInfo motorInfo)
        {
            // Cleared first, so it is true afterwards only when the device ceilings below were
            // applied.
            motor.MaxMaxValuesSetByDevice = false; //until we find out otherwise below

            // Used for playback consistency checks - make sure a Move file is
            // played on the same system as originally recorded.
            Discovered = motorInfo.OnlineStatus;
            // Setting the end mark also rebuilds the curve and can finish a running auto
            // calibration through the MarkEndPos setter.
            MarkEndPos = motorInfo.EndPosition;
            CurrentPos = motorInfo.Position;

            if (!Brain.IsDorvaNia)
            {
                ProfileType = motorInfo.ProfileType;
                if (Network.MaxValuesFromDeviceSupported)
                {
                    MaxMaxSetupSpeed = motorInfo.MaxMaxSetupSpeed;
                    MaxMaxMoveSpeed = motorInfo.MaxMaxMoveSpeed;
                    MaxMaxAccel = motorInfo.MaxMaxAcceleration;
                    // An IsSSTilt axis has its setup ceiling capped at 4000 even if the device
                    // reports more.
                    if (IsSSTilt)
                    {
                        MaxMaxSetupSpeed = Math.Min(MaxMaxSetupSpeed, 4000);
                    }

                    // User limits are lowered to the ceilings but never raised. Example:
                    // MaxMoveSpeed 3000 with a ceiling of 2000 becomes 2000, while 1500 stays
                    // 1500.
                    MaxMoveSpeed = Math.Min(MaxMoveSpeed, MaxMaxMoveSpeed);
                    MaxSetupSpeed = Math.Min(MaxSetupSpeed, MaxMaxSetupSpeed);
                    MaxAccel = Math.Min(MaxAccel, MaxMaxAccel);

                    motor.MaxMaxValuesSetByDevice = true;
                }
            }
            // The profile type should only get set from this place by a "newly discovered motor" instance.
            else if (Brain.PlaybackIsStopped)
            {
                IPosAuxInputStatus = motorInfo.IPosAuxInputStatus;
                ProfileType = motorInfo.ProfileType;
                DriverType = motorInfo.DriverType;
                ProfileVersion = motorInfo.ProfileVersion;
                // DriverType and ProfileVersion are assigned just above, so MotorProfileIsValid
                // judges the new data. This line can turn Enabled off but never on.
                Enabled = Enabled && MotorProfileIsValid;

                if (motorInfo.MotorName != string.Empty)
                {
                    MotorName = motorInfo.MotorName;
                }

                // The backing fields are written directly, bypassing the IPosAuxState and
                // IPosLedState setters, so the states the motor reported are not sent back to it.
                iPosAuxState = motorInfo.IPosAuxState;
                iPosLedState = motorInfo.IPosLedState;
                if (Network.DorvaNiaAxisTypeSupported)
                {
                    AxisType = motorInfo.AxisType;
                }
            }

            // An undiscovered motor is forced to Unknown. A discovered one asks the motor to
            // update its type and, if the type is still Unknown, posts kAxisTypeUpdateNeeded 0.1 s
            // later.
            if (!Discovered)
            {
                AxisType = AxisType.Unknown;
            }
            else
            {
                // Update axis type now, or if Unknown, update axis type a little bit later
                // (this can happen when running older firmware on DorvaNia)
                motor.UpdateAxisType();
                if (AxisType == AxisType.Unknown)
                {
                    Global.Perform(TimeSpan.FromSeconds(0.1), b =>
                    {
                        // Let observers of notification 'kAxisTypeUpdateNeeded' send new message for AxisType.
                        NotificationCenterManager.Instance.PostNotification(kAxisTypeUpdateNeeded, new Notification(this, null));
                    });
                }
            }

            // The encoder-loss state is requested only for a licensed IsDorvaNia with an online
            // IsIPos driver in developer mode.
            if (LicenseManager.Manager.IsDorvaNia && motorInfo.OnlineStatus && IsIPos && DeveloperHelper.DeveloperMode)
            {
                Network.SendGetEncLossState(MotorAddr);
            }

            if (AppGlobal.IsAutoCam360)
            {
                // In case power cycled before completing auto calibration, check
                // switch state to see if we'll have to back off the switch
                Global.Perform(TimeSpan.FromSeconds(.5), b => BackOffSwitchIfNeeded());
            }
        }
        private MotorDriverType DriverType { get; set; }

        public string MotorName
        {
            get { return motor.MotorName; }
            set { motor.MotorName = value; }
        }

        public MotorProfileType ProfileType
        {
            get { return motor.ProfileType; }
            set { motor.ProfileType = value; }
        }

        public byte ProfileVersion
        {
            get { return motor.ProfileVersion; }
            set { motor.ProfileVersion = value; }
        }

        public byte ProfileVersionRequired
        {
            get { return (byte)(IsIPos ? 5 : 3); }
        }

        public bool MotorProfileIsValid
        {
            // Only an online DorvaNia validates profiles. iPos drives need exactly version 5,
            // others at least 3. Everywhere else the profile counts as valid.
            get { return (Brain.IsDorvaNia && Brain.Online && Online ? (IsIPos ? ProfileVersion == ProfileVersionRequired : ProfileVersion >= ProfileVersionRequired) : true); }
        }

        /// <summary>
        /// Any driver type other than Invalid and PIM2401 counts.
        /// </summary>
        public bool IsIPos
        {
            get { return DriverType != MotorDriverType.Invalid && DriverType != MotorDriverType.PIM2401; }
        }

        /// <summary>
        /// This gate and EncLossProtectionSupported both require developer mode and an IsDorvaNia
        /// brain.
        /// </summary>
        public static bool IPosControlSupported
        {
            get { return DeveloperHelper.DeveloperMode && Brain.IsDorvaNia; }
        }

        private IPosAuxState iPosAuxState;
        /// <summary>
        /// Sends only on a real change, so assigning the current value sends nothing.
        /// </summary>
        public IPosAuxState IPosAuxState
        {
            get { return iPosAuxState; }
            set
            {
                if (value != iPosAuxState)
                {
                    iPosAuxState = value;
                    Network.SendSetIPosAuxState(MotorAddr, iPosAuxState);
                }
            }
        }

        /// <summary>
        /// Byte view of the state. The enum cast passes any byte through, including values that
        /// have no named member.
        /// </summary>
        [UsedImplicitly]
        public byte IPosAuxStateByte
        {
            get { return (byte)IPosAuxState; }
            set { IPosAuxState = (IPosAuxState)value; }
        }

        private IPosLedState iPosLedState;
        /// <summary>
        /// Private. Writes arrive through IPosLedStateByte and are sent only on change, like
        /// IPosAuxState.
        /// </summary>
        private IPosLedState IPosLedState
        {
            get { return iPosLedState; }
            set
            {
                if (value != iPosLedState)
                {
                    iPosLedState = value;
                    Network.SendSetIPosLedState(MotorAddr, iPosLedState);
                }
            }
        }

        [UsedImplicitly]
        public byte IPosLedStateByte
        {
            get { return (byte)IPosLedState; }
            set { IPosLedState = (IPosLedState)value; }
        }

        private IPosAuxInputStatus IPosAuxInputStatus { get; set; }

        /// <summary>
        /// Input 1 tests Aux1Ready; every other input number, not just 2, tests Aux2Ready.
        /// </summary>
        public bool IPosAuxInputStatusEnabled(byte input)
        {
            IPosAuxInputStatus flag = (input == 1 ? IPosAuxInputStatus.Aux1Ready : IPosAuxInputStatus.Aux2Ready);
            return IPosAuxInputStatus.HasFlag(flag);
        }

        /// <summary>
        /// Uses the same input mapping and sets or clears one flag, leaving the other bits alone.
        /// </summary>
        private void EnableIPosAuxInputStatus(byte input, bool enable)
        {
            IPosAuxInputStatus flag = (input == 1 ? IPosAuxInputStatus.Aux1Ready : IPosAuxInputStatus.Aux2Ready);
            if (enable)
            {
                IPosAuxInputStatus |= flag;
            }
            else
            {
                IPosAuxInputStatus &= ~flag;
            }
        }

        public string IPosAuxInputStatus1Str { get { return (!IPosAuxInputStatusEnabled(1) ? "Disabled" : "Enabled"); } }
        public string IPosAuxInputStatus2Str { get { return (!IPosAuxInputStatusEnabled(2) ? "Disabled" : "Enabled"); } }

        public static bool EncLossProtectionSupported
        {
            get { return DeveloperHelper.DeveloperMode && Brain.IsDorvaNia; }
        }

        private EncLossState _encLossState;
        /// <summary>
        /// Plain storage. Each flag property below changes one bit and then sends the whole state
        /// to the brain.
        /// </summary>
        public EncLossState EncLossState
        {
            [UsedImplicitly]
            get
            {
                return _encLossState;
            }
            set
            {
                _encLossState = value;
            }
        }

        /// <summary>
        /// Each setter ORs in or masks out its own flag and sends the full EncLossState, so flags
        /// set earlier by the other setters are sent again unchanged.
        /// </summary>
        [UsedImplicitly]
        public bool EncLossProtectionEnabled
        {
            get { return EncLossState.HasFlag(EncLossState.EncLossProtectionEnabled); }
            set
            {
                EncLossState = (value ? EncLossState | EncLossState.EncLossProtectionEnabled : EncLossState & ~EncLossState.EncLossProtectionEnabled);
                Network.SendSetEncLossState(MotorAddr, EncLossState);
            }
        }

        [UsedImplicitly]
        public bool CalLimitProtectionEnabled
        {
            get { return EncLossState.HasFlag(EncLossState.CalLimitProtectionEnabled); }
            set
            {
                EncLossState = (value ? EncLossState | EncLossState.CalLimitProtectionEnabled : EncLossState & ~EncLossState.CalLimitProtectionEnabled);
                Network.SendSetEncLossState(MotorAddr, EncLossState);
            }
        }

        [UsedImplicitly]
        public bool ChkLimFunctionStarted
        {
            get { return EncLossState.HasFlag(EncLossState.CheckLimFunctionStarted); }
            set
            {
                EncLossState = (value ? EncLossState | EncLossState.CheckLimFunctionStarted : EncLossState & ~EncLossState.CheckLimFunctionStarted);
                Network.SendSetEncLossState(MotorAddr, EncLossState);
            }
        }

        public int ErrorRunaway { get; set; }

        public int ErrorMotorNotInPVTMode { get; set; }

        public int ErrorPVTIntegrityCount { get; set; }

        public int ErrorPVTQuickStop { get; set; }

        public int ErrorCANBusOff { get; set; }

        public int ErrorCANTxOverrun { get; set; }

        public int ErrorCANRxOverrun { get; set; }

        /// <summary>
        /// Zeroes the seven local counters; nothing is sent to the brain.
        /// </summary>
        public void ClearAllBrainErrors()
        {
            ErrorMotorNotInPVTMode = 0;
            ErrorPVTIntegrityCount = 0;
            ErrorPVTQuickStop = 0;
            ErrorRunaway = 0;
            ErrorCANBusOff = 0;
            ErrorCANTxOverrun = 0;
            ErrorCANRxOverrun = 0;
        }

        /// <summary>
        /// None means unlocked. CheckLockState assigns a direction when the limit switch trips
        /// during a move.
        /// </summary>
        public MoveDirection LockedDirection { get; set; }

        /// <summary>
        /// Only assigning false has an effect: it clears the direction. Locking is done by
        /// assigning LockedDirection.
        /// </summary>
        public bool AxisLocked
        {
            get { return LockedDirection != MoveDirection.None; }
            set
            {
                if (!value)
                {
                    LockedDirection = MoveDirection.None;
                }
            }
        }

        /// <summary>
        /// Blocks only analog-mode moves with nonzero speed toward the locked side; stops and moves
        /// away are allowed. The direction comes from the sign of the target, which for speed moves
        /// is a far position or a mark. Example: locked Positive, a target of +25000 is refused and
        /// -25000 passes.
        /// </summary>
        private bool CanMoveLockedMotor(float pos, float speed)
        {
            // Don't want to prevent commanded speed changes when in
            // position move mode or moving the motor back out of the way
            // if the axis is locked.

            if (!AnalogMode)
            {
                return true;
            }

            if (!AxisLocked)
            {
                return true;
            }

            if (Global.FEqualZero(speed))
            {
                return true;
            }

            var newDirection = pos < 0 ? MoveDirection.Negative : MoveDirection.Positive;
            return LockedDirection != newDirection;
        }

        /// <summary>
        /// The lock applies only to an online, uncalibrated axis outside auto calibration; in any
        /// other state it is cleared.
        /// </summary>
        public void CheckLockState()
        {
            if (!Online || Calibrated || PerformingAutoCalibration)
            {
                AxisLocked = false;
                return;
            }

            // Locks when the switch trips during motion, taking the direction from the sign of the
            // last target sent, then stops the motor. If nothing was sent since a reset,
            // LastPositionSent is float.MaxValue and the direction is Positive.
            if (!AxisLocked && InMotion && SwitchIsTriggered)
            {
                LockedDirection = LastPositionSent < 0 ? MoveDirection.Negative : MoveDirection.Positive;
                LogHelper.SendMsg($"Locking {AxisName} going {LockedDirection}");
                SetSpeedZero();
            }
            else if (AxisLocked && !SwitchIsTriggered)
            {
                // A released switch unlocks; while the switch stays pressed the lock remains.
                LogHelper.SendMsg($"Unlocking {AxisName}");
                AxisLocked = false;
            }
        }

        /// <summary>
        /// Limit switch settings are stored on the motor, and SendSetLimitSwitchConfig reads them
        /// when sending.
        /// </summary>
        public float LimitSwitchLength
        {
            get { return motor.LimitSwitchLength; }
            set { motor.LimitSwitchLength = value; }
        }

        public float LimitSwitchBackOffset
        {
            get { return motor.LimitSwitchBackOffset; }
            set { motor.LimitSwitchBackOffset = value; }
        }

        public LimitSwitchInput LimitSwitchInput
        {
            get { return motor.LimitSwitchInput; }
            set { motor.LimitSwitchInput = value; }
        }

        public LimitSwitchPolarity LimitSwitchPolarity
        {
            get { return motor.LimitSwitchPolarity; }
            set { motor.LimitSwitchPolarity = value; }
        }

        /// <summary>
        /// Set by StartAutoCalibration and cleared by FinishAutoCalibration or by any
        /// MotorPositionReceived. While it is set, CheckLockState keeps the axis unlocked.
        /// </summary>
        public bool PerformingAutoCalibration { get; private set; }

        private bool UsingMasterTip { get { return LimitSwitchInput == LimitSwitchInput.MasterTip; } }
        private bool UsingMasterRing { get { return LimitSwitchInput == LimitSwitchInput.MasterRing; } }
        private bool UsingSlaveTip { get { return LimitSwitchInput == LimitSwitchInput.SlaveTip; } }
        private bool UsingSlaveRing { get { return LimitSwitchInput == LimitSwitchInput.SlaveRing; } }
        private bool AxisTypeIsSlider { get { return AxisType == AxisType.Slider; } }
        private bool AxisTypeIsVSlider { get { return AxisType == AxisType.VertSlider; } }
        private bool AxisTypeIsTilt { get { return AxisType == AxisType.Tilt; } }

        /// <summary>
        /// Turns a logical input into an electrical level: with Closed polarity the input passes
        /// through, otherwise it is inverted.
        /// </summary>
        private bool AuxInIsHigh(bool auxIn)
        {
            // Result is true if the aux input is (electrically) high.
            return LimitSwitchPolarity == LimitSwitchPolarity.Closed ? auxIn : !auxIn;
        }

        public bool AutoCalIsDisabled { get { return LimitSwitchInput == LimitSwitchInput.None; } }

        /// <summary>
        /// True when the assigned input reads high after the polarity is applied. Slave inputs
        /// count only when Brain.AuxSlavePresent; LimitSwitchInput.None matches no branch and gives
        /// false.
        /// </summary>
        public bool SwitchIsTriggered
        {
            get
            {
                if (UsingMasterTip && AuxInIsHigh(Brain.AuxMasterTip) ||
                    UsingMasterRing && AuxInIsHigh(Brain.AuxMasterRing) ||
                    UsingSlaveTip && Brain.AuxSlavePresent && AuxInIsHigh(Brain.AuxSlaveTip) ||
                    UsingSlaveRing && Brain.AuxSlavePresent && AuxInIsHigh(Brain.AuxSlaveRing))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Requires isSecondShooter23. Developer mode then allows any axis type; otherwise only
        /// slider, vertical slider and tilt qualify.
        /// </summary>
        public bool AxisTypeCanBeAutoCalibrated
        {
            get
            {
                return isSecondShooter23 && (DeveloperHelper.DeveloperMode || AxisTypeIsSlider || AxisTypeIsVSlider || AxisTypeIsTilt);
            }
        }

        /// <summary>
        /// Each eligible type must use the input that SetLimitSwitchConfigToDefaults gives it, so
        /// the defaults pass this check. Developer mode skips it.
        /// </summary>
        public bool HasCorrectSwitchAssignment
        {
            get
            {
                return DeveloperHelper.DeveloperMode ||
                       AxisTypeIsSlider && UsingMasterTip ||
                       AxisTypeIsVSlider && UsingSlaveTip ||
                       AxisTypeIsTilt && UsingSlaveRing;
            }
        }

        /// <summary>
        /// Master inputs are available whenever selected, slave inputs only with a slave present,
        /// and None gives false.
        /// </summary>
        public bool LimitSwitchIsAvailable
        {
            get
            {
                return UsingMasterTip || UsingMasterRing ||
                    Brain.AuxSlavePresent && (UsingSlaveTip || UsingSlaveRing);
            }
        }

        /// <summary>
        /// Speed and acceleration for the run toward the switch, plus the default back-off offset
        /// and per-type switch lengths written by SetLimitSwitchConfigToDefaults.
        /// </summary>
        private const float kLimitSwitchSpeed = 2400;
        private const float kLimitSwitchAccel = 800;
        private const float kLimitSwitchBackOffset = 10;
        private const float kSliderLimitSwitchLength = 1500;
        private const float kVSliderLimitSwitchLength = 1800;
        private const float kTiltLimitSwitchLength = 325;

        /// <summary>
        /// Back-off offset and polarity are the same for every type. Input and length follow the
        /// axis type, and any other type gets None with length 300, which sets AutoCalIsDisabled.
        /// </summary>
        public void SetLimitSwitchConfigToDefaults()
        {
            LimitSwitchBackOffset = kLimitSwitchBackOffset;

            if (AxisType == AxisType.Slider)
            {
                LimitSwitchInput = LimitSwitchInput.MasterTip;
                LimitSwitchLength = kSliderLimitSwitchLength;
            }
            else if (AxisType == AxisType.VertSlider)
            {
                LimitSwitchInput = LimitSwitchInput.SlaveTip;
                LimitSwitchLength = kVSliderLimitSwitchLength;
            }
            else if (AxisType == AxisType.Tilt)
            {
                LimitSwitchInput = LimitSwitchInput.SlaveRing;
                LimitSwitchLength = kTiltLimitSwitchLength;
            }
            else
            {
                LimitSwitchInput = LimitSwitchInput.None;
                LimitSwitchLength = 300;
            }

            LimitSwitchPolarity = LimitSwitchPolarity.Closed;
        }

        public void SendGetLimitSwitchConfig()
        {
            Network.SendGetLimitSwitchConfig(MotorAddr);
        }

        /// <summary>
        /// With clear, sends no input and zero length and offset. A vertical slider sends its
        /// length and offset negated, matching its negative search target in StartAutoCalibration.
        /// </summary>
        private void SendSetLimitSwitchConfig(bool clear = false)
        {
            LimitSwitchInput input = clear ? LimitSwitchInput.None : LimitSwitchInput;
            var switchLength = clear ? 0 : AxisTypeIsVSlider ? -LimitSwitchLength : LimitSwitchLength;
            var backOffset = clear ? 0 : AxisTypeIsVSlider ? -LimitSwitchBackOffset : LimitSwitchBackOffset;
            Network.SendSetLimitSwitchConfig(MotorAddr, input, LimitSwitchPolarity, switchLength, backOffset);
        }

        /// <summary>
        /// Checks run in a fixed order; the first failure sets msg and the rest are skipped.
        /// Returns true with msg null when every check passes. The last check refuses while the
        /// switch is already triggered, the case BackOffSwitchNeeded covers.
        /// </summary>
        public bool CanAutoCalibrate(ref string msg)
        {
            msg = null;

            if (Calibrated)
            {
                msg = "This axis has already been calibrated.";
            }
            else if (!AxisTypeCanBeAutoCalibrated)
            {
                msg = "This axis does not have an Axis Type that is eligble for auto calibration.";
            }
            else if (AutoCalIsDisabled)
            {
                msg =
                    "Auto calibration has been disabled on this axis.";
            }
            else if (!LimitSwitchIsAvailable)
            {
                msg =
                    "A slave switch input has been selected but no slave controllers are present.";
            }
            else if (!HasCorrectSwitchAssignment)
            {
                msg =
                    "This wrong switch input has been assigned to this axis (based on its Axis Type).";
            }
            else if (SwitchIsTriggered)
            {
                msg =
                    "The initial switch state is incorrect.";
            }

            return msg == null;
        }

        /// <summary>
        /// AutoCalibrationNeeded marks a discovered, uncalibrated, eligible axis. The Ready variant
        /// adds the remaining checks of CanAutoCalibrate, so it is CanAutoCalibrate plus discovery.
        /// </summary>
        public bool AutoCalibrationNeeded { get { return Discovered && !Calibrated && AxisTypeCanBeAutoCalibrated; } }
        public bool AutoCalibrationNeededAndReady { get { return AutoCalibrationNeeded && !AutoCalIsDisabled && LimitSwitchIsAvailable && HasCorrectSwitchAssignment && !SwitchIsTriggered; } }

        /// <summary>
        /// Sequence: validate, send the switch configuration, set the flag, then after 1 s start
        /// the run toward the switch. When a new end mark is later assigned, the MarkEndPos setter
        /// calls FinishAutoCalibration.
        /// </summary>
        public void StartAutoCalibration()
        {
            if (!Discovered || !isSecondShooter23)
            {
                return;
            }

            string msg = null;
            // A failure is logged and posted as PostErrorMessage with the axis name in front;
            // nothing is sent to the brain.
            if (!CanAutoCalibrate(ref msg))
            {
                msg = $"Unable to calibrate the {AxisName} axis. {msg}";

                LogHelper.LogError(msg);
                var notification = new Notification(this, msg);
                NotificationCenterManager.Instance.PostNotification("PostErrorMessage", notification);
                return;
            }

            SendSetLimitSwitchConfig();

            // This prevents the position size limits from being checked when setting the position.
            PerformingAutoCalibration = true;

            // Give UpdateFromMotorInfo() enough time to update all the axes, and the software to fully respond
            // to that, before starting the calibration process. Ya, it's ugly and needs to change...
            Global.Perform(TimeSpan.FromSeconds(1), b =>
                {
                    // could've been cleared during CanAutoCalibrate
                    if (Calibrated)
                    {
                        return;
                    }

                    // The search target is kSSLargePosition, negated for a vertical slider, at the
                    // fixed switch speed and acceleration. The move passes the lock and playback
                    // checks of SetPosSpeedAccel.
                    var pos = AxisTypeIsVSlider ? -kSSLargePosition : kSSLargePosition;
                    SetPosSpeedAccel(pos, kLimitSwitchSpeed, kLimitSwitchAccel);
                });
        }

        /// <summary>
        /// Acts only while the flag is set: it clears the switch configuration, moves to the new
        /// end mark at speed 1000 with acceleration kSmoothDamping, then clears the flag.
        /// </summary>
        private void FinishAutoCalibration()
        {
            if (!PerformingAutoCalibration)
            {
                return;
            }

            SendSetLimitSwitchConfig(true);
            SetPosSpeedAccel(MarkEndPos, 1000, kSmoothDamping);
            PerformingAutoCalibration = false;
        }

        public bool BackOffSwitchNeeded { get { return AutoCalibrationNeeded && LimitSwitchIsAvailable && HasCorrectSwitchAssignment && SwitchIsTriggered; } }

        /// <summary>
        /// Moves off a pressed switch by LimitSwitchBackOffset, opposite to the search direction.
        /// Example: currentPos 24000 and offset 10 give 23990, and a vertical slider at -24000 goes
        /// to -23990.
        /// </summary>
        public void BackOffSwitchIfNeeded()
        {
            if (BackOffSwitchNeeded)
            {
                var newPos = currentPos - (AxisTypeIsVSlider ? -LimitSwitchBackOffset : LimitSwitchBackOffset);
                LogHelper.SendMsg($"AutoCal: backing off switch: curPos={currentPos} newPos={newPos}");
                SetPosSpeedAccel(newPos, 1000, kSmoothDamping);
            }
        }

        #region Auto Calibrate

        /// <summary>
        /// Auto calibration parameters kept between reading them from the motor and sending them
        /// back.
        /// </summary>
        private float AutoCalibrateSpeed { get; set; }
        private float AutoCalibrateAccel { get; set; }
        private float AutoCalibrateMotorCurrent { get; set; }
        private float AutoCalibrateHomePosition { get; set; }

        private float AutoCalibrationGet { get; set; }
        private float AutoCalibrationSet { get; set; }

        /// <summary>
        /// One profile type gets lower speed, motor current and home position; every other type
        /// gets the larger values. Acceleration is 50 for all.
        /// </summary>
        private void SetAutoCalibrationDefaults()
        {
            var isFaulhaber = ProfileType == MotorProfileType.Faulhaber;

            AutoCalibrateSpeed = isFaulhaber ? 1000 : 2000;
            AutoCalibrateAccel = 50;
            AutoCalibrateMotorCurrent = isFaulhaber ? .62f : 2.0f;
            AutoCalibrateHomePosition = isFaulhaber ? 7.5f : 15.0f;
        }

        /// <summary>
        /// Stores the values read back from the motor. A zero speed is replaced by local defaults,
        /// which are not sent from here.
        /// </summary>
        public void AutoCalibrationReceived(float speed, float accel, float motorCurrent, float homePosition)
        {
            // Keep track of internal values for auto calibration operation.

            AutoCalibrateSpeed = speed;
            AutoCalibrateAccel = accel;
            AutoCalibrateMotorCurrent = motorCurrent;
            AutoCalibrateHomePosition = homePosition;

            if (Global.FEqualZero(AutoCalibrateSpeed))
            {
                // The firmware has been wiped. Force a set with default values.
                SetAutoCalibrationDefaults();
            }
        }

        public void SendGetAutoCalibration()
        {
            if (DeveloperHelper.Instance.EnableAutoCalibrationSupport)
            {
                Network.SendGetAutoCalibration(MotorAddr);
            }
        }

        /// <summary>
        /// Sends only when EnableAutoCalibrationSupport is set, and fills in the defaults first
        /// when the speed is zero, so a zero speed is never sent.
        /// </summary>
        public void SendSetAutoCalibration()
        {
            if (DeveloperHelper.Instance.EnableAutoCalibrationSupport)
            {
                if (Global.FEqualZero(AutoCalibrateSpeed))
                {
                    // The firmware has been wiped. Force a set with default values.
                    SetAutoCalibrationDefaults();
                }

                Network.SendSetAutoCalibration(MotorAddr, AutoCalibrateSpeed, AutoCalibrateAccel, AutoCalibrateMotorCurrent, AutoCalibrateHomePosition);
            }
        }
        #endregion

        #region Curve/KeyFrames

        /// <summary>
        /// moveGraphOptions belongs to the current move and holds the key frame lock flags.
        /// graphOptions holds shared drawing options such as smoothing and handle linking.
        /// </summary>
        private GraphGlobal graphGlobal { get { return GraphGlobal.Instance; } }
        private GraphOptions graphOptions { get { return GraphOptions.Instance; } }
        private GraphOptions moveGraphOptions { get { return MoveManager.CurrentGraphOptions; } }

        public bool Enabled { get; set; }
        /// <summary>
        /// In panorama playback only pan and tilt axes are shown; in other modes every online axis
        /// is.
        /// </summary>
        public bool Visible { get { return Online && (Brain.PlaybackMode != KCPlaybackMode.Panorama || IsPanOrTilt); } }

        public int Smooth { get { return graphOptions.SmoothCurve; } }
        /// <summary>
        /// Offset in pixels of the control points given to new key frames. Example: Smooth 10
        /// places P1 30 pixels right of the frame.
        /// </summary>
        private int SmoothPixels { get { return Smooth * 3; } }

        /// <summary>
        /// Set by each key frame or key mark edit and cleared by CreateCurvePoints(), so it tells
        /// whether the sampled curve is older than the key frames.
        /// </summary>
        public bool CurveChanged { get; set; }

        /// <summary>
        /// Recomputes the pixel values of every key frame and key mark from their stored values.
        /// </summary>
        public void UpdateGraphDimensions()
        {
            foreach (var kf in KeyFrames)
            {
                kf.UpdateGraphDimensions();
            }
            foreach (var km in KeyMarks)
            {
                km.UpdateGraphDimensions();
            }
        }

        public int GetCurveStatus(int index)
        {
            return KeyFrames[index].CurveStatus;
        }

        /// <summary>
        /// CurveStatus 0 hides the handles, 1 shows P1 and 2 shows P2, as CheckTouchOnControlHandle
        /// tests.
        /// </summary>
        public void SetCurveStatus(int curveStatus, int index)
        {
            KeyFrames[index].CurveStatus = curveStatus;
        }

        // <summary>
        // Display no control handles
        // </summary>
        public bool ClearAllHandles()
        {
            // The return value reports whether any frame had a handle shown before the call.
            var handlesWereVisible = false;

            foreach (var kf in KeyFrames)
            {
                if (kf.CurveStatus != 0)
                {
                    handlesWereVisible = true;
                    kf.CurveStatus = 0;
                }
            }

            return handlesWereVisible;
        }
        #endregion

        #region Slew

        public List<KeyMark> KeyMarks { get; set; }

        /// <summary>
        /// Builds a new list of copies made by the KeyMark copy constructor and refreshes each
        /// copy's graph dimensions.
        /// </summary>
        public static List<KeyMark> CopyKeyMarkList(List<KeyMark> keyMarks)
        {
            var newKeyMarks = new List<KeyMark>(keyMarks.Count);
            foreach (var kf in keyMarks)
            {
                var newKeyMark = new KeyMark(kf);
                newKeyMark.UpdateGraphDimensions();
                newKeyMarks.Add(newKeyMark);
            }

            return newKeyMarks;
        }

        private const int kMaxKeyMarksPerAxis = 10;
        private const int kSSMaxKeyMarksPerAxis = 10;
        private const int kSSLiteMaxKeyMarksPerAxis = 3;

        /// <summary>
        /// IsDorvaNia allows 10 marks; other brains allow 10 with PremiumMode and 3 without.
        /// </summary>
        private int MaxKeyMarksPerAxis
        {
            get
            {
                return Brain.IsDorvaNia ? kMaxKeyMarksPerAxis : (LicenseManager.Manager.PremiumMode ? kSSMaxKeyMarksPerAxis : kSSLiteMaxKeyMarksPerAxis);
            }
        }

        private const string kAddKeyFrameMark1 = "Adding another key {0} to the {1} axis will exceed the maximum number allowed ({2}).";
        private const string kAddKeyFrameMark2 = "\n(To allow up to ten key {0} per axis, please consider purchasing daldaDex Premium.)";

        /// <summary>
        /// Refused at the limit, with a premium hint when not in PremiumMode. The mark's Y is the
        /// current normalized position times the graph height, so it records where the motor is
        /// now. A mark inside an existing mark's touch square is refused; otherwise it is inserted
        /// before the first mark to its right, keeping KeyMarks sorted by X.
        /// </summary>
        public void RecordKeyMarK(float xPos)
        {
            if (KeyMarks.Count >= MaxKeyMarksPerAxis)
            {
                var msg = string.Format(kAddKeyFrameMark1, "mark", AxisName, MaxKeyMarksPerAxis);
                if (!LicenseManager.Manager.PremiumMode)
                {
                    msg += string.Format(kAddKeyFrameMark2, "marks");
                }
                ZaldaTix.DisplayError(msg);
                return;
            }

            var keyMarkTouchSize = graphGlobal.KeyFrameTouchWidth;
            var keyMarkTouchOffset = graphGlobal.KeyFrameTouchWidth / 2;
            var point = new PointF(xPos, NormalCurrentPos * graphGlobal.GraphHeight);
            var insertAt = -1;

            for (var i = 0; i < KeyMarks.Count; ++i)
            {
                var keyMark = KeyMarks[i];
                // Touch square centred on the mark: a width of 40 spans X - 20 to X + 20 and Y -
                // 20 to Y + 20.
                var rect = new RectangleF(keyMark.Location.X - keyMarkTouchOffset, keyMark.Location.Y - keyMarkTouchOffset,
                    keyMarkTouchSize, keyMarkTouchSize);
                if (rect.Contains(point))
                {
                    ZaldaTix.DisplayMessage("Placement is too close to an existing graph mark.");
                    return;
                }

                // Example: marks at X 50 and 200 and a new mark at 120 give insertAt 1.
                if (keyMark.Location.X > xPos)
                {
                    insertAt = i;
                    break;
                }
            }
            // The undo snapshot is taken only after the checks pass, so a refused attempt leaves
            // no undo entry.
            UndoManager.PushKeyFrameState(KCUndoType.AddKeyFrame, this);

            var km = new KeyMark(point);
            if (insertAt == -1)
            {
                KeyMarks.Add(km);
            }
            else
            {
                KeyMarks.Insert(insertAt, km);
            }
        }

        public void DeleteKeyMark(int index)
        {
            if (index < 0 || index > KeyMarks.Count - 1)
            {
                LogHelper.SendError("Axis.DeleteKeyMark index={0}", index);
            }

            UndoManager.PushKeyFrameState(KCUndoType.DeleteKeyFrame, this);
            KeyMarks.RemoveAt(index);
        }

        /// <summary>
        /// One undo entry covers the whole clear.
        /// </summary>
        public void DeleteAllKeyMarks()
        {
            UndoManager.PushKeyFrameState(KCUndoType.DeleteAllKeyFrames, this);
            KeyMarks.Clear();
            CurveChanged = true;
        }

        /// <summary>
        /// Returns the first mark whose touch square contains the point, or -1.
        /// </summary>
        public int CheckTouchOnKeyMark(PointF point)
        {
            var keyMarkTouchSize = graphGlobal.KeyFrameTouchWidth;
            var keyMarkTouchOffset = graphGlobal.KeyFrameTouchWidth / 2;

            for (var i = 0; i < KeyMarks.Count; ++i)
            {
                var keyMark = KeyMarks[i];
                var rect = new RectangleF(keyMark.Location.X - keyMarkTouchOffset, keyMark.Location.Y - keyMarkTouchOffset,
                    keyMarkTouchSize, keyMarkTouchSize);
                if (rect.Contains(point))
                {
                    return i;
                }
            }

            return -1;
        }

        public void MoveKeyMark(int index, PointF point, RectangleF rect)
        {
            if (index < 0 || index > KeyMarks.Count - 1)
            {
                LogHelper.SendError("Axis.MoveKeyMark index={0}", index);
            }

            var keyMark = KeyMarks[index];
            var x = (int)keyMark.Location.X;
            var y = (int)keyMark.Location.Y;

            // A locked direction keeps the mark's current coordinate, truncated to int.
            if (moveGraphOptions.KeyFramesHorizLocked)
            {
                point.X = x;
            }
            if (moveGraphOptions.KeyFramesVertLocked)
            {
                point.Y = y;
            }

            keyMark.Location = graphGlobal.CopyPointF(point);
        }
        #endregion

        #region Move Profile (KeyFrames)

        public List<KeyFrame> KeyFrames { get; set; }

        /// <summary>
        /// Builds a new list of copies made by the KeyFrame copy constructor and refreshes each
        /// copy's graph dimensions.
        /// </summary>
        public static List<KeyFrame> CopyKeyFrameList(List<KeyFrame> keyFrames)
        {
            var newKeyFrames = new List<KeyFrame>(keyFrames.Count);
            foreach (var kf in keyFrames)
            {
                var newKeyFrame = new KeyFrame(kf);
                newKeyFrame.UpdateGraphDimensions();
                newKeyFrames.Add(newKeyFrame);
            }

            return newKeyFrames;
        }

        private const int kMaxKeyFramesPerAxis = 20;
        private const int kSSMaxKeyFramesPerAxis = 10;
        private const int kSSLiteMaxKeyFramesPerAxis = 3;

        /// <summary>
        /// IsDorvaNia allows 20 frames; other brains allow 10 with PremiumMode and 3 without.
        /// </summary>
        private int MaxKeyFramesPerAxis
        {
            get
            {
                return Brain.IsDorvaNia ? kMaxKeyFramesPerAxis : (LicenseManager.Manager.PremiumMode ? kSSMaxKeyFramesPerAxis : kSSLiteMaxKeyFramesPerAxis);
            }
        }

        /// <summary>
        /// Auto placement: when the first frame sits at X 0, frames 1..n-1 are respaced at i *
        /// width / count, and the caller then places the new frame at the right edge. Example:
        /// width 900 with 3 frames gives 0, 300 and 600, and the new frame goes to 900. Returns
        /// false for an empty list or a first frame away from 0.
        /// </summary>
        private bool AdjustForAutoKeyFramePlacement(RectangleF rect)
        {
            if (KeyFrames.Count <= 0)
            {
                return false;
            }

            for (var i = 0; i < KeyFrames.Count; i++)
            {
                var keyFrame = KeyFrames[i];
                if (i == 0)
                {
                    if (!Global.FEqualZero(keyFrame.Point.X))
                    {
                        return false;
                    }
                }
                else
                {
                    // A horizontal lock would pin each frame's X, so it is switched off for the
                    // move and restored afterwards.
                    var horizLocked = moveGraphOptions.KeyFramesHorizLocked;
                    moveGraphOptions.KeyFramesHorizLocked = false;
                    var x = rect.Width / KeyFrames.Count;
                    MoveKeyFrame(i, new PointF((float)Math.Round(i * x), keyFrame.Point.Y), rect);
                    moveGraphOptions.KeyFramesHorizLocked = horizLocked;
                }
            }
            return true;
        }

        /// <summary>
        /// An interior frame whose Y lies strictly between its neighbours' Y values. First and last
        /// frames, local peaks and flat runs are not pass-through.
        /// </summary>
        private bool IsPassThroughKeyFrame(int index)
        {
            if (index > 0 && index < KeyFrames.Count - 1)
            {
                var keyFrame = KeyFrames[index];
                var prevKeyFrame = KeyFrames[index - 1];
                var nextKeyFrame = KeyFrames[index + 1];

                if (prevKeyFrame.Point.Y < keyFrame.Point.Y && keyFrame.Point.Y < nextKeyFrame.Point.Y || prevKeyFrame.Point.Y > keyFrame.Point.Y && keyFrame.Point.Y > nextKeyFrame.Point.Y)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// First pass, for every frame: keep P1 at least the minimum separation left of the next
        /// frame and P2 at least that far right of the frame, clip both to the graph and copy them
        /// to the handles. Second pass, only when index is not -1 and names a pass-through frame:
        /// put the previous frame's P2 and this frame's P1 on one straight line through the frame,
        /// Smooth pixels on each side.
        /// </summary>
        private void UpdateControlPoints(int index)
        {
            for (var i = 0; i < KeyFrames.Count; i++)
            {
                var keyFrame = KeyFrames[i];
                var nextKeyFrame = i == KeyFrames.Count - 1 ? null : KeyFrames[i + 1];

                if (nextKeyFrame != null)
                {
                    if (keyFrame.P1Point.X > nextKeyFrame.Point.X - graphGlobal.MinimumKeyFrameSeparation)
                    {
                        keyFrame.P1Point = new PointF(nextKeyFrame.Point.X - graphGlobal.MinimumKeyFrameSeparation, keyFrame.P1Point.Y);
                    }
                }
                if (keyFrame.P2Point.X < keyFrame.Point.X + graphGlobal.MinimumKeyFrameSeparation)
                {
                    keyFrame.P2Point = new PointF(keyFrame.Point.X + graphGlobal.MinimumKeyFrameSeparation, keyFrame.P2Point.Y);
                }

                // For a flat segment, P2 takes P1's Y.
                if (nextKeyFrame != null)
                {
                    if (Global.FEqual(keyFrame.Point.Y, nextKeyFrame.Point.Y))
                    {
                        keyFrame.P1Point = new PointF(keyFrame.P1Point.X, keyFrame.P1Point.Y);
                        keyFrame.P2Point = new PointF(keyFrame.P2Point.X, keyFrame.P1Point.Y);
                    }
                }

                var rect = new RectangleF(0, 0, graphGlobal.GraphWidth, graphGlobal.GraphHeight);
                keyFrame.P1Point = graphGlobal.ConstrainPoint(keyFrame.P1Point, rect);
                keyFrame.P2Point = graphGlobal.ConstrainPoint(keyFrame.P2Point, rect);

                keyFrame.P1Handle = graphGlobal.CopyPointF(keyFrame.P1Point);
                keyFrame.P2Handle = graphGlobal.CopyPointF(keyFrame.P2Point);
            }

            if (index != -1)
            {
                var keyFrame = KeyFrames[index];
                var prevKeyFrame = index == 0 ? null : KeyFrames[index - 1];
                var nextKeyFrame = index == KeyFrames.Count - 1 ? null : KeyFrames[index + 1];

                // Insures pass through key frames will not create velocity spikes
                if (IsPassThroughKeyFrame(index) && prevKeyFrame != null)
                {
                    // The slope runs from the previous frame's P1 to this frame, so the shared
                    // tangent follows the incoming segment's first control point.
                    var x1 = prevKeyFrame.P1Point.X;
                    var y1 = prevKeyFrame.P1Point.Y;
                    var x2 = keyFrame.Point.X;
                    var y2 = keyFrame.Point.Y;
                    var m2 = (y2 - y1) / (x2 - x1);
                    var b2 = y2 - m2 * x2;

                    // Absolute angle of that slope; its cosine and sine times Smooth give the
                    // handle offsets. Example: Smooth 10 at 45 degrees gives about 7.07 in X and
                    // in Y on each side.
                    var angle = Math.Atan(Math.Abs((y2 - y1) / (x2 - x1)));
                    x1 = (float)(Math.Cos(angle) * Smooth);
                    y1 = (float)(Math.Sin(angle) * Smooth);

                    // Update p2 point of previous key frame
                    x2 = keyFrame.Point.X - x1;
                    // The Y offset takes the slope's sign. For m2 <= 0 the left handle gets +dy
                    // and the right one -dy, and the reverse for m2 > 0, so both stay on the line.
                    if (m2 <= 0)
                    {
                        y2 = keyFrame.Point.Y + y1;
                    }
                    else
                    {
                        y2 = keyFrame.Point.Y - y1;
                    }

                    // If the left handle comes closer than the minimum separation to the previous
                    // frame, it moves right to that limit. Its Y is recomputed on y = m2 * x + b2
                    // and then clipped to the graph height.
                    if (x2 < prevKeyFrame.Point.X + graphGlobal.MinimumKeyFrameSeparation)
                    {
                        x2 = prevKeyFrame.Point.X + graphGlobal.MinimumKeyFrameSeparation;
                        y2 = x2 * m2 + b2;
                    }

                    y2 = Global.ConstrainValue(y2, 0, graphGlobal.GraphHeight);

                    prevKeyFrame.P2Point = new PointF(x2, y2);
                    prevKeyFrame.P2Handle = graphGlobal.CopyPointF(prevKeyFrame.P2Point);

                    // Update p1 point of current key frame
                    x2 = keyFrame.Point.X;
                    y2 = keyFrame.Point.Y;

                    x2 = x2 + x1;
                    if (m2 <= 0)
                    {
                        y2 = y2 - y1;
                    }
                    else
                    {
                        y2 = y2 + y1;
                    }

                    // Same limit on the right side against the next frame, again keeping the
                    // handle on the line.
                    if (nextKeyFrame != null)
                    {
                        if (x2 > nextKeyFrame.Point.X - graphGlobal.MinimumKeyFrameSeparation)
                        {
                            x2 = nextKeyFrame.Point.X - graphGlobal.MinimumKeyFrameSeparation;
                            y2 = x2 * m2 + b2;
                        }
                    }

                    y2 = Global.ConstrainValue(y2, 0, graphGlobal.GraphHeight);

                    keyFrame.P1Point = new PointF(x2, y2);
                    keyFrame.P1Handle = graphGlobal.CopyPointF(keyFrame.P1Point);
                }
            }
        }

        /// <summary>
        /// Middle insertion: the previous frame's P2 and the new frame's P1 sit SmoothPixels left
        /// and right of the new point, and the new frame's P2 sits SmoothPixels left of the
        /// following frame. Each control point takes the Y of its nearby frame, so both adjacent
        /// segments meet the frames horizontally.
        /// </summary>
        private void InsertKeyFrame(KeyFrame keyFrame, int k)
        {
            // Insert frames in proper oder based on x values
            if (k > 0)
            {
                var prevKeyFrame = KeyFrames[k - 1];
                prevKeyFrame.P2Point = new PointF(keyFrame.Point.X - SmoothPixels, keyFrame.Point.Y);
                prevKeyFrame.P2Handle = graphGlobal.CopyPointF(prevKeyFrame.P2Point);
            }

            // Setup p1 points
            keyFrame.P1Point = new PointF(keyFrame.Point.X + SmoothPixels, keyFrame.Point.Y);
            keyFrame.P1Handle = graphGlobal.CopyPointF(keyFrame.P1Point);

            // Setup p2 points
            if (k < KeyFrames.Count)
            {
                var nextKeyFrame = KeyFrames[k];
                keyFrame.P2Point = new PointF(nextKeyFrame.Point.X - SmoothPixels, nextKeyFrame.Point.Y);
                keyFrame.P2Handle = graphGlobal.CopyPointF(keyFrame.P2Point);
            }

            KeyFrames.Insert(k, keyFrame);
        }

        /// <summary>
        /// The new frame is placed at xPos with Y from the motor's current normalized position. Any
        /// existing frame whose X is within twice the minimum separation rejects it with a message.
        /// The frame then goes to the end, the start or the middle, each case fixing the
        /// neighbouring control points, and UpdateControlPoints smooths it at its final index.
        /// </summary>
        private void AddKeyFrame(float xPos)
        {
            // Define key frame (at cursor) position  based on cursor position and motor current position
            var keyFrame = new KeyFrame { Point = new PointF(xPos, NormalCurrentPos * graphGlobal.GraphHeight) };

            // Set control points
            keyFrame.P1Point = new PointF(xPos + SmoothPixels, keyFrame.Point.Y);
            keyFrame.P1Handle = graphGlobal.CopyPointF(keyFrame.P1Point);

            // Must insert in correct position in key frames list
            var k = -1;
            for (var i = 0; i < KeyFrames.Count; i++)
            {
                var keyFrame2 = KeyFrames[i];
                // Example: with a separation of 5, any existing X strictly between xPos - 10 and
                // xPos + 10 rejects the new frame.
                if (keyFrame2.Point.X > xPos - graphGlobal.MinimumKeyFrameSeparation * 2 && keyFrame2.Point.X < xPos + graphGlobal.MinimumKeyFrameSeparation * 2)
                {
                    ZaldaTix.DisplayMessage("Placement is too close to an existing keyframe.\nPlease move time bar before placing key frame.");
                    return;
                }

                if (keyFrame2.Point.X > xPos)
                {
                    k = i;
                    break;
                }
            }

            if (k == -1)
            {
                // Insert at end
                KeyFrames.Add(keyFrame);
                // Appending: the old last frame had no following segment, so its P1 and P2 are
                // rebuilt for the new one, with P2 just left of the new frame at the new frame's
                // Y.
                if (KeyFrames.Count > 1)
                {
                    var lastKeyFrame = KeyFrames[KeyFrames.Count - 2];
                    lastKeyFrame.P1Point = new PointF(lastKeyFrame.Point.X + SmoothPixels, lastKeyFrame.Point.Y);
                    lastKeyFrame.P1Handle = graphGlobal.CopyPointF(lastKeyFrame.P1Point);

                    lastKeyFrame.P2Point = new PointF(xPos - SmoothPixels, keyFrame.Point.Y);
                    lastKeyFrame.P2Handle = graphGlobal.CopyPointF(lastKeyFrame.P2Point);
                }

                k = KeyFrames.Count - 1;
            }
            else if (k == 0)
            {
                // Prepending: the new frame's P2 goes just left of the old first frame, at that
                // frame's Y.
                var firstKeyFrame = KeyFrames[0];
                keyFrame.P2Point = new PointF(firstKeyFrame.Point.X - SmoothPixels, firstKeyFrame.Point.Y);
                keyFrame.P2Handle = graphGlobal.CopyPointF(keyFrame.P2Point);

                // Insert at beginning
                KeyFrames.Insert(0, keyFrame);
            }
            else
            {
                InsertKeyFrame(keyFrame, k);
            }

            UpdateControlPoints(k);
            CurveChanged = true;
        }

        /// <summary>
        /// Needs an online, enabled, calibrated axis. Handles are hidden, the limit is checked and
        /// an undo snapshot is pushed before any frame changes. With auto key frames on, a request
        /// at X 0 respaces the frames and moves the new one to the right edge.
        /// </summary>
        public void RecordKeyFrame(float xPos)
        {
            if (!OnlineEnabledCalibrated)
            {
                return;
            }

            ClearAllHandles();

            if (KeyFrames.Count >= MaxKeyFramesPerAxis)
            {
                var msg = string.Format(kAddKeyFrameMark1, "frame", AxisName, MaxKeyFramesPerAxis);
                if (!LicenseManager.Manager.PremiumMode)
                {
                    msg += string.Format(kAddKeyFrameMark2, "frames");
                }
                ZaldaTix.DisplayError(msg);
                return;
            }

            UndoManager.PushKeyFrameState(KCUndoType.AddKeyFrame, this);

            // Evaluation order matters: AdjustForAutoKeyFramePlacement, which moves frames, runs
            // only when the option is on and xPos is 0.
            if (graphOptions.EnableAutoKeyFrames && Global.FEqualZero(xPos) &&
                AdjustForAutoKeyFramePlacement(new RectangleF(0, 0, graphGlobal.GraphWidth, graphGlobal.GraphHeight)))
            {
                xPos = graphGlobal.GraphWidth;
            }

            AddKeyFrame(xPos);
        }

        /// <summary>
        /// Deleting an interior frame merges its two segments. The previous frame takes the deleted
        /// frame's P2, the control point that led into the next frame, and the general pass of
        /// UpdateControlPoints then re-checks separations.
        /// </summary>
        public void DeleteKeyFrame(int index)
        {
            if (index < 0 || index > KeyFrames.Count - 1)
            {
                LogHelper.SendError("Axis.DeleteKeyFrame index={0}", index);
            }

            UndoManager.PushKeyFrameState(KCUndoType.DeleteKeyFrame, this);

            ClearAllHandles();

            // Pass through key frames need some additional treatment when deleted
            if (index != 0 && index != KeyFrames.Count - 1)
            {
                var prevKeyFrame = KeyFrames[index - 1];
                var keyFrame = KeyFrames[index];

                prevKeyFrame.P2Point = keyFrame.P2Point;
            }

            KeyFrames.RemoveAt(index);

            UpdateControlPoints(-1);
            CurveChanged = true;
        }

        /// <summary>
        /// Also empties CurvePoints, so later time and position lookups find no samples from the
        /// old curve.
        /// </summary>
        public void DeleteAllKeyFrames()
        {
            UndoManager.PushKeyFrameState(KCUndoType.DeleteAllKeyFrames, this);

            KeyFrames.Clear();
            CurvePoints.Clear();
            CurveChanged = true;
        }

        /// <summary>
        /// Same touch test as for key marks, using KeyFrameTouchWidth; the first hit wins.
        /// </summary>
        public int CheckTouchOnKeyFrame(PointF pt)
        {
            var keyFrameTouchSize = graphGlobal.KeyFrameTouchWidth;
            var keyFrameTouchOffset = graphGlobal.KeyFrameTouchWidth / 2;

            for (var i = 0; i < KeyFrames.Count; i++)
            {
                var keyFrame = KeyFrames[i];
                var rect = new RectangleF(keyFrame.Point.X - keyFrameTouchOffset, keyFrame.Point.Y - keyFrameTouchOffset, keyFrameTouchSize, keyFrameTouchSize);
                if (rect.Contains(pt))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Only frames showing a handle (CurveStatus 1 or 2) are tested, and only the handle that
        /// is shown. Returns the frame index with handleIndex 1 or 2, or -1 with handleIndex 0.
        /// </summary>
        public int CheckTouchOnControlHandle(PointF pt, out int handleIndex)
        {
            var controlHandleTouchSize = graphGlobal.ControlHandleTouchWidth;
            var controlHandleTouchOffset = graphGlobal.ControlHandleTouchWidth / 2;

            handleIndex = 0;

            for (var i = 0; i < KeyFrames.Count; i++)
            {
                var keyFrame = KeyFrames[i];

                if (keyFrame.CurveStatus == 1)
                {
                    var rect = new RectangleF(keyFrame.P1Handle.X - controlHandleTouchOffset, keyFrame.P1Handle.Y - controlHandleTouchOffset, controlHandleTouchSize, controlHandleTouchSize);
                    if (rect.Contains(pt))
                    {
                        handleIndex = 1;
                        return i;
                    }
                }

                if (keyFrame.CurveStatus == 2)
                {
                    var rect = new RectangleF(keyFrame.P2Handle.X - controlHandleTouchOffset, keyFrame.P2Handle.Y - controlHandleTouchOffset, controlHandleTouchSize, controlHandleTouchSize);
                    if (rect.Contains(pt))
                    {
                        handleIndex = 2;
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Dragging a frame: X stays at least twice the minimum separation from both neighbours,
        /// and locks may pin X or Y. The frame's P1 handle and the previous frame's P2 handle move
        /// by the same offset, so the curve keeps its shape. Example: a frame at (100, 50) dragged
        /// to (130, 40) moves its P1 handle from (110, 50) to (140, 40).
        /// </summary>
        public void MoveKeyFrame(int index, PointF pt, RectangleF rect)
        {
            if (index < 0 || index > KeyFrames.Count - 1)
            {
                LogHelper.SendError("Axis.MoveKeyFrame index={0}", index);
            }

            var keyFrame = KeyFrames[index];
            var x = keyFrame.Point.X;
            var y = keyFrame.Point.Y;

            if (index > 0)
            {
                var prevKeyFrame = KeyFrames[index - 1];
                if (pt.X < prevKeyFrame.Point.X + graphGlobal.MinimumKeyFrameSeparation * 2)
                {
                    pt.X = prevKeyFrame.Point.X + graphGlobal.MinimumKeyFrameSeparation * 2;
                }
            }

            if (index < KeyFrames.Count - 1)
            {
                var nextKeyFrame = KeyFrames[index + 1];
                if (pt.X > nextKeyFrame.Point.X - graphGlobal.MinimumKeyFrameSeparation * 2)
                {
                    pt.X = nextKeyFrame.Point.X - graphGlobal.MinimumKeyFrameSeparation * 2;
                }
            }

            if (moveGraphOptions.KeyFramesHorizLocked)
            {
                pt.X = x;
            }
            if (moveGraphOptions.KeyFramesVertLocked)
            {
                pt.Y = y;
            }

            keyFrame.Point = graphGlobal.CopyPointF(pt);
            // Offsets are taken after clamping and locks, so a pinned axis gives a zero offset.
            var offsetX = pt.X - x;
            var offsetY = pt.Y - y;

            keyFrame.P1Handle = new PointF(keyFrame.P1Handle.X + offsetX, keyFrame.P1Handle.Y + offsetY);
            keyFrame.P1Handle = graphGlobal.ConstrainPoint(keyFrame.P1Handle, rect);
            keyFrame.P1Point = graphGlobal.CopyPointF(keyFrame.P1Handle);

            // The moved P1 is then kept left of the next frame, and P2 right of this frame, by the
            // minimum separation.
            if (index < KeyFrames.Count - 1)
            {
                // Ensure P1 point of current key frame does not exceed next key frame
                var nextKeyFrame = KeyFrames[index + 1];
                if (keyFrame.P1Point.X >= nextKeyFrame.Point.X - graphGlobal.MinimumKeyFrameSeparation)
                {
                    keyFrame.P1Point = new PointF(nextKeyFrame.Point.X - graphGlobal.MinimumKeyFrameSeparation, keyFrame.P1Point.Y);
                    keyFrame.P1Handle = graphGlobal.CopyPointF(keyFrame.P1Point);
                }

                if (keyFrame.Point.X > keyFrame.P2Point.X - graphGlobal.MinimumKeyFrameSeparation)
                {
                    keyFrame.P2Point = new PointF(keyFrame.Point.X + graphGlobal.MinimumKeyFrameSeparation, keyFrame.P2Point.Y);
                    keyFrame.P2Handle = graphGlobal.CopyPointF(keyFrame.P2Point);
                }
            }

            // The previous frame's P2 follows with the same offset and is kept right of that
            // frame. The previous frame's P1 is pulled left if the moved frame came too close to
            // it.
            if (index > 0)
            {
                var prevKeyFrame = KeyFrames[index - 1];
                prevKeyFrame.P2Handle = new PointF(prevKeyFrame.P2Handle.X + offsetX, prevKeyFrame.P2Handle.Y + offsetY);
                prevKeyFrame.P2Handle = graphGlobal.ConstrainPoint(prevKeyFrame.P2Handle, rect);
                prevKeyFrame.P2Point = graphGlobal.CopyPointF(prevKeyFrame.P2Handle);

                // Ensure P2 point of previous key frame is never less than min separation distance
                if (prevKeyFrame.P2Point.X <= prevKeyFrame.Point.X + graphGlobal.MinimumKeyFrameSeparation)
                {
                    prevKeyFrame.P2Point = new PointF(prevKeyFrame.Point.X + graphGlobal.MinimumKeyFrameSeparation, prevKeyFrame.P2Point.Y);
                    prevKeyFrame.P2Handle = graphGlobal.CopyPointF(prevKeyFrame.P2Point);
                }

                // Ensure P1 point of current key frame does not violate min separation distance
                if (keyFrame.Point.X < prevKeyFrame.P1Point.X + graphGlobal.MinimumKeyFrameSeparation)
                {
                    prevKeyFrame.P1Point = new PointF(keyFrame.Point.X - graphGlobal.MinimumKeyFrameSeparation, prevKeyFrame.P1Point.Y);
                    prevKeyFrame.P1Handle = graphGlobal.CopyPointF(prevKeyFrame.P1Point);
                }
            }

            CurveChanged = true;
        }

        /// <summary>
        /// Drags a frame's outgoing handle (P1); a following frame is required, and the handle
        /// stays at least the minimum separation right of the frame. Unless handles are cusped, a
        /// pass-through frame keeps its incoming handle (the previous frame's P2) on the same line:
        /// linked handles mirror the drag exactly, unlinked ones keep their own length. Any other
        /// frame has P1 flattened to the frame's Y.
        /// </summary>
        private void MoveP1Handle(int index, PointF pt)
        {
            var keyFrame = KeyFrames[index];
            var prevKeyFrame = index == 0 ? null : KeyFrames[index - 1];
            var nextKeyFrame = index == KeyFrames.Count - 1 ? null : KeyFrames[index + 1];

            if (nextKeyFrame == null)
            {
                LogHelper.SendError("MoveP2Handle nextKF is null");
                return;
            }

            if (pt.X < keyFrame.Point.X + graphGlobal.MinimumKeyFrameSeparation)
            {
                pt.X = keyFrame.Point.X + graphGlobal.MinimumKeyFrameSeparation;
            }

            if (!graphOptions.HandlesCusped)
            {
                // Insures pass through key frames will not create velocity spikes
                if (IsPassThroughKeyFrame(index) && prevKeyFrame != null)
                {
                    var y1 = keyFrame.Point.Y;
                    var y2 = pt.Y;
                    var x1 = keyFrame.Point.X;
                    var x2 = pt.X;

                    // The line through the frame and the dragged point, y = m2 * x + b2, is used
                    // to slide the mirrored handle back inside the graph without leaving that
                    // line.
                    var angle = Math.Atan((y2 - y1) / (x2 - x1));
                    var m2 = (y2 - y1) / (x2 - x1);
                    var b2 = y2 - m2 * x2;

                    y1 = prevKeyFrame.P2Handle.Y;
                    y2 = keyFrame.Point.Y;
                    x1 = prevKeyFrame.P2Handle.X;
                    x2 = keyFrame.Point.X;
                    // Current length of the incoming handle, kept when the handles are not linked.
                    var hypo = Math.Sqrt((y2 - y1) * (y2 - y1) + (x2 - x1) * (x2 - x1));

                    // Linked handles reflect through the frame. Example: frame (100, 50) and drag
                    // to (130, 40) put the incoming handle at (70, 60).
                    if (graphOptions.HandlesLinked)
                    {
                        x1 = x2 - (pt.X - x2);
                        y1 = y2 - (pt.Y - y2);
                    }
                    else
                    {
                        x1 = x2 - (float)(hypo * Math.Cos(angle));
                        y1 = y2 - (float)(hypo * Math.Sin(angle));
                    }

                    prevKeyFrame.P2Point = new PointF(x1, y1);
                    if (prevKeyFrame.P2Point.X < prevKeyFrame.Point.X + graphGlobal.MinimumKeyFrameSeparation)
                    {
                        prevKeyFrame.P2Point = new PointF(prevKeyFrame.Point.X + graphGlobal.MinimumKeyFrameSeparation, prevKeyFrame.P2Point.Y);
                    }

                    // Clipping X or Y to the graph recomputes the other coordinate on the same
                    // line, so the tangent direction is kept.
                    var x = Global.ConstrainValue(prevKeyFrame.P2Point.X, 0, graphGlobal.GraphWidth);
                    if (!Global.FEqual(x, prevKeyFrame.P2Point.X))
                    {
                        var y = x * m2 + b2;
                        prevKeyFrame.P2Point = new PointF(x, y);
                    }

                    var y2b = Global.ConstrainValue(prevKeyFrame.P2Point.Y, 0, graphGlobal.GraphHeight);
                    if (!Global.FEqual(y2b, prevKeyFrame.P2Point.Y))
                    {
                        x = (y2b - b2) / m2;
                        prevKeyFrame.P2Point = new PointF(x, y2b);
                    }

                    prevKeyFrame.P2Handle = graphGlobal.CopyPointF(prevKeyFrame.P2Point);
                }
                else
                {
                    // Not pass-through: the handle is held at the frame's Y so the segment leaves
                    // the frame horizontally, and linked handles mirror only in X.
                    pt = new PointF(pt.X, keyFrame.Point.Y);
                    keyFrame.P1Point = new PointF(keyFrame.P1Point.X, keyFrame.Point.Y);

                    if (graphOptions.HandlesLinked && prevKeyFrame != null)
                    {
                        var x = keyFrame.Point.X - (pt.X - keyFrame.Point.X);

                        prevKeyFrame.P2Point = new PointF(x, keyFrame.Point.Y);
                        if (prevKeyFrame.P2Point.X < prevKeyFrame.Point.X + graphGlobal.MinimumKeyFrameSeparation)
                        {
                            prevKeyFrame.P2Point = new PointF(prevKeyFrame.Point.X + graphGlobal.MinimumKeyFrameSeparation, keyFrame.Point.Y);
                        }

                        var x2 = Global.ConstrainValue(prevKeyFrame.P2Point.X, 0, graphGlobal.GraphWidth);
                        if (!Global.FEqual(x2, prevKeyFrame.P2Point.X))
                        {
                            prevKeyFrame.P2Point = new PointF(x2, prevKeyFrame.P2Handle.Y);
                        }
                        prevKeyFrame.P2Handle = graphGlobal.CopyPointF(prevKeyFrame.P2Point);
                    }
                }
            }
            else
            {
                // Cusped: handles move independently unless linked; a linked incoming handle
                // mirrors X and copies the dragged Y.
                if (graphOptions.HandlesLinked && prevKeyFrame != null)
                {
                    var x = keyFrame.Point.X - (pt.X - keyFrame.Point.X);

                    prevKeyFrame.P2Point = new PointF(x, pt.Y);
                    if (prevKeyFrame.P2Point.X < prevKeyFrame.Point.X + graphGlobal.MinimumKeyFrameSeparation)
                    {
                        prevKeyFrame.P2Point = new PointF(prevKeyFrame.Point.X + graphGlobal.MinimumKeyFrameSeparation, prevKeyFrame.P2Point.Y);
                    }

                    var x2 = Global.ConstrainValue(prevKeyFrame.P2Point.X, 0, graphGlobal.GraphWidth);
                    if (!Global.FEqual(x2, prevKeyFrame.P2Point.X))
                    {
                        prevKeyFrame.P2Point = new PointF(x2, prevKeyFrame.P2Point.Y);
                    }
                    prevKeyFrame.P2Handle = graphGlobal.CopyPointF(prevKeyFrame.P2Point);
                }
            }

            // P1Point, the control point used for the curve, takes the dragged X only when it lies
            // strictly inside the separation limits; otherwise only its Y changes. P1Handle always
            // follows the drag.
            keyFrame.P1Point = new PointF(keyFrame.P1Point.X, pt.Y);

            if (pt.X > keyFrame.Point.X + graphGlobal.MinimumKeyFrameSeparation)
            {
                if (pt.X < nextKeyFrame.Point.X - graphGlobal.MinimumKeyFrameSeparation)
                {
                    keyFrame.P1Point = new PointF(pt.X, pt.Y);
                }
            }
            keyFrame.P1Handle = graphGlobal.CopyPointF(pt);
        }

        /// <summary>
        /// Mirror of MoveP1Handle on the incoming side of the next frame. P2 of this frame is the
        /// control point into frame index + 1, so the pass-through and flattening tests apply to
        /// that frame. The linked partner is the next frame's P1, bounded by the frame after it.
        /// </summary>
        private void MoveP2Handle(int index, PointF pt)
        {
            var keyFrame = KeyFrames[index];
            var nextKeyFrame = index == KeyFrames.Count - 1 ? null : KeyFrames[index + 1];
            var nextNextKeyFrame = index >= KeyFrames.Count - 2 ? null : KeyFrames[index + 2];

            if (nextKeyFrame == null)
            {
                LogHelper.SendError("MoveP2Handle nextKF is null");
                return;
            }

            if (pt.X > nextKeyFrame.Point.X - graphGlobal.MinimumKeyFrameSeparation)
            {
                pt.X = nextKeyFrame.Point.X - graphGlobal.MinimumKeyFrameSeparation;
            }

            if (!graphOptions.HandlesCusped)
            {
                // Insures pass through key frames will not create velocity spikes
                if (IsPassThroughKeyFrame(index + 1))
                {
                    var y1 = pt.Y;
                    var y2 = nextKeyFrame.Point.Y;
                    var x1 = pt.X;
                    var x2 = nextKeyFrame.Point.X;

                    var angle = Math.Atan((y2 - y1) / (x2 - x1));
                    var m2 = (y2 - y1) / (x2 - x1);
                    var b2 = y2 - m2 * x2;

                    y1 = nextKeyFrame.Point.Y;
                    y2 = nextKeyFrame.P1Handle.Y;
                    x1 = nextKeyFrame.Point.X;
                    x2 = nextKeyFrame.P1Handle.X;
                    var hypo = Math.Sqrt((y2 - y1) * (y2 - y1) + (x2 - x1) * (x2 - x1));

                    if (graphOptions.HandlesLinked)
                    {
                        x2 = x1 + (x1 - pt.X);
                        y2 = y1 + (y1 - pt.Y);
                    }
                    else
                    {
                        x2 = x1 + (float)(hypo * Math.Cos(angle));
                        y2 = y1 + (float)(hypo * Math.Sin(angle));
                    }

                    nextKeyFrame.P1Point = new PointF(x2, y2);

                    if (nextNextKeyFrame != null)
                    {
                        if (nextKeyFrame.P1Point.X > nextNextKeyFrame.Point.X - graphGlobal.MinimumKeyFrameSeparation)
                        {
                            nextKeyFrame.P1Point = new PointF(nextNextKeyFrame.Point.X - graphGlobal.MinimumKeyFrameSeparation, nextKeyFrame.P1Point.Y);
                        }
                    }

                    var x = Global.ConstrainValue(nextKeyFrame.P1Point.X, 0, graphGlobal.GraphWidth);
                    if (!Global.FEqual(x, nextKeyFrame.P1Point.X))
                    {
                        var y = x * m2 + b2;
                        nextKeyFrame.P1Point = new PointF(x, y);
                    }

                    var y2b = Global.ConstrainValue(nextKeyFrame.P1Point.Y, 0, graphGlobal.GraphHeight);
                    if (!Global.FEqual(y2b, nextKeyFrame.P1Point.Y))
                    {
                        x = (y2b - b2) / m2;
                        nextKeyFrame.P1Point = new PointF(x, y2b);
                    }

                    nextKeyFrame.P1Handle = graphGlobal.CopyPointF(nextKeyFrame.P1Point);
                }
                else
                {
                    // Not pass-through: P2 is held at the next frame's Y so the segment arrives
                    // there horizontally.
                    pt = new PointF(pt.X, nextKeyFrame.Point.Y);
                    keyFrame.P2Point = new PointF(keyFrame.P2Point.X, nextKeyFrame.Point.Y);

                    // Linked mirroring here needs a frame after the next one to bound the mirrored
                    // P1; without one, nothing is mirrored.
                    if (graphOptions.HandlesLinked && nextNextKeyFrame != null)
                    {
                        var x = nextKeyFrame.Point.X + nextKeyFrame.Point.X - pt.X;

                        nextKeyFrame.P1Point = new PointF(x, nextKeyFrame.Point.Y);
                        if (nextKeyFrame.P1Point.X > nextNextKeyFrame.Point.X - graphGlobal.MinimumKeyFrameSeparation)
                        {
                            nextKeyFrame.P1Point = new PointF(nextNextKeyFrame.Point.X - graphGlobal.MinimumKeyFrameSeparation, nextKeyFrame.P1Point.Y);
                        }

                        var x2 = Global.ConstrainValue(nextKeyFrame.P1Point.X, 0, graphGlobal.GraphWidth);
                        if (!Global.FEqual(x2, nextKeyFrame.P1Point.X))
                        {
                            nextKeyFrame.P1Point = new PointF(x2, nextKeyFrame.P1Point.Y);
                        }
                        nextKeyFrame.P1Handle = graphGlobal.CopyPointF(nextKeyFrame.P1Point);
                    }
                }
            }
            else
            {
                if (graphOptions.HandlesLinked && nextNextKeyFrame != null)
                {
                    var x = nextKeyFrame.Point.X + (nextKeyFrame.Point.X - pt.X);

                    nextKeyFrame.P1Point = new PointF(x, pt.Y);
                    if (nextKeyFrame.P1Point.X > nextNextKeyFrame.Point.X - graphGlobal.MinimumKeyFrameSeparation)
                    {
                        nextKeyFrame.P1Point = new PointF(nextNextKeyFrame.Point.X - graphGlobal.MinimumKeyFrameSeparation, nextKeyFrame.P1Point.Y);
                    }

                    var x2 = Global.ConstrainValue(nextKeyFrame.P1Point.X, 0, graphGlobal.GraphWidth);
                    if (!Global.FEqual(x2, nextKeyFrame.P1Point.X))
                    {
                        nextKeyFrame.P1Point = new PointF(x2, nextKeyFrame.P1Point.Y);
                    }
                    nextKeyFrame.P1Handle = graphGlobal.CopyPointF(nextKeyFrame.P1Point);
                }
            }

            // Same rule as MoveP1Handle: P2Point takes the drag only inside the limits, while
            // P2Handle always does.
            keyFrame.P2Point = new PointF(keyFrame.P2Point.X, pt.Y);
            if (pt.X <= nextKeyFrame.Point.X - graphGlobal.MinimumKeyFrameSeparation)
            {
                if (pt.X >= keyFrame.Point.X + graphGlobal.MinimumKeyFrameSeparation)
                {
                    keyFrame.P2Point = graphGlobal.CopyPointF(pt);
                }
            }
            keyFrame.P2Handle = graphGlobal.CopyPointF(pt);
        }

        /// <summary>
        /// Entry point for handle drags: 1 moves P1 and 2 moves P2. Any other number matches
        /// neither branch, and CurveChanged is set either way.
        /// </summary>
        public void MoveHandle(int handle, int index, PointF pt)
        {
            LogHelper.Assert(handle == 1 || handle == 2, $"MoveHandle invalid handle = {handle}");
            LogHelper.Assert(index >= 0 && index < KeyFrames.Count, $"MoveHandle invalid index = {index}");

            if (handle == 1)
            {
                MoveP1Handle(index, pt);
            }
            else if (handle == 2)
            {
                MoveP2Handle(index, pt);
            }

            CurveChanged = true;
        }
        #endregion

        #region Curve Points

        /// <summary>
        /// One curve sample. Time and Position are normalized 0..1. After
        /// CalculateVelocityAndAccel, Velocity is in revolutions per second and Acceleration in
        /// revolutions per second squared. GraphX and GraphY are pixels from CalculateGraphPoints.
        /// </summary>
        public struct CurvePoint
        {
            public float Time;
            public float Position;
            public float Velocity;
            public float VelocityRPM;
            public float Acceleration;

            public float GraphX;
            public float GraphY;
        }

        /// <summary>
        /// Get-only but mutable: the builders clear and refill it. Because CurvePoint is a struct,
        /// updates replace elements by index.
        /// </summary>
        public List<CurvePoint> CurvePoints { get; }
        /// <summary>
        /// Set only when CalculateMinimumRunTime finds a run time within the motor limits.
        /// </summary>
        public TimeSpan MinimumRunTime { get; private set; }

        /// <summary>
        /// Rounds to ten decimal places in double arithmetic, then narrows back to float.
        /// </summary>
        private static float Round(float f)
        {
            return (float)(Math.Round(f * Math.Pow(10, 10)) / Math.Pow(10, 10));
        }

        // Takes two passes since acceleration must be comuputed from velocity
        private void CalculateVelocityAndAccel(TimeSpan moveTime)
        {
            // Converts normalized times to seconds using moveTime and normalized positions to
            // revolutions using CalibratedLength / CountPerRevolution, then differentiates
            // neighbouring pairs. The first sample keeps its existing values, and equal times give
            // zeros instead of a division by zero.
            if (CurvePoints.Count == 0)
            {
                return;
            }

            // Example: moveTime 10 s and a length of two revolutions. Samples (0.1, 0.2) and (0.2,
            // 0.3) are at 1 s and 2 s and 0.4 and 0.6 revolutions, so the velocity is 0.2
            // revolutions per second.
            var moveSeconds = (float)moveTime.TotalSeconds;
            var conversion = CalibratedLength / Motor.CountPerRevolution;

            for (var i = 1; i < CurvePoints.Count; ++i)
            {
                var p1 = CurvePoints[i - 1];
                var p2 = CurvePoints[i];
                if (Global.FEqual(p1.Time, p2.Time))
                {
                    p2.Velocity = 0;
                    p2.VelocityRPM = 0;
                    p2.Acceleration = 0;
                }
                else
                {
                    var seconds1 = p1.Time * moveSeconds;
                    var seconds2 = p2.Time * moveSeconds;
                    var pos1 = p1.Position * conversion;
                    var pos2 = p2.Position * conversion;
                    // Velocity is an absolute value, so direction is dropped and acceleration
                    // compares magnitudes.
                    p2.Velocity = Math.Abs((pos2 - pos1) / (seconds2 - seconds1));
                    p2.VelocityRPM = p1.Velocity * 60;
                    p2.Acceleration = (p2.Velocity - p1.Velocity) / (seconds2 - seconds1);
                }
                // Written back by index because p2 is a struct copy; the next pass reads this
                // updated value as p1.
                CurvePoints[i] = p2;
            }
        }

        /// <summary>
        /// Pixel coordinates, rounded to whole pixels.
        /// </summary>
        private void CalculateGraphPoints()
        {
            for (var i = 0; i < CurvePoints.Count; ++i)
            {
                var p = CurvePoints[i];
                p.GraphX = (float)Math.Round(p.Time * graphGlobal.GraphWidth);
                p.GraphY = (float)Math.Round(p.Position * graphGlobal.GraphHeight);
                CurvePoints[i] = p;
            }
        }


        /// <summary>
        /// Alternative builder: each pair of frames gets a trapezoid velocity profile, ramping over
        /// the first and last 0.1 of normalized time with a constant middle speed. The exit speed
        /// v4 is the pair's average slope when the next frame continues in the same direction, else
        /// 0. It becomes the next pair's entry speed, so pass-through frames are crossed without
        /// stopping.
        /// </summary>
        private void CreateEaseInEaseOutPoints()
        {
            var velocity = 0.0f;

            for (var i = 0; i < KeyFrames.Count - 1; ++i)
            {
                var keyFrame = KeyFrames[i];
                var nextKeyFrame = KeyFrames[i + 1];

                var t1 = keyFrame.Time;
                var t3 = nextKeyFrame.Time;
                var t2 = t1 + 0.1f;
                var t4 = t3 - 0.1f;

                var pos1 = keyFrame.Position;
                var pos3 = nextKeyFrame.Position;
                var v0 = velocity;
                float v4 = 0;

                if (i <= KeyFrames.Count - 2)
                {
                    if (i == KeyFrames.Count - 2)
                    {
                        v4 = 0;
                    }
                    else
                    {
                        var forward = KeyFrames[i + 2].Position;
                        if (pos1 < pos3 && pos3 < forward || pos1 > pos3 && pos3 > forward)
                        {
                            v4 = (pos3 - pos1) / (t3 - t1);
                        }
                        else
                        {
                            v4 = 0;
                        }
                    }
                }

                // v2 makes the area under the velocity profile equal the distance: (v0 + v2) / 2
                // over the ramp up, v2 over the middle and (v2 + v4) / 2 over the ramp down.
                // Example: times 0 to 1, positions 0 to 1 and v0 = v4 = 0 give v2 = 2 / 1.8 ≈
                // 1.111, and 0.0556 + 0.8889 + 0.0556 = 1.
                var v2 = (2 * (pos3 - pos1) - v0 * (t2 - t1) - v4 * (t3 - t4)) / (-t1 - t2 + t4 + t3);
                // a1, b1 and a2, b2 describe the linear velocity of the two ramps, v = a * t + b;
                // their integrals give pos in the loop below.
                var a1 = (v2 - v0) / (t2 - t1);
                var b1 = v0 - a1 * t1;

                var a2 = (v4 - v2) / (t3 - t4);
                var b2 = v4 - a2 * t3;

                var t = 0.0f;
                var pos = 0.0f;
                // A pair 0.25 apart gives 500 samples. The pair's end time is not sampled here;
                // the next pair starts there.
                var count = (int)((nextKeyFrame.Time - keyFrame.Time) * 2000f); // 0.5mS

                for (var j = 0; j < count; ++j)
                {
                    t = t1 + j / 2000f;
                    // pos is the integral of velocity from t1, taken piecewise over the ramp,
                    // cruise and ramp, and added to the pair's start position.
                    if (t <= t2)
                    {
                        pos = (float)(a1 * (t * t - t1 * t1) / 2 + b1 * (t - t1));
                    }
                    else if (t <= t4)
                    {
                        pos = (float)(a1 * (t2 * t2 - t1 * t1) / 2 + b1 * (t2 - t1) + v2 * (t - t2));
                    }
                    else
                    {
                        pos = (float)(a1 * (t2 * t2 - t1 * t1) / 2 + b1 * (t2 - t1) + v2 * (t4 - t2) + a2 * (t * t - t4 * t4) / 2 + b2 * (t - t4));
                    }

                    CurvePoints.Add(new CurvePoint { Time = t, Position = keyFrame.Position + pos });
                }

                // The exit speed becomes the next pair's entry speed.
                velocity = v4;
            }

            CalculateGraphPoints();
        }

        /// <summary>
        /// Samples the Bezier segments at totalPoints evenly spaced normalized times. Before the
        /// first frame and after the last, the position is held. Inside a segment the cubic is
        /// sampled from the normalized control points, and the first sample whose X reaches t is
        /// found, interpolating linearly from the sample before it.
        /// </summary>
        private void CreateBezierPoints(int totalPoints = 2000)
        {
            // Index of the segment currently cached in bezierPoints; int.MaxValue means none yet.
            // Because t only rises, each segment's cubic is sampled once.
            var lastSegment = int.MaxValue;

            var bezierPoints = new PointF[totalPoints];

            var firstKeyFrame = KeyFrames[0];
            var lastKeyFrame = KeyFrames[KeyFrames.Count - 1];

            PointF p0 = default(PointF), p1 = default(PointF), p2 = default(PointF), p3 = default(PointF), p = default(PointF);

            for (var j = 0; j < totalPoints; j++)
            {
                var t = (float)j / (totalPoints - 1);    // time

                // Time is before first key frame or after last key frame
                if (t < firstKeyFrame.Time)
                {
                    CurvePoints.Add(new CurvePoint { Time = t, Position = firstKeyFrame.Position });
                    continue;
                }

                if (t > lastKeyFrame.Time)
                {
                    CurvePoints.Add(new CurvePoint { Time = t, Position = lastKeyFrame.Position });
                    continue;
                }

                // Only perform computations if the time is within the bounds of the key frame pair
                for (var i = 0; i < KeyFrames.Count - 1; i++)
                {
                    var keyFrame1 = KeyFrames[i];
                    var keyFrame2 = KeyFrames[i + 1];

                    if (t >= keyFrame1.Time && t <= keyFrame2.Time)
                    {
                        var tx = 0.0f;
                        var ty = 0.0f;
                        p.X = 0;
                        p.Y = 0;

                        // The number of cached samples follows the segment's share of time.
                        // Example: frames at 0.25 and 0.75 with 2000 points give 1000 samples. The
                        // array has totalPoints slots, which is enough because time spans at most
                        // 0..1.
                        var segmentCount = (int)((keyFrame2.Time - keyFrame1.Time) * totalPoints);

                        // Only compute points for actual movements
                        if (i != lastSegment)
                        {
                            p0.X = keyFrame1.PointN.X;
                            p0.Y = keyFrame1.PointN.Y;
                            p1.X = keyFrame1.P1PointN.X;
                            p1.Y = keyFrame1.P1PointN.Y;
                            p2.X = keyFrame1.P2PointN.X;
                            p2.Y = keyFrame1.P2PointN.Y;
                            p3.X = keyFrame2.PointN.X;
                            p3.Y = keyFrame2.PointN.Y;

                            for (var k = 0; k < segmentCount; k++)
                            {
                                var v = k / (float)(segmentCount - 1); // v is percent of 0-1 along the segment

                                // The end samples are set to the exact end points, so the cubic
                                // formula is not used at v 0 and 1.
                                if (k == 0)
                                {
                                    tx = p0.X;
                                    ty = p0.Y;
                                }
                                else if (k < segmentCount - 1)
                                {
                                    // Cubic Bezier in Bernstein form, evaluated for X (time) and Y
                                    // (position) with the same v.
                                    tx = (float)((1.0 - v) * (1.0 - v) * (1.0 - v) * p0.X + 3 * (1.0 - v) * (1.0 - v) * v * p1.X + 3 * (1.0 - v) * v * v * p2.X + v * v * v * p3.X);
                                    ty = (float)((1.0 - v) * (1.0 - v) * (1.0 - v) * p0.Y + 3 * (1.0 - v) * (1.0 - v) * v * p1.Y + 3 * (1.0 - v) * v * v * p2.Y + v * v * v * p3.Y);
                                }
                                else
                                {
                                    tx = p3.X;
                                    ty = p3.Y;
                                }

                                bezierPoints[k] = new PointF(tx, ty);
                            }

                            lastSegment = i;
                        }

                        // Bezier X is time, so the search finds the first sample at or past t. An
                        // exact match is used as is; otherwise Y is interpolated on the chord from
                        // the previous sample and X is set to t.
                        for (var k = 0; k < segmentCount; k++)
                        {
                            tx = bezierPoints[k].X;
                            ty = bezierPoints[k].Y;
                            if (tx < t)
                            {
                                p.X = tx;
                                p.Y = ty;
                            }
                            else
                            {
                                if (Global.FEqual(tx, t))
                                {
                                    break;
                                }
                                // Interpolate; however this inaccuracy is not noticeable
                                ty = p.Y + (ty - p.Y) / (tx - p.X) * (t - p.X);
                                tx = t;
                                break;
                            }
                        }

                        // One point is added per t. At a shared boundary time the earlier segment
                        // wins because of the break.
                        CurvePoints.Add(new CurvePoint { Time = Round(tx), Position = Round(ty) });
                        break;

                    }
                }
            }
        }

        /// <summary>
        /// Calculate move time for given distance using maxSpeed and maxAccel.
        /// If maxAccel == 0, calculate time at max velocity.
        /// </summary>
        private static float TimeToMove(float rotations, float maxSpeed, float maxAccel)
        {
            // Zero distance takes no time.
            if (Global.FEqualZero(rotations))
            {
                return 0;
            }

            // Without acceleration the time is distance over speed; for example 6 revolutions at 2
            // per second take 3 s.
            if (Global.FEqualZero(maxAccel))
            {
                return rotations / maxSpeed;
            }

            double r = rotations;
            double a = maxAccel;
            // The peak speed is the smaller of the limit and sqrt(r * a), the speed reached by
            // accelerating over half the distance. Below the limit the profile is a triangle.
            var maxSpeedReal = Math.Min(Math.Sqrt(r * a), maxSpeed);
            var t1 = maxSpeedReal / a;
            // S1 is the distance covered while accelerating to the peak, and t2 the cruise time
            // over the rest of half the distance. Example: 10 revolutions, speed 2, acceleration 1
            // give peak 2, t1 2, S1 2, t2 (5 - 2) / 2 = 1.5, total 2 * 3.5 = 7 s. With 4
            // revolutions and speed 10 the peak is 2, t2 is 0 and the total is 4 s.
            var S1 = maxSpeedReal * maxSpeedReal / (2 * a);
            var t2 = (r / 2 - S1) / maxSpeedReal;
            return (float)(2 * (t1 + t2));
        }
        /// <summary>
        /// Converts counts to revolutions and RPM to revolutions per second; useAccel false ignores
        /// MaxAccel.
        /// </summary>
        public float TimeToMove(float distance, float maxSpeedRPM, bool useAccel = true)
        {
            var fractionalMoveCount = distance / Motor.CountPerRevolution;
            var maxSpeedRPS = maxSpeedRPM / 60;
            var accel = useAccel ? MaxAccel : 0;
            return TimeToMove(fractionalMoveCount, maxSpeedRPS, accel);
        }
        /// <summary>
        /// Uses MaxMoveSpeed as the speed limit.
        /// </summary>
        public float TimeToMove(float distance, bool useAccel = true)
        {
            return TimeToMove(distance, MaxMoveSpeed, useAccel);
        }

        /// <summary>
        /// Clears and rebuilds the samples: the ease-in/ease-out builder under the developer flag,
        /// otherwise 2000 Bezier samples. Velocity and acceleration are added only when asked,
        /// using Brain.RunTime.
        /// </summary>
        private void CreateCurvePoints(bool calculateVelocity)
        {
            // <summary>
            /// Convert the key frames into a list of points representing the 2D polynomial.
            /// Similar to the method used in http://www.easings.net
            /// </summary>
            CurvePoints.Clear();
            if (DeveloperHelper.Instance.EnableEaseInEaseOut)
            {
                CreateEaseInEaseOutPoints();
            }
            else
            {
                CreateBezierPoints(2000);
            }

            if (calculateVelocity)
            {
                CalculateVelocityAndAccel(Brain.RunTime);
            }
        }

        /// <summary>
        /// Rebuilds only for an online axis with at least one frame, then flags segments that
        /// exceed the motor limits, using KCMove.kMaxRunTime when no run time is set. CurveChanged
        /// is cleared even when nothing was rebuilt, in which case the old samples stay.
        /// </summary>
        public void CreateCurvePoints()
        {
            if (OnlineWithKeyFrame)
            {
                CreateCurvePoints(false);
                CheckMoveSpeedAgainstMaxMotorSpeed(Brain.RunTime == TimeSpan.Zero ? KCMove.kMaxRunTime : Brain.RunTime);
            }
            CurveChanged = false;
        }

        /// <summary>
        /// Bezier only, with the caller's sample count and no speed check.
        /// </summary>
        public void CreateMultiLapseCurvePoints(int points)
        {
            CurvePoints.Clear();
            CreateBezierPoints(points);
        }

        /// <summary>
        /// Rebuilds with velocity and adds graph points, which the Bezier builder does not compute
        /// itself. It does not apply the online check of CreateCurvePoints(). The result is one
        /// header line and one line per sample.
        /// </summary>
        public List<string> CreateTrajectoryCSV()
        {
            CreateCurvePoints(true);
            CalculateGraphPoints();

            var csvLines = new List<string>();
            csvLines.Add("Index,Time,Pos,Velocity,Velocity(RPM),Accel,GraphX,GraphY");
            for (var i = 0; i < CurvePoints.Count; ++i)
            {
                var p = CurvePoints[i];
                csvLines.Add(string.Format("{0:0},{1:0.00000},{2:0.00000},{3:0.000},{4:0.000},{5:0.000},{6:0},{7:0}",
                    i, p.Time, p.Position, p.Velocity, p.VelocityRPM, p.Acceleration, p.GraphX, p.GraphY));
            }

            return csvLines;
        }

        /// <summary>
        /// Clears every SegmentIsTooFast flag, computes velocities for runTime, and flags the frame
        /// that starts each segment containing a sample over MaxMoveSpeed (in RPM) or MaxAccel. A
        /// sample exactly at a segment's end time counts toward the next segment.
        /// </summary>
        private void CheckMoveSpeedAgainstMaxMotorSpeed(TimeSpan runTime)
        {
            foreach (var keyFrame in KeyFrames)
            {
                keyFrame.SegmentIsTooFast = false;
            }

            if (CurvePoints.Count == 0)
            {
                return;
            }

            CalculateVelocityAndAccel(runTime);

            for (var i = 0; i < CurvePoints.Count; ++i)
            {
                if (CurvePoints[i].VelocityRPM > MaxMoveSpeed || CurvePoints[i].Acceleration > MaxAccel)
                {
                    for (var j = 0; j < KeyFrames.Count - 1; ++j)
                    {
                        var keyFrame1 = KeyFrames[j];
                        var keyFrame2 = KeyFrames[j + 1];
                        if (CurvePoints[i].Time >= keyFrame1.Time && CurvePoints[i].Time < keyFrame2.Time)
                        {
                            keyFrame1.SegmentIsTooFast = true;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Recomputes velocities into CurvePoints as a side effect, so after a search the stored
        /// values belong to the last run time tried.
        /// </summary>
        private bool MoveSpeedExceedsMaxMotorSpeed(TimeSpan runTime)
        {
            CheckMoveSpeedAgainstMaxMotorSpeed(runTime);

            return KeyFrames.Any(keyFrame => keyFrame.SegmentIsTooFast);
        }

        /// <summary>
        /// Two-step search from Brain.MinimumRunTime. The first step grows in 5 s steps while the
        /// next step still exceeds the limits; the second steps by Brain.MinimumRunTime until
        /// nothing is too fast. Example with a 1 s minimum and a path needing 12.5 s: the first
        /// loop stops at 11 s because 16 s fits, and the second tries 11 and 12 s and returns 13 s.
        /// </summary>
        public TimeSpan CalculateMinimumRunTime()
        {
            var runTime = Brain.MinimumRunTime;

            // Start by adding increasing amounts of time until the motor can follow the defined path
            var increment = TimeSpan.FromSeconds(5);
            while (MoveSpeedExceedsMaxMotorSpeed(runTime.Add(increment)))
            {
                runTime = runTime.Add(increment);
            }

            // Then keep adding the minimum run time until the motor can follow the defined path

            for (; runTime > TimeSpan.Zero; runTime = runTime.Add(Brain.MinimumRunTime))
            {
                if (MoveSpeedExceedsMaxMotorSpeed(runTime))
                {
                    continue;
                }
                MinimumRunTime = runTime;
                return runTime;
            }

            // Reached only when runTime is not positive, e.g. a zero minimum and a path that fits
            // within 5 s. MinimumRunTime is then left unchanged.
            return TimeSpan.Zero;
        }

        /// <summary>
        /// Estimates the setup move from the current count to the first frame's position on the
        /// calibrated range, at MaxSetupSpeed without acceleration. Example: 2 revolutions at 600
        /// RPM (10 revolutions per second) take 0.2 s. Needs at least one frame.
        /// </summary>
        public TimeSpan CalculateTimeToFirstKeyFrame()
        {
            var targetPos = MarkBeginPos + KeyFrames[0].Position * CalibratedLength;
            var distance = Math.Abs(currentPos - targetPos) / Motor.CountPerRevolution;
            var speed = MaxSetupSpeed / 60; // RPM to RPS
            return TimeSpan.FromSeconds(distance / speed);
        }

        /// <summary>
        /// First sample, in list order, at or after the time; if there is none, FirstOrDefault
        /// gives 0.
        /// </summary>
        private float PositionForTime(float timeValue)
        {
            return CurvePoints
                .Where(p => p.Time >= timeValue)
                .Select(p => p.Position)
                .FirstOrDefault();
        }
        /// <summary>
        /// First sample, in list order, whose position reaches the value, or 0 if none. On a curve
        /// that falls and rises again this is the earliest crossing.
        /// </summary>
        public float timeForPosition(float positionValue)
        {
            return CurvePoints
                .Where(p => p.Position >= positionValue)
                .Select(p => p.Time)
                .FirstOrDefault();
        }

        private bool TimeValueIsOnCurve(float timeValue)
        {
            if (KeyFrames.Count == 0)
            {
                return false;
            }
            return timeValue >= KeyFrames[0].Time && timeValue <= KeyFrames[KeyFrames.Count - 1].Time;
        }

        /// <summary>
        /// Moves the displayed position, not the motor, along the curve. Times outside the first
        /// and last frames leave it unchanged.
        /// </summary>
        public void UpdatePositionForTime(float timeValue)
        {
            if (TimeValueIsOnCurve(timeValue))
            {
                NormalCurrentPos = PositionForTime(timeValue);
            }
        }

        /// <summary>
        /// Sends the motor to the curve position for a time, holding the end frames' positions
        /// outside them. Needs at least one frame.
        /// </summary>
        public void SendPositionForTime(float timeValue)
        {
            var normalPosition = PositionForTime(timeValue);

            // Be sure the motor is at the end points if NOT inside the min/max key frames time
            if (timeValue <= KeyFrames[0].Time)
            {
                normalPosition = KeyFrames[0].Position;
            }
            else if (timeValue >= KeyFrames.Last().Time)
            {
                normalPosition = KeyFrames.Last().Position;
            }

            LastPositionSent = float.MaxValue; // reset the tracking to ensure that the brain gets the new command
            // Setup speed with acceleration kSmoothDamping, through the normalized wrapper.
            SetNormalPosSpeedAccel(normalPosition, MaxSetupSpeed, kSmoothDamping);
        }

        // Timestamps are recorded in tenths of seconds so can get within a few than a millisecond.
        // Here we're trying to avoid zero velocity keyframes since the brain band passes them.
        public void FixKeyFramesCloseToEnd()
        {
            // Snaps a first frame within 0.002 of 0 to exactly 0 and a last frame within 0.002 of
            // 1 to exactly 1, shifting the neighbouring control point by the same offset. A
            // phantom segment needs at least 2 * kPhantomTimeStep1 = 0.002 for its inner points to
            // stay in order, and snapping removes the need for one. Example: a last frame at 0.999
            // moves to 1.0 and the previous frame's P2 X grows by 0.001.
            var firstKeyFrame = KeyFrames[0];
            if (firstKeyFrame.Time <= 0.002f)
            {
                var offset = firstKeyFrame.Time;
                firstKeyFrame.Time = 0;
                firstKeyFrame.P1PointN = new PointF(firstKeyFrame.P1PointN.X - offset, firstKeyFrame.P1PointN.Y);
            }

            var lastKeyFrame = KeyFrames[KeyFrames.Count - 1];
            if (lastKeyFrame.Time >= 0.998f)
            {
                var offset = 1.0f - lastKeyFrame.Time;
                lastKeyFrame.Time = 1.0f;

                var prevKeyFrame = KeyFrames[KeyFrames.Count - 2];
                prevKeyFrame.P2PointN = new PointF(prevKeyFrame.P2PointN.X + offset, prevKeyFrame.P2PointN.Y);
            }

            CreateCurvePoints(); // update the KeyFrame.N values after we've adjusted ends
        }

        public void CaptureAbsoluteKeyFrameTimes()
        {
            foreach (var kf in KeyFrames)
            {
                kf.CaptureAbsoluteTime();
            }
            foreach (var km in KeyMarks)
            {
                km.CaptureAbsoluteTime();
            }
        }

        /// <summary>
        /// Earliest saved time across frames and marks, starting from Brain.RunTime, so with no
        /// frames or marks the result is the run time.
        /// </summary>
        public TimeSpan FirstKeyFrameTime
        {
            get
            {
                var time = Brain.RunTime.TotalSeconds;
                foreach (var kf in KeyFrames)
                {
                    time = Math.Min(time, kf.SavedTime.TotalSeconds);
                }
                foreach (var km in KeyMarks)
                {
                    time = Math.Min(time, km.SavedTime.TotalSeconds);
                }

                return TimeSpan.FromSeconds(time);
            }
        }

        /// <summary>
        /// Latest saved time across frames and marks, or 0 when there are none.
        /// </summary>
        public TimeSpan LastKeyFrameTime
        {
            get
            {
                double time = 0;
                foreach (var kf in KeyFrames)
                {
                    time = Math.Max(time, kf.SavedTime.TotalSeconds);
                }
                foreach (var km in KeyMarks)
                {
                    time = Math.Max(time, km.SavedTime.TotalSeconds);
                }

                return TimeSpan.FromSeconds(time);
            }
        }

        public void UpdateKeyFrameTimes(TimeSpan adjustTime)
        {
            foreach (var kf in KeyFrames)
            {
                kf.UpdateTime(adjustTime);
            }
            foreach (var km in KeyMarks)
            {
                km.UpdateTime(adjustTime);
            }
        }
        #endregion

        #region Move Profile (Trajectory)

        /// <summary>
        /// Block sizes. The axis header after the block ID is 19 bytes, and each segment is 32
        /// bytes (eight Float32 values). The USB axis block carries 2 bytes and the USB segment
        /// block 34 bytes after the ID.
        /// </summary>
        private const ushort kAxisBlockSize = 19;
        private const ushort kSegmentBlockSize = 32;
        public const ushort kUSBAxisBlockSize = 2;
        public const ushort kUSBSegmentBlockSize = 34;

        /// <summary>
        /// A phantom segment is needed when the first frame starts after time 0 or the last ends
        /// before time 1, so the trajectory sent covers the whole 0..1 span.
        /// </summary>
        private bool PrePhantomSegmentNeeded { get { return !Global.FEqualZero(KeyFrames[0].Time); } }
        private bool PostPhantomSegmentNeeded { get { return !Global.FEqual(KeyFrames[KeyFrames.Count - 1].Time, 1.0f); } }

        /// <summary>
        /// Example: frames at 0.2, 0.5 and 1.0 give 2 real segments plus a pre-phantom, 3 in total.
        /// Needs at least one frame, and the byte cast wraps above 255.
        /// </summary>
        private byte SegmentCount
        {
            get
            {
                var count = (byte)(KeyFrames.Count - 1);
                if (PrePhantomSegmentNeeded)
                {
                    ++count;
                }
                if (PostPhantomSegmentNeeded)
                {
                    ++count;
                }

                return count;
            }
        }

        private ushort AddPointToBuffer(PointF p, byte[] buffer, ushort bufferIndex)
        {
            bufferIndex = Network.AddFloatToBuffer(p.X, buffer, bufferIndex);
            bufferIndex = Network.AddFloatToBuffer(p.Y, buffer, bufferIndex);
            return bufferIndex;
        }

        private const float kPhantomTimeStep1 = .001F;

        /// <summary>
        /// A flat cubic that holds pos, with its control points kPhantomTimeStep1 inside each end.
        /// Example: a first frame at time 0.3 and position 0.5 gives (0, 0.5), (0.001, 0.5),
        /// (0.299, 0.5), (0.3, 0.5).
        /// </summary>
        private ushort AddPhantomSegment(float pos, float startTime, float endTime, byte[] buffer, ushort bufferIndex)
        {
            bufferIndex = AddPointToBuffer(new PointF(startTime, pos), buffer, bufferIndex);
            bufferIndex = AddPointToBuffer(new PointF(startTime + kPhantomTimeStep1, pos), buffer, bufferIndex);
            var p2 = new PointF(endTime - kPhantomTimeStep1, pos);
            bufferIndex = AddPointToBuffer(p2, buffer, bufferIndex);
            bufferIndex = AddPointToBuffer(new PointF(endTime, pos), buffer, bufferIndex);

            return bufferIndex;
        }

        private ushort AddPrePhantomSegment(byte[] buffer, ushort bufferIndex)
        {
            var firstKeyFrame = KeyFrames[0];
            bufferIndex = AddPhantomSegment(firstKeyFrame.Position, 0.0f, firstKeyFrame.Time, buffer, bufferIndex);
            return bufferIndex;
        }

        private ushort AddPostPhantomSegment(byte[] buffer, ushort bufferIndex)
        {
            var lastKeyFrame = KeyFrames[KeyFrames.Count - 1];
            bufferIndex = AddPhantomSegment(lastKeyFrame.Position, lastKeyFrame.Time, 1.0f, buffer, bufferIndex);
            return bufferIndex;
        }

        /// <summary>
        /// P0 and P3 come from the frames' Time and Position, and P1 and P2 are the earlier frame's
        /// normalized control points: eight floats in all.
        /// </summary>
        private ushort AddSegment(int keyFrameIndex, byte[] buffer, ushort bufferIndex)
        {
            KeyFrame previousKeyFrame = KeyFrames[keyFrameIndex];
            KeyFrame nextKeyFrame = KeyFrames[keyFrameIndex + 1];
            bufferIndex = AddPointToBuffer(new PointF(previousKeyFrame.Time, previousKeyFrame.Position), buffer, bufferIndex);
            bufferIndex = AddPointToBuffer(previousKeyFrame.P1PointN, buffer, bufferIndex);
            bufferIndex = AddPointToBuffer(previousKeyFrame.P2PointN, buffer, bufferIndex);
            bufferIndex = AddPointToBuffer(new PointF(nextKeyFrame.Time, nextKeyFrame.Position), buffer, bufferIndex);
            return bufferIndex;
        }

        /// <summary>
        /// Fixed 1024-byte buffer that starts with the block ID; callers trim or resize it
        /// afterwards. The content must fit in 1024 bytes, which leaves room for 31 segments after
        /// the ID and the 19-byte header.
        /// </summary>
        private byte[] PrepareNewBlock(byte blockID, out ushort bufferIndex)
        {
            var buffer = new byte[1024];
            bufferIndex = Network.AddUInt8ToBuffer(blockID, buffer, 0);

            return buffer;
        }

        /// <summary>
        /// Whole-trajectory block 4: address, enabled flag, speed limit, acceleration, marks as
        /// whole counts and segment count. Then come the pre-phantom, the real segments and the
        /// post-phantom in time order, and the buffer is trimmed to its used length.
        /// </summary>
        public void CreateAxisBlock(List<byte[]> blockList)
        {
            ushort bufferIndex;
            var buffer = PrepareNewBlock(4, out bufferIndex);
            bufferIndex = Network.AddUInt8ToBuffer(MotorAddr, buffer, bufferIndex);
            bufferIndex = Network.AddBoolToBuffer(true, buffer, bufferIndex); // Enabled
            // Multi-lapse playback limits the block to MaxMoveSpeed; other modes use
            // MaxSetupSpeed. Only DorvaNia takes RPM; other brains take RPS.
            var maxSpeed = Brain.PlaybackIsMultiLapse ? MaxMoveSpeed : MaxSetupSpeed;
            maxSpeed = Brain.IsDorvaNia ? maxSpeed : maxSpeed / 60; // RPS
            bufferIndex = Network.AddFloatToBuffer(maxSpeed, buffer, bufferIndex);
            bufferIndex = Network.AddFloatToBuffer(MaxAccel, buffer, bufferIndex);
            // Marks are truncated to Int32 here.
            bufferIndex = Network.AddInt32ToBuffer((int)MarkBeginPos, buffer, bufferIndex);
            bufferIndex = Network.AddInt32ToBuffer((int)MarkEndPos, buffer, bufferIndex);
            bufferIndex = Network.AddUInt8ToBuffer(SegmentCount, buffer, bufferIndex);

            if (PrePhantomSegmentNeeded)
            {
                bufferIndex = AddPrePhantomSegment(buffer, bufferIndex);
            }

            for (int i = 0; i < KeyFrames.Count - 1; i++)
            {
                bufferIndex = AddSegment(i, buffer, bufferIndex);
            }

            if (PostPhantomSegmentNeeded)
            {
                bufferIndex = AddPostPhantomSegment(buffer, bufferIndex);
            }

            Array.Resize(ref buffer, bufferIndex);
            blockList.Add(buffer);
        }

        /// <summary>
        /// Shared counter. While USB blocks are written it numbers each segment block; while blocks
        /// are read, HandleAxisBlockHeader and HandleUSBAxisBlock store the received segment count
        /// in it.
        /// </summary>
        private byte segmentCount;
        /// <summary>
        /// USB segment block 6: ID, address, running segment number, then one segment. It is sized
        /// to kUSBSegmentBlockSize + 1 = 35 bytes (ID plus 34) before the segment is written.
        /// </summary>
        private byte[] PrepareNewUSBSegmentBlock(out ushort bufferIndex)
        {
            var buffer = PrepareNewBlock(6, out bufferIndex);
            bufferIndex = Network.AddUInt8ToBuffer(MotorAddr, buffer, bufferIndex);
            bufferIndex = Network.AddUInt8ToBuffer(segmentCount, buffer, bufferIndex);

            Array.Resize(ref buffer, kUSBSegmentBlockSize + 1);
            return buffer;
        }

        /// <summary>
        /// Checks the length without the ID byte against 34, then advances the running number so
        /// the next block gets the next number.
        /// </summary>
        private void AddUSBSegmentBlock(List<byte[]> blockList, byte[] buffer, ushort bufferIndex)
        {
            KCMove.CheckLengthOnCreatedBlock("Segment", (ushort)(bufferIndex - 1), kUSBSegmentBlockSize);
            blockList.Add(buffer);
            ++segmentCount;
        }

        /// <summary>
        /// Over USB the trajectory is a short header block 5 with address and segment count,
        /// followed by one block 6 per segment, numbered from 0, in the same order as
        /// CreateAxisBlock.
        /// </summary>
        public void CreateUSBAxisBlocks(List<byte[]> blockList)
        {
            ushort bufferIndex;
            var buffer = PrepareNewBlock(5, out bufferIndex);
            bufferIndex = Network.AddUInt8ToBuffer(MotorAddr, buffer, bufferIndex);
            bufferIndex = Network.AddUInt8ToBuffer(SegmentCount, buffer, bufferIndex);
            Array.Resize(ref buffer, bufferIndex);
            KCMove.CheckLengthOnCreatedBlock("Axis (USB)", (ushort)(bufferIndex - 1), kUSBAxisBlockSize);
            blockList.Add(buffer);

            segmentCount = 0;
            if (PrePhantomSegmentNeeded)
            {
                buffer = PrepareNewUSBSegmentBlock(out bufferIndex);
                bufferIndex = AddPrePhantomSegment(buffer, bufferIndex);
                AddUSBSegmentBlock(blockList, buffer, bufferIndex);
            }

            for (int i = 0; i < KeyFrames.Count - 1; i++)
            {
                buffer = PrepareNewUSBSegmentBlock(out bufferIndex);
                bufferIndex = AddSegment(i, buffer, bufferIndex);
                AddUSBSegmentBlock(blockList, buffer, bufferIndex);
            }

            if (PostPhantomSegmentNeeded)
            {
                buffer = PrepareNewUSBSegmentBlock(out bufferIndex);
                bufferIndex = AddPostPhantomSegment(buffer, bufferIndex);
                AddUSBSegmentBlock(blockList, buffer, bufferIndex);
            }
        }

        /// <summary>
        /// Reads a time and a position and clamps both to 0..1, so out-of-range received values are
        /// pinned to the ends.
        /// </summary>
        private PointF PointFromBuffer(byte[] block, ref ushort bufferIndex)
        {
            var t = Network.FloatFromBuffer(block, ref bufferIndex);
            var p = Network.FloatFromBuffer(block, ref bufferIndex);
            var x = Global.ConstrainValue(t, 0.0f, 1.0f); // t/time
            var y = Global.ConstrainValue(p, 0.0f, 1.0f); // position

            return new PointF(x, y);
        }

        /// <summary>
        /// Reading starts at offset 2. Speed, acceleration and marks are read and discarded, the
        /// frame list is cleared, and the segment count is stored for the loop in HandleAxisBlock.
        /// </summary>
        private void HandleAxisBlockHeader(byte[] block, out ushort bufferIndex)
        {
            bufferIndex = 2;
            Enabled = true;
            var speed = Network.FloatFromBuffer(block, ref bufferIndex);
            var accel = Network.FloatFromBuffer(block, ref bufferIndex);
            // DorvaNia sends the marks as Int32, other brains as floats truncated to int. The
            // values are read only to advance the index.
            var markBegin = Brain.IsDorvaNia ? Network.Int32FromBuffer(block, ref bufferIndex) : (int)Network.FloatFromBuffer(block, ref bufferIndex);
            var markEnd = Brain.IsDorvaNia ? Network.Int32FromBuffer(block, ref bufferIndex) : (int)Network.FloatFromBuffer(block, ref bufferIndex);
            KeyFrames.Clear(); // clear where we are going to copy into.
            segmentCount = Network.UInt8FromBuffer(block, ref bufferIndex);
        }

        /// <summary>
        /// Rebuilds frames from a whole-trajectory block. Each segment needs 32 bytes left; if
        /// fewer remain, the loop logs and returns with the frames read so far and no curve
        /// rebuild. AddKeyFrame filters phantom segments, and the last segment adds the closing
        /// frame.
        /// </summary>
        public void HandleAxisBlock(byte[] block)
        {
            ushort bufferIndex;
            HandleAxisBlockHeader(block, out bufferIndex);

            for (int i = 0; i < segmentCount; i++)
            {
                if (block.Length < bufferIndex + kSegmentBlockSize)
                {
                    LogHelper.SendError("Receive TrajectoryData: invalid block length {0} expecting at least {1}", block.Length, bufferIndex + kSegmentBlockSize);
                    return;
                }

                var kf = new KeyFrame();
                kf.PointN = PointFromBuffer(block, ref bufferIndex);
                kf.P1PointN = PointFromBuffer(block, ref bufferIndex);
                kf.P2PointN = PointFromBuffer(block, ref bufferIndex);
                var p3PointN = PointFromBuffer(block, ref bufferIndex);

                AddKeyFrame(kf, (i == 0), (i == segmentCount - 1), p3PointN);
            }

            UpdateGraphDimensions();
            CreateCurvePoints(); // this also calculates KeyFrame.N values from cooked .Time and .Position
        }

        /// <summary>
        /// USB header: clears the frames and stores the expected segment count read at offset 1.
        /// The frames themselves come in HandleUSBSegmentBlock.
        /// </summary>
        public void HandleUSBAxisBlock(byte[] block)
        {
            Enabled = true;
            KeyFrames.Clear(); // clear where we are going to copy into.
            ushort bufferIndex = 1;
            segmentCount = Network.UInt8FromBuffer(block, ref bufferIndex);
        }

        /// <summary>
        /// Frames are appended in arrival order, so segment blocks must arrive in segment-number
        /// order; the number only tells first from last. After the last one the graph and curve are
        /// rebuilt and UpdateCurrentAxis is posted.
        /// </summary>
        public void HandleUSBSegmentBlock(byte[] block)
        {
            ushort bufferIndex = 1;
            var segmentNumber = Network.UInt8FromBuffer(block, ref bufferIndex);

            var kf = new KeyFrame();
            kf.PointN = PointFromBuffer(block, ref bufferIndex);
            kf.P1PointN = PointFromBuffer(block, ref bufferIndex);
            kf.P2PointN = PointFromBuffer(block, ref bufferIndex);
            var p3PointN = PointFromBuffer(block, ref bufferIndex);

            AddKeyFrame(kf, (segmentNumber == 0), (segmentNumber == segmentCount - 1), p3PointN);

            if (segmentNumber == segmentCount - 1)
            {
                UpdateGraphDimensions();
                CreateCurvePoints(); // this also calculates KeyFrame.N values from cooked .Time and .Position
                NotificationCenterManager.Instance.PostNotification("UpdateCurrentAxis");
            }
        }

        /// <summary>
        /// Text counterparts of the buffer writers: the same fields in the same order, one line
        /// each, with each point split into time and position lines at three decimals.
        /// </summary>
        private void AddPointToBufferText(PointF p, string prefix, List<string> list)
        {
            list.Add(string.Format("{0} Time (Float32) = {1:F3}", prefix, p.X));
            list.Add(string.Format("{0} Position (Float32) = {1:F3}", prefix, p.Y));
        }

        private void AddPhantomSegmentText(float pos, float startTime, float endTime, List<string> list)
        {
            AddPointToBufferText(new PointF(startTime, pos), "P0", list);
            AddPointToBufferText(new PointF(startTime + kPhantomTimeStep1, pos), "P1", list);
            var p2 = new PointF(endTime - kPhantomTimeStep1, pos);
            AddPointToBufferText(p2, "P2", list);
            AddPointToBufferText(new PointF(endTime, pos), "P3", list);
        }

        private void AddPrePhantomSegmentText(List<string> list)
        {
            var firstKeyFrame = KeyFrames[0];
            AddPhantomSegmentText(firstKeyFrame.Position, 0.0f, firstKeyFrame.Time, list);
        }

        private void AddPostPhantomSegmentText(List<string> list)
        {
            var lastKeyFrame = KeyFrames[KeyFrames.Count - 1];
            AddPhantomSegmentText(lastKeyFrame.Position, lastKeyFrame.Time, 1.0f, list);
        }

        private void AddSegmentText(List<string> list, int keyFrameIndex)
        {
            KeyFrame previousKeyFrame = KeyFrames[keyFrameIndex];
            KeyFrame nextKeyFrame = KeyFrames[keyFrameIndex + 1];
            AddPointToBufferText(new PointF(previousKeyFrame.Time, previousKeyFrame.Position), "P0", list);
            AddPointToBufferText(previousKeyFrame.P1PointN, "P1", list);
            AddPointToBufferText(previousKeyFrame.P2PointN, "P2", list);
            AddPointToBufferText(new PointF(nextKeyFrame.Time, nextKeyFrame.Position), "P3", list);
        }

        public void CreateAxisBlockText(List<string> list)
        {
            list.Add(string.Format("BlockID (UInt8) = {0}", (byte)4));
            // Reported size is 19 plus 32 per segment; three segments give 115.
            list.Add(string.Format("BlockSize (UInt16) = {0}", kAxisBlockSize + (SegmentCount * kSegmentBlockSize)));
            list.Add(string.Format("MotorAddr (UInt8): {0}", MotorAddr));
            list.Add("Enabled (Bool) = 1");
            var maxSpeed = Brain.PlaybackIsMultiLapse ? MaxMoveSpeed : MaxSetupSpeed;
            maxSpeed = Brain.IsDorvaNia ? maxSpeed : maxSpeed / 60; // RPS
            list.Add(string.Format("MaxSpeed (Float32) = {0:F1}", maxSpeed));
            list.Add(string.Format("MaxAccel (Float32) = {0:F1}", MaxAccel));
            list.Add(string.Format("MarkBegin (Int32) = {0}", MarkBeginPos));
            list.Add(string.Format("MarkEnd (Int32) = {0}", MarkEndPos));
            list.Add(string.Format("SegmentCount (UInt8) = {0}", SegmentCount));

            if (PrePhantomSegmentNeeded)
            {
                AddPrePhantomSegmentText(list);
            }

            for (int i = 0; i < KeyFrames.Count - 1; i++)
            {
                AddSegmentText(list, i);
            }

            if (PostPhantomSegmentNeeded)
            {
                AddPostPhantomSegmentText(list);
            }
        }

        private void CreateUSBSegmentBlockText(List<string> list)
        {
            list.Add(string.Format("BlockID (UInt8) = {0}", (byte)6));
            list.Add(string.Format("BlockSize (UInt16) = {0}", kUSBSegmentBlockSize));
            list.Add(string.Format("MotorAddr (UInt8) = {0}", MotorAddr));
            list.Add(string.Format("SegmentNumber (UInt8) = {0}", segmentCount));
        }

        public void CreateUSBAxisBlocksText(List<string> list)
        {
            list.Add(string.Format("BlockID (UInt8) = {0}", (byte)5));
            list.Add(string.Format("BlockSize (UInt16) = {0}", kUSBAxisBlockSize));
            list.Add(string.Format("MotorAddr (UInt8) = {0}", MotorAddr));
            list.Add(string.Format("SegmentCount (UInt8) = {0}", SegmentCount));

            // Uses the same segmentCount field as the writers, so building this text resets the
            // running number.
            segmentCount = 0;
            if (PrePhantomSegmentNeeded)
            {
                CreateUSBSegmentBlockText(list);
                AddPrePhantomSegmentText(list);
                ++segmentCount;
            }

            for (int i = 0; i < KeyFrames.Count - 1; i++)
            {
                CreateUSBSegmentBlockText(list);
                AddSegmentText(list, i);
                ++segmentCount;
            }

            if (PostPhantomSegmentNeeded)
            {
                CreateUSBSegmentBlockText(list);
                AddPostPhantomSegmentText(list);
                ++segmentCount;
            }
        }

        /// <summary>
        /// Turns one received segment into frames. Because | binds tighter than &amp;&amp;, a
        /// segment is phantom when it is first or last, flat, and has its P1 0.001, 0.01 or 0.1
        /// after its start. A first phantom adds nothing, since the next segment starts at the
        /// first real frame. A last phantom adds its start, the last real frame, and drops its end
        /// at time 1. A single segment that is both first and phantom adds no frame.
        /// </summary>
        private void AddKeyFrame(KeyFrame kf, bool isFirst, bool isLast, PointF p3PointN)
        {
            // HACK warning - try to avoid zero velocity keyframes since the brain band passes them.
            bool isPhantomSegment = isFirst | isLast && Global.FEqual(kf.Position, p3PointN.Y) && (
                (Global.FEqual(kf.P1PointN.X, kf.Time + kPhantomTimeStep1)) ||
                (Global.FEqual(kf.P1PointN.X, kf.Time + 0.01f)) ||
                (Global.FEqual(kf.P1PointN.X, kf.Time + 0.1f)));

            if (!isFirst || !isPhantomSegment)
            {
                KeyFrames.Add(kf);
            }

            // Segments define the normalized curve points and control points
            // for the array of key frames.  For example, 2 key frames define
            // a 2nd degree polynomial; 3 key frames define 2 second degree polynomials,
            // and so on...
            // However, the key frames share a single set of control points so it
            // is necessary to create an additional key frame at the end. The time value
            // of this key frame is the same as the previous; however, the position
            // value for this final key frame is the position value for the end of the
            // curve (e.g. 1)...
            if (isLast && !isPhantomSegment)
            {
                // The closing frame holds only the P3 point of the last real segment.
                var keyFrame = new KeyFrame();
                keyFrame.PointN = graphGlobal.CopyPointF(p3PointN);
                KeyFrames.Add(keyFrame);
            }
        }

        /// <summary>
        /// Reads Enabled, keeping the current value as the default, then replaces frames and marks
        /// from the KeyFrames and KeyMarks children; a missing element leaves that list empty. The
        /// graph and curve are rebuilt afterwards.
        /// </summary>
        public void ReadFromMoveXML(XmlNode rootNode)
        {
            Enabled = XMLHelper.ReadXMLBool(rootNode, "Enabled", Enabled);

            KeyFrames.Clear(); // clear where we are going to copy into.
            var kfNodes = rootNode.SelectSingleNode("KeyFrames")?.SelectNodes("KeyFrame");
            if (kfNodes != null)
            {
                foreach (XmlNode kfNode in kfNodes)
                {
                    var kf = new KeyFrame(kfNode);
                    KeyFrames.Add(kf);
                }
            }
            KeyMarks.Clear();
            var kmNodes = rootNode.SelectSingleNode("KeyMarks")?.SelectNodes("KeyMark");
            if (kmNodes != null)
            {
                foreach (XmlNode kmNode in kmNodes)
                {
                    var km = new KeyMark(kmNode);
                    KeyMarks.Add(km);
                }
            }

            UpdateGraphDimensions();
            CreateCurvePoints(); // this also calculates KeyFrame.N values from cooked .Time and .Position
        }

        /// <summary>
        /// Appends an Axis element with address, name, Enabled and the frame and mark lists. An
        /// XmlDocument passed as rootNode has a null OwnerDocument, so nothing is written in that
        /// case.
        /// </summary>
        public void WriteToMoveXML(XmlNode rootNode)
        {
            if (rootNode.OwnerDocument == null)
            {
                return;
            }

            var xmlDoc = rootNode.OwnerDocument;
            var axisNode = rootNode.AppendChild(xmlDoc.CreateElement("Axis"));
            axisNode.AppendChild(xmlDoc.CreateElement("MotorAddr")).InnerText = MotorAddr.ToString();
            axisNode.AppendChild(xmlDoc.CreateElement("AxisName")).InnerText = AxisName;
            XMLHelper.AppendBool(axisNode, "Enabled", Enabled);

            var kfsNode = axisNode.AppendChild(xmlDoc.CreateElement("KeyFrames"));
            foreach (var kf in KeyFrames)
            {
                kf.WriteToXML(kfsNode);
            }

            var kmsNode = axisNode.AppendChild(xmlDoc.CreateElement("KeyMarks"));
            foreach (var km in KeyMarks)
            {
                km.WriteToXML(kmsNode);
            }
        }
        #endregion

        public bool SendSoftReset { get; set; }

        public bool SendHardReset { get; set; }

        public bool SendEnableAxis { get; set; }

        public bool SendDisableAxis { get; set; }

        public bool CheckMotorMotionStatus { get; set; }

        /// <summary>
        /// Display labels: five input names and two polarity names, in a fixed order.
        /// </summary>
        public static readonly string[] LimitSwitchInputs = new[] { "Disabled", "Master Tip", "Master Ring", "Slave Tip", "Slave Ring" };
        public static readonly string[] LimitSwitchPolarities = new[] { "Open", "Closed" };

    }
}
