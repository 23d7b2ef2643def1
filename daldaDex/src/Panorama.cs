/*
 * Runs a grid of overlapping pictures across the pan and tilt axes of the current move, and keeps
 * the settings that define that grid. Setup comes first: the user marks the top-left and
 * bottom-right corners and the top and bottom of one frame on the tilt axis. When an axis is not
 * calibrated, mark or reset commands go to the motor, and MotorCalibrated fills in each position
 * as reports arrive, posting kPanoramaCalibrationCompleted when a step finishes. Rows and Columns
 * are derived from those positions, the aspect ratio and the overlap. A run cycles through
 * StartPanorama or PerformMoveToNext, then StartMoveTimer, then MotorPositionChanged or the move
 * timer, then TakePicture, PerformTakePicture and MoveToNext, while pause, resume and stop cancel
 * the pending delays and pick up the cycle again. Settings round-trip through XML and JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Timers;
using System.Xml;
using daldaDex.Shared;


namespace daldaDex
{
    /// <summary>
    /// The constructor is private, so Instance is the only object and holds all panorama state for
    /// the process.
    /// </summary>
    class Panorama
    {
        #region Public Constants
        public const string kPanoramaCalibrationCompleted = "PanoramaCalibrationCompleted";
        public const string kNoPanOrTiltWarning = "The GigaPixel feature requires that the name of the Pan axis contain 'pan' and the name of the Tilt axis contain 'tilt'.";
        #endregion

        #region Defaults

        /// <summary>
        /// Marks a position that has not been set yet; SetupIsValid rejects any of the six
        /// positions still equal to it.
        /// </summary>
        const int kDefaultPosition = Int32.MaxValue;
        /// <summary>
        /// Percent of each frame shared with its neighbour; 33 makes each step advance 67% of a
        /// frame.
        /// </summary>
        const int kDefaultRowOverlap = 33;
        const PanAspectRatio kDefaultAspectRatio = PanAspectRatio.ar3x2;
        const PanPictureOrder kDefaultPictureOrder = PanPictureOrder.ByRow;
        /// <summary>
        /// Seconds per picture used for the first estimate and for progress averages until five
        /// pictures are done.
        /// </summary>
        const float kTimePerPicture = 3.4f;
        #endregion

        #region Public Events
        /// <summary>
        /// Arguments are fraction complete, 1-based row, 1-based column and estimated time
        /// remaining. ClearProgress invokes it without a null check, so it must be assigned before
        /// StartPanorama.
        /// </summary>
        public Action<float, int, int, TimeSpan> PanoramaProgress;

        public Action PanoramaPaused;
        public Action PanoramaResumed;
        public Action PanoramaEnded;

        #endregion
        #region Private Variables
        /// <summary>
        /// Read again on every access, so a change of MoveManager.CurrentMove changes the axes
        /// used.
        /// </summary>
        private AxisList axisList { get { return MoveManager.CurrentMove.AxisList; } }

        /// <summary>
        /// rowIndex and colIndex name the cell the axes were last sent to. nextRow and nextCol name
        /// the cell MoveToNext chose, which PerformMoveToNext copies into them. A difference
        /// between the two pairs tells ResumePanorama that a chosen move was never made.
        /// </summary>
        private int rowIndex;
        private int colIndex;
        private int nextRow;
        private int nextCol;
        /// <summary>
        /// The last grid indices, fixed by StartPanorama from Columns and Rows at that moment.
        /// </summary>
        private int lastCol;
        private int lastRow;

        /// <summary>
        /// Pending calibration steps. SetTopLeftPosition and ResetPanAndTilt set them, and
        /// MotorCalibrated clears them one axis at a time, pan before tilt.
        /// </summary>
        private bool panNeedsMarkBegin;
        private bool panNeedsMarkEnd;
        private bool panNeedsReset;
        private bool tiltNeedsMarkBegin;
        private bool tiltNeedsMarkEnd;
        private bool tiltNeedsReset;

        DateTime startTime;
        TimeSpan elapsedTime;

        int totalPictures;
        /// <summary>
        /// True from TakePicture until the exposure-plus-half-second callback. It blocks duplicate
        /// TakePicture calls and tells ResumePanorama to retake the picture.
        /// </summary>
        bool takingPicture;
        /// <summary>
        /// Used only in log messages; it starts at 1 and rises after each picture.
        /// </summary>
        int pictureCount;

        /// <summary>
        /// Kept so PausePanorama and StopPanorama can cancel a pending picture or move delay.
        /// </summary>
        BackgroundWorker delayBeforePictureWorker;
        BackgroundWorker delayBeforeRepeatWorker;

        /// <summary>
        /// Fallback for a move: if no MotorPositionChanged reports the axes at rest before it
        /// fires, the picture is taken anyway.
        /// </summary>
        Timer moveTimer;
        #endregion
        #region Public Properties
        // daldaDex 2.0 properties
        public System.ComponentModel.ISynchronizeInvoke SynchronizingObject { private get; set; }

        //properties from advanced
        public int RowOverlap { get; set; } //e.g. 33 = 33% of the frame is in common with the previous frame
        public PanAspectRatio AspectRatio { get; set; }
        public PanPictureOrder PictureOrder { get; set; }
        public TimeSpan Exposure { get; set; }
        public bool Repeat { get; set; }

        /// <summary>
        /// Stopped until StartPanorama, then Running; PausePanorama and ResumePanorama switch
        /// between Running and Paused; StopPanorama returns it to Stopped.
        /// </summary>
        public PanPlaybackState PanPlaybackState { get; private set; }

        // swap the direction of pan and/or tilt
        public bool ReversePan { get; set; }
        public bool ReverseTilt { get; set; }

        /// <summary>
        /// DelayBeforePicture waits after the axes settle and before each shot. DelayBeforeRepeat
        /// waits before a repeated grid starts again.
        /// </summary>
        public TimeSpan DelayBeforePicture { get; set; }
        public TimeSpan DelayBeforeRepeat { get; set; }

        // a json file of setup instructions
        JArray setupInstructions;
        /// <summary>
        /// Loaded on first access from Resources\Panorama.json, resolved against the current
        /// directory, and cached afterwards. The file's "data" member must be an array, or the cast
        /// throws.
        /// </summary>
        public JArray SetupInstructions
        {
            get
            {
                if (setupInstructions == null)
                {
                    // open and read JSON file into a string
                    Dictionary<string, object> data = JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(@"Resources\Panorama.json"));
                    setupInstructions = (JArray)data["data"];
                }
                return setupInstructions;
            }
        }

        /// <summary>
        /// Rows = ceil(CanvasHeight / (OverlappedRowHeight + 1)). For a canvas of 3000, RowHeight
        /// 1000 and RowOverlap 50, the step is 500 and 3000 / 501 = 5.99, so 6 rows. An invalid
        /// setup or a zero frame height gives 0.
        /// </summary>
        public int Rows
        {
            get
            {
                if (!SetupIsValid || Global.FEqualZero(RowHeight)) { return 0; }
                return (int)Math.Ceiling((CanvasHeight / (OverlappedRowHeight + 1)));
            }
        }

        /// <summary>
        /// Same formula across the pan axis. With RowHeight 1000 at 3x2, the column is 1500 wide.
        /// At 50% overlap the step is 750, and a 6000-wide canvas gives 6000 / 751 = 7.99, so 8
        /// columns.
        /// </summary>
        public int Columns
        {
            get
            {
                if (!SetupIsValid || Global.FEqualZero(ColumnWidth)) { return 0; }
                return (int)Math.Ceiling((CanvasWidth / (OverlappedColumnWidth + 1)));
            }
        }

        /// <summary>
        /// The integer subtraction happens before the float division: 33 gives 67 / 100 = 0.67, and
        /// 100 gives 0, which makes every step zero.
        /// </summary>
        float OverlapPct { get { return ((100 - RowOverlap) / 100.0f); } }
        /// <summary>
        /// The tilt distance between the two FOV marks, taken as the height of one frame in tilt
        /// units.
        /// </summary>
        public float RowHeight
        {
            get { return Math.Abs(FOVBottomPosition - FOVTopPosition); }
        }

        /// <summary>
        /// Width of a frame in pan units, derived from its height and rounded up to a whole unit. A
        /// height of 1000 gives 1500 for 3x2, 1330 for 4x3 and 1780 for any other ratio.
        /// </summary>
        float ColumnWidth
        {
            get
            {
                if (AspectRatio == PanAspectRatio.ar3x2) { return (int)Math.Ceiling(RowHeight * 1.5f); }
                if (AspectRatio == PanAspectRatio.ar4x3) { return (int)Math.Ceiling(RowHeight * 1.33f); }
                return (int)Math.Ceiling(RowHeight * 1.78f);
            }
        }

        /// <summary>
        /// The tilt step between rows, rounded up; PerformMoveToNext multiplies it by rowIndex.
        /// </summary>
        float OverlappedRowHeight { get { return (float)Math.Ceiling((RowHeight * OverlapPct)); } }

        float OverlappedColumnWidth { get { return (float)Math.Ceiling((ColumnWidth * OverlapPct)); } }

        // calculate canvas size from position
        float CanvasHeight { get { return Math.Abs(BottomPosition - TopPosition); } }

        /// <summary>
        /// Absolute values, so the corners may be marked in either direction; PerformMoveToNext
        /// restores the sign from the corner order.
        /// </summary>
        float CanvasWidth { get { return Math.Abs(RightPosition - LeftPosition); } }

        /// <summary>
        /// Needs both axes calibrated, a positive frame height and all six positions moved off
        /// kDefaultPosition. After ResetPanoramaSetup, the FOV marks are equal, RowHeight is 0, and
        /// the check fails.
        /// </summary>
        public bool SetupIsValid
        {
            get
            {
                return axisList.PanAndTiltCalibrated
                && RowHeight > 0
                && !Global.FEqual(LeftPosition, kDefaultPosition)
                && !Global.FEqual(TopPosition, kDefaultPosition)
                && !Global.FEqual(RightPosition, kDefaultPosition)
                && !Global.FEqual(BottomPosition, kDefaultPosition)
                && !Global.FEqual(FOVTopPosition, kDefaultPosition)
                && !Global.FEqual(FOVBottomPosition, kDefaultPosition);
            }
        }

        #endregion
        #region Singleton Pattern
        public static readonly Panorama Instance = new Panorama();

        /// <summary>
        /// Clears the positions, loads the default settings, then subscribes to "MotorCalibrated"
        /// for the life of the process.
        /// </summary>
        Panorama()
        {
            ResetPanoramaSetup();
            SetAdvancedToDefault();

            NotificationCenterManager.Instance.AddObserver(MotorCalibrated, "MotorCalibrated");
        }

        /// <summary>
        /// Restores the settings that describe how a run is shot. Positions and the reverse flags
        /// are left alone. Exposure becomes half a second and both delays zero.
        /// </summary>
        public void SetAdvancedToDefault()
        {
            var delay = TimeSpan.FromSeconds(0.5); //default to half a second

            RowOverlap = kDefaultRowOverlap;
            AspectRatio = kDefaultAspectRatio;
            PictureOrder = kDefaultPictureOrder;
            Exposure = delay;
            DelayBeforePicture = TimeSpan.Zero;
            DelayBeforeRepeat = TimeSpan.Zero;
            Repeat = false;
        }
        #endregion
        #region Position and Measurements
        /// <summary>
        /// Positions in axis units. They hold kDefaultPosition until set by the Set methods,
        /// MotorCalibrated, ReadFromXML or FromJson.
        /// </summary>
        float LeftPosition { get; set; }

        float TopPosition { get; set; }

        float BottomPosition { get; set; }

        float RightPosition { get; set; }

        float FOVTopPosition { get; set; }

        float FOVBottomPosition { get; set; }

        /// <summary>
        /// Puts every position back to the sentinel, so SetupIsValid turns false and Rows and
        /// Columns report 0.
        /// </summary>
        public void ResetPanoramaSetup()
        {
            LeftPosition = kDefaultPosition;
            TopPosition = kDefaultPosition;
            RightPosition = kDefaultPosition;
            BottomPosition = kDefaultPosition;
            FOVTopPosition = kDefaultPosition;
            FOVBottomPosition = kDefaultPosition;
        }

        void PostCalibrationCompletedNotification()
        {
            NotificationCenterManager.Instance.PostNotification(kPanoramaCalibrationCompleted);
        }

        /// <summary>
        /// Resets only calibrated axes, and only one at a time: pan first, with tilt started from
        /// MotorCalibrated once the pan reset reports position 0. When neither axis is calibrated,
        /// completion is posted at once.
        /// </summary>
        public void ResetPanAndTilt()
        {
            panNeedsReset = axisList.PanAxis.Calibrated;
            tiltNeedsReset = axisList.TiltAxis.Calibrated;
            if (panNeedsReset)
            {
                axisList.PanAxis.ResetAxis(true, true);
            }
            else if (tiltNeedsReset)
            {
                axisList.TiltAxis.ResetAxis(true, true);
            }
            if (!panNeedsReset && !tiltNeedsReset)
            {
                PostCalibrationCompletedNotification();
            }
        }

        /// <summary>
        /// Offline, the FOV marks become 0 and 3000, a frame height of 3000 units.
        /// </summary>
        public void SetFOVTopPosition()
        {
            FOVTopPosition = Brain.Online ? axisList.TiltAxis.CurrentPos : 0.0f;
        }

        public void SetFOVBottomPosition()
        {
            FOVBottomPosition = Brain.Online ? axisList.TiltAxis.CurrentPos : 3000.0f;
        }

        /// <summary>
        /// For a calibrated axis, the current position is read directly. Otherwise a mark-begin
        /// command is sent and MotorCalibrated records the result. Tilt's mark begin starts here
        /// only when pan needs none; otherwise it is chained after pan's report. Setting each
        /// mark-end flag here means SetBottomRightPosition depends on this call having run first.
        /// </summary>
        public void SetTopLeftPosition()
        {
            panNeedsMarkBegin = !axisList.PanAxis.Calibrated;
            panNeedsMarkEnd = panNeedsMarkBegin;
            if (!panNeedsMarkBegin) { LeftPosition = axisList.PanAxis.CurrentPos; }
            else { axisList.PanAxis.SetMarkBeginPosition(); }
            tiltNeedsMarkBegin = !axisList.TiltAxis.Calibrated;
            tiltNeedsMarkEnd = tiltNeedsMarkBegin;
            if (!tiltNeedsMarkBegin) { TopPosition = axisList.TiltAxis.CurrentPos; }
            else if (!panNeedsMarkBegin) { axisList.TiltAxis.SetMarkBeginPosition(); }
            if (!panNeedsMarkBegin && !tiltNeedsMarkBegin)
            {
                PostCalibrationCompletedNotification();
            }
        }

        /// <summary>
        /// Follows the same chaining as SetTopLeftPosition, using the mark-end flags it left.
        /// Completion for uncalibrated axes is posted by MotorCalibrated; when both axes are
        /// calibrated this method only records the positions.
        /// </summary>
        public void SetBottomRightPosition()
        {
            if (!panNeedsMarkEnd) { RightPosition = axisList.PanAxis.CurrentPos; }
            else { axisList.PanAxis.SetMarkEndPosition(0f); }
            if (!tiltNeedsMarkEnd) { BottomPosition = axisList.TiltAxis.CurrentPos; }
            else if (!panNeedsMarkEnd) { axisList.TiltAxis.SetMarkEndPosition(0f); }
        }

        // if not panning when receiving calibration notification, we need to do the remaining calibrations (reset, mark begin, mark end)
        void MotorCalibrated(Notification notification)
        {
            // Reports are ignored unless the brain is in panorama playback mode.
            if (Brain.PlaybackMode != KCPlaybackMode.Panorama) { return; }
            // Re-enters on the SynchronizingObject's thread, so that property must be set before
            // any report arrives.
            if (SynchronizingObject.InvokeRequired)
            {
                SynchronizingObject.Invoke(new Action<Notification>(MotorCalibrated), new object[] { notification });
                return;
            }
            // The message must be a float dictionary with "mAddr" and "mPos"; the address is
            // narrowed to a byte.
            var positionInfo = (Dictionary<string, float>)notification.Message;
            var address = (byte)positionInfo["mAddr"];
            var position = positionInfo["mPos"];
            LogHelper.SendFmtMsg(LogMsgType.Violet, "Panorama: received MotorCalibrated addr={0} pos={1}", address, position);
            // Address 0 is accepted along with the pan and tilt motors; any other motor's report
            // is dropped.
            if (address != 0 && !axisList.MotorAddressIsPanOrTilt(address)) { return; } // handle calibration notification even if TMLEnabled is false
            // With no calibration step pending, a report clears all six positions, and the corners
            // and FOV must be marked again.
            var panning = panNeedsReset || panNeedsMarkBegin || panNeedsMarkEnd ||
                tiltNeedsReset || tiltNeedsMarkBegin || tiltNeedsMarkEnd;
            if (!panning)
            {
                // not panning running so reset
                ResetPanoramaSetup();
            }
            else
            {
                // The reported position tells which step finished: 0 for a reset, -Int32.MaxValue
                // for a mark begin, and any other value for a mark end carrying the measured
                // position.
                if (Global.FEqual(position, 0))
                {
                    // reset
                    if (panNeedsReset)
                    {
                        panNeedsReset = false;
                        if (tiltNeedsReset)
                        {
                            axisList.TiltAxis.ResetAxis(true, true);
                        }
                    }
                    else if (tiltNeedsReset)
                    {
                        tiltNeedsReset = false;
                    }
                    if (!(panNeedsReset || tiltNeedsReset))
                    {
                        PostCalibrationCompletedNotification();
                    }
                }
                else if (Global.FEqual(position, -Int32.MaxValue))
                {
                    // mark begin
                    if (panNeedsMarkBegin)
                    {
                        panNeedsMarkBegin = false;
                        // A mark begin defines the axis origin, so the start corner becomes 0.
                        LeftPosition = 0;
                        if (tiltNeedsMarkBegin)
                        {
                            axisList.TiltAxis.SetMarkBeginPosition();
                        }
                    }
                    else if (tiltNeedsMarkBegin)
                    {
                        tiltNeedsMarkBegin = false;
                        TopPosition = 0;
                    }
                    if (!(panNeedsMarkBegin || tiltNeedsMarkBegin))
                    {
                        PostCalibrationCompletedNotification();
                    }
                }
                else
                {
                    // mark end
                    if (panNeedsMarkEnd)
                    {
                        panNeedsMarkEnd = false;
                        RightPosition = position;
                        if (!Brain.Online)
                        {
                            // Offline, the reported end is tripled; for example, 1000 becomes
                            // 3000.
                            RightPosition *= 3;
                        }
                        if (tiltNeedsMarkEnd)
                        {
                            axisList.TiltAxis.SetMarkEndPosition(0f);
                        }
                    }
                    else if (tiltNeedsMarkEnd)
                    {
                        tiltNeedsMarkEnd = false;
                        BottomPosition = position;
                    }
                    if (!(panNeedsMarkEnd || tiltNeedsMarkEnd))
                    {
                        PostCalibrationCompletedNotification();
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes totalPictures from the current grid. For 6 rows by 8 columns that is 48
        /// pictures, estimated at 48 × 3.4 = 163.2 seconds.
        /// </summary>
        void ClearProgress()
        {
            totalPictures = Rows * Columns;
            startTime = DateTime.Now;
            elapsedTime = TimeSpan.Zero;
            var estimatedCompletionTime = TimeSpan.FromSeconds(totalPictures * kTimePerPicture);
            PanoramaProgress(0, 0, 0, estimatedCompletionTime);
        }

        // update the gui
        void UpdateProgress()
        {
            // The 1-based number of the current picture in shooting order. ByRow with 8 columns at
            // row 2, column 3 gives 2 × 8 + 3 + 1 = 20, which is 20 / 48 ≈ 0.42 complete.
            var pictureOftotalPictures = (PictureOrder == PanPictureOrder.ByRow) ?
                rowIndex * Columns + colIndex + 1 :
                colIndex * Rows + rowIndex + 1;
            var percentComplete = (float)pictureOftotalPictures / totalPictures;
            elapsedTime = DateTime.Now.Subtract(startTime);
            // Before the fifth picture the fixed 3.4 seconds is used; from then on the measured
            // average since startTime is used.
            var averagePictureTime = (pictureOftotalPictures < 5) ? kTimePerPicture : (float)elapsedTime.TotalSeconds / pictureOftotalPictures;
            var estimatedSecondsRemaining = TimeSpan.FromSeconds((totalPictures - pictureOftotalPictures) * averagePictureTime);
            PanoramaProgress(percentComplete, rowIndex + 1, colIndex + 1, estimatedSecondsRemaining);
        }

        /// <summary>
        /// Returns without effect unless the state is Stopped and the setup is valid. It then
        /// zeroes the indices, fixes lastRow and lastCol, publishes fresh progress, and subscribes
        /// to position reports. It sends both axes to the top-left corner and arms the move timer.
        /// </summary>
        public void StartPanorama()
        {
            LogHelper.Assert(PanPlaybackState == PanPlaybackState.Stopped, "Panorama: attempting to start when already running");
            if (PanPlaybackState != PanPlaybackState.Stopped)
            {
                return;
            }
            LogHelper.Assert(SetupIsValid, "Panorama: attempting to start when setup is not valid");
            if (!SetupIsValid)
            {
                return;
            }
            LogHelper.SendFmtMsg(LogMsgType.Violet, "Panorama: starting panorama");
            pictureCount = 1;
            rowIndex = 0;
            colIndex = 0;
            nextRow = 0;
            nextCol = 0;
            lastRow = Rows - 1;
            lastCol = Columns - 1;
            PanPlaybackState = PanPlaybackState.Running;
            ClearProgress();
            // Added on every start and removed in StopPanorama, so only one subscription is active
            // per run.
            NotificationCenterManager.Instance.AddObserver(MotorPositionChanged, "MotorPositionChanged");
            Brain.TMLEnabled = true;
            axisList.PanAxis.ResetLastMotorValues();
            axisList.PanAxis.SetPos(LeftPosition);
            axisList.TiltAxis.ResetLastMotorValues();
            axisList.TiltAxis.SetPos(TopPosition);
            if (moveTimer == null)
            {
                // Created once and reused by later runs. AutoReset false gives one Elapsed per
                // Start, and the SynchronizingObject makes Elapsed run on that object's thread.
                moveTimer = new Timer()
                {
                    AutoReset = false,
                    SynchronizingObject = SynchronizingObject
                };
                // Expiry is treated as arrival: the picture is taken even though no report said
                // the axes stopped. Only when online is this logged as an error.
                moveTimer.Elapsed += delegate
                {
                    if (Brain.Online)
                    {
                        LogHelper.SendError("Panorama: move timer expired");
                    }
                    else
                    {
                        LogHelper.SendMsg("Panorama: move timer expired");
                    }
                    TakePicture();
                };
            }
            StartMoveTimer();
            Platform.IdleTimerDisabled = true;
        }

        void StartMoveTimer()
        {
            // A timer still running is stopped first, so each move has only one pending timeout.
            if (moveTimer.Enabled)
            {
                LogHelper.SendError("Panorama: attempt to start move timer when it is already running");
                moveTimer.Stop();
            }
            // If the axes are already at the target, no position change will arrive, so the
            // picture is taken right away instead of starting the timer.
            if (!axisList.AxesInMotion)
            {
                LogHelper.SendMsg("Panorama: axes already at target");
                TakePicture();
            }
            else
            {
                LogHelper.SendMsg("Panorama: starting move timer");
                // Waits up to 30 seconds for a move when online, and 250 milliseconds offline.
                moveTimer.Interval = Brain.Online ? 30000 : 250;
                moveTimer.Start();
            }
        }

        void StopMoveTimer()
        {
            LogHelper.SendMsg("Panorama: stopping move timer");
            moveTimer.Stop();
        }

        // motors have returned a position
        void MotorPositionChanged(Notification notification)
        {
            if (SynchronizingObject.InvokeRequired)
            {
                SynchronizingObject.Invoke(new Action<Notification>(MotorPositionChanged), new object[] { notification });
                return;
            }
            LogHelper.SendFmtMsg(LogMsgType.Violet, "Panorama: received MotorPositionChanged axisInMotion={0}", axisList.AxesInMotion);
            // Acts only once every axis has stopped, and stops the timer first so it cannot
            // trigger a second TakePicture for the same move.
            if (!axisList.AxesInMotion)
            {
                StopMoveTimer();
                TakePicture();
            }
        }

        /// <summary>
        /// takingPicture is set before the Running check. A call that arrives while paused
        /// therefore leaves it true, and ResumePanorama then retakes the picture through
        /// PerformTakePicture.
        /// </summary>
        void TakePicture()
        {
            if (PanPlaybackState == PanPlaybackState.Stopped)
            {
                return;
            }
            if (takingPicture)
            {
                LogHelper.SendError("Panorama: redundant call to takePicture");
                return;
            }
            LogHelper.SendFmtMsg(LogMsgType.Violet, "Panorama: TakePicture {0}", pictureCount);
            takingPicture = true;
            if (PanPlaybackState != PanPlaybackState.Running) { return; } // in case we've paused or stopped
            // The callback receives whether the delay was cancelled; a cancelled delay takes no
            // picture and leaves takingPicture true for ResumePanorama.
            delayBeforePictureWorker = Global.Perform(DelayBeforePicture, delegate (bool cancelled)
            {
                if (!cancelled)
                {
                    PerformTakePicture();
                }
            });
        }

        /// <summary>
        /// Publishes progress, fires the camera for the exposure, then waits the exposure plus half
        /// a second: 0.5 seconds of exposure means a 1.0-second wait. This wait is not kept in a
        /// worker, so a pause does not cancel it. Its callback still clears takingPicture but skips
        /// MoveToNext, which ResumePanorama later calls.
        /// </summary>
        void PerformTakePicture()
        {
            UpdateProgress();
            var seconds = (float)Exposure.TotalSeconds;
            Brain.SendTakePicture(0, seconds);
            Global.Perform(TimeSpan.FromSeconds(seconds + 0.5f), delegate (bool b)  // give the cinehead 500ms to fully get going
            {
                takingPicture = false;
                LogHelper.SendFmtMsg(LogMsgType.Violet, "Panorama: Picture taken {0}", pictureCount++);
                if (PanPlaybackState == PanPlaybackState.Running)
                {
                    MoveToNext();
                }
            });
        }

        /// <summary>
        /// Chooses the next cell in raster order. ByRow moves along a row, then wraps to column 0
        /// of the next row. ByColumn moves down a column, then wraps to row 0 of the next column:
        /// with lastRow 2, cell (2,0) is followed by (0,1). At the last cell it either restarts
        /// with fresh progress after DelayBeforeRepeat or stops the run.
        /// </summary>
        void MoveToNext()
        {
            if (PanPlaybackState != PanPlaybackState.Running) { return; } // in case we've paused or stopped
            LogHelper.SendFmtMsg(LogMsgType.Violet, "Panorama: MoveToNext");
            var delay = TimeSpan.Zero;
            if (rowIndex == lastRow && colIndex == lastCol)
            {
                //End of panorama
                if (Repeat)
                {
                    nextRow = 0;
                    nextCol = 0;
                    ClearProgress();
                    delay = DelayBeforeRepeat;
                }
                else
                {
                    StopPanorama();
                    return;
                }
            }
            else
            {
                // next picture
                if (PictureOrder == PanPictureOrder.ByRow)
                {
                    // somewhere in the middle of a row
                    if (colIndex != lastCol)
                    {
                        nextCol++;
                    }
                    else
                    {
                        nextCol = 0;
                        nextRow++;
                    }
                }
                else
                {
                    // somewhere in the middle of a column
                    if (rowIndex != lastRow)
                    {
                        nextRow++;
                    }
                    else
                    {
                        nextRow = 0;
                        nextCol++;
                    }
                }
            }
            // Even a zero delay goes through a worker, so a pause in between can cancel the move.
            delayBeforeRepeatWorker = Global.Perform(delay, delegate (bool cancelled)
            {
                if (!cancelled)
                {
                    PerformMoveToNext();
                }
            });
        }

        /// <summary>
        /// Commits the chosen cell, then offsets each axis from its start corner, with the sign
        /// taken from the corner order. For Left 1000, Right -5000 and a 750 column step, column 2
        /// goes to 1000 - 1500 = -500.
        /// </summary>
        void PerformMoveToNext()
        {
            LogHelper.SendFmtMsg(LogMsgType.Violet, "Panorama: moving to row={0} col={1}", nextRow, nextCol);
            rowIndex = nextRow;
            colIndex = nextCol;
            var panOffset = colIndex * OverlappedColumnWidth * ((LeftPosition > RightPosition) ? -1 : 1);
            axisList.PanAxis.ResetLastMotorValues();
            axisList.PanAxis.SetPos(LeftPosition + panOffset);
            var tiltOffset = rowIndex * OverlappedRowHeight * ((TopPosition > BottomPosition) ? -1 : 1);
            axisList.TiltAxis.ResetLastMotorValues();
            axisList.TiltAxis.SetPos(TopPosition + tiltOffset);
            StartMoveTimer();
        }

        /// <summary>
        /// Only a running panorama pauses: pending delays and the move timer are cancelled and the
        /// GUI is notified. Axes already moving are not stopped here.
        /// </summary>
        public void PausePanorama()
        {
            if (PanPlaybackState != PanPlaybackState.Running) { return; }
            LogHelper.SendFmtMsg(LogMsgType.Violet, "Panorama: pausing panorama");
            delayBeforePictureWorker?.CancelAsync();
            delayBeforeRepeatWorker?.CancelAsync();
            StopMoveTimer();
            PanPlaybackState = PanPlaybackState.Paused;
            PanoramaPaused?.Invoke(); // the gui will stop any other commands, save any settings that it might change, and reset them when resuming
            Platform.IdleTimerDisabled = false;
        }

        /// <summary>
        /// startTime is shifted back by the elapsed time so the paused interval is not counted. The
        /// run then continues in one of three ways: retake an interrupted picture, make a chosen
        /// but unmade move, or choose the next cell.
        /// </summary>
        public void ResumePanorama()
        {
            if (PanPlaybackState != PanPlaybackState.Paused) { return; }
            LogHelper.SendFmtMsg(LogMsgType.Violet, "Panorama: resuming panorama");
            PanPlaybackState = PanPlaybackState.Running;
            PanoramaResumed?.Invoke(); // the gui will stop any other commands, save any settings that it might change, then resume the panorama
            startTime = DateTime.Now.Subtract(elapsedTime);
            if (takingPicture)
            {
                // resume where we left off
                PerformTakePicture();
            }
            else if (nextCol != colIndex || nextRow != rowIndex)
            {
                PerformMoveToNext();
            }
            else
            {
                MoveToNext();
            }

            Platform.IdleTimerDisabled = true;
        }

        /// <summary>
        /// Reached from the user or from MoveToNext after the last cell. It cancels pending work,
        /// drops the position subscription and turns TML off again.
        /// </summary>
        public void StopPanorama()
        {
            LogHelper.Assert(PanPlaybackState != PanPlaybackState.Stopped, "Panorama: StopPanorama called when PlaybackState == Stopped");
            if (PanPlaybackState == PanPlaybackState.Stopped)
            {
                return;
            }
            LogHelper.SendFmtMsg(LogMsgType.Violet, "Panorama: stopping panorama");
            delayBeforePictureWorker?.CancelAsync();
            delayBeforeRepeatWorker?.CancelAsync();
            StopMoveTimer();
            takingPicture = false;
            PanPlaybackState = PanPlaybackState.Stopped;
            NotificationCenterManager.Instance.RemoveObserver(MotorPositionChanged, "MotorPositionChanged");
            PanoramaEnded?.Invoke(); // the gui will reset stuff and give the user the appropriate message

            Platform.IdleTimerDisabled = false;

            Brain.TMLEnabled = false;
        }

        #endregion

        #region Unit Names
        /// <summary>
        /// Gives the short label for an aspect ratio, or null for a value outside the three cases.
        /// </summary>
        public string AspectRatioString(PanAspectRatio aspectRatio)
        {
            switch (aspectRatio)
            {
                case PanAspectRatio.ar3x2:
                    return "3x2";
                case PanAspectRatio.ar4x3:
                    return "4x3";
                case PanAspectRatio.ar16x9:
                    return "16x9";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Gives the label for a picture order, or null for any other value.
        /// </summary>
        public string PictureOrderString(PanPictureOrder pictureOrder)
        {
            switch (pictureOrder)
            {
                case PanPictureOrder.ByRow:
                    return "Row";
                case PanPictureOrder.ByColumn:
                    return "Column";
                default:
                    return null;
            }
        }
        #endregion
        #region Persistence
        /// <summary>
        /// Does nothing without a Panorama child node; each value missing from the node keeps its
        /// current value, because that value is passed as the default.
        /// </summary>
        public void ReadFromXML(XmlNode rootNode)
        {
            var panoramaNode = rootNode.SelectSingleNode("Panorama");
            if (panoramaNode != null)
            {
                LeftPosition = XMLHelper.ReadXMLFloat(panoramaNode, "LeftPosition", LeftPosition);

                TopPosition = XMLHelper.ReadXMLFloat(panoramaNode, "TopPosition", TopPosition);

                RightPosition = XMLHelper.ReadXMLFloat(panoramaNode, "RightPosition", RightPosition);

                BottomPosition = XMLHelper.ReadXMLFloat(panoramaNode, "BottomPosition", BottomPosition);

                FOVTopPosition = XMLHelper.ReadXMLFloat(panoramaNode, "FOVTopPosition", FOVTopPosition);

                FOVBottomPosition = XMLHelper.ReadXMLFloat(panoramaNode, "FOVBottomPosition", FOVBottomPosition);


                RowOverlap = XMLHelper.ReadXMLInt(panoramaNode, "RowOverlap", RowOverlap);

                AspectRatio = (PanAspectRatio)XMLHelper.ReadXMLInt(panoramaNode, "AspectRatio", (int)AspectRatio);

                PictureOrder = (PanPictureOrder)XMLHelper.ReadXMLInt(panoramaNode, "PictureOrder", (int)PictureOrder);

                Exposure = XMLHelper.ReadXMLTimeSpan(panoramaNode, "Exposure", Exposure);

                Repeat = XMLHelper.ReadXMLBool(panoramaNode, "Repeat", Repeat);

                ReversePan = XMLHelper.ReadXMLBool(panoramaNode, "ReversePan", ReversePan);

                ReverseTilt = XMLHelper.ReadXMLBool(panoramaNode, "ReverseTilt", ReverseTilt);

                DelayBeforePicture = XMLHelper.ReadXMLTimeSpan(panoramaNode, "DelayBeforePicture", DelayBeforePicture);

                DelayBeforeRepeat = XMLHelper.ReadXMLTimeSpan(panoramaNode, "DelayBeforeRepeat", DelayBeforeRepeat);

            }
        }

        /// <summary>
        /// An XmlDocument passed as the root has no OwnerDocument, so nothing is written. Each call
        /// appends a new Panorama element rather than replacing an existing one.
        /// </summary>
        public void WriteToXML(XmlNode rootNode)
        {
            var doc = rootNode.OwnerDocument;
            if (doc == null) { return; }
            var panoramaNode = rootNode.AppendChild(doc.CreateElement("Panorama"));
            // Positions are written as whole numbers when IsDorvaNia is set and with three
            // decimals otherwise.
            var format = Brain.IsDorvaNia ? "F0" : "F3";
            XMLHelper.AppendFloat(panoramaNode, "LeftPosition", LeftPosition, format);
            XMLHelper.AppendFloat(panoramaNode, "TopPosition", TopPosition, format);
            XMLHelper.AppendFloat(panoramaNode, "RightPosition", RightPosition, format);
            XMLHelper.AppendFloat(panoramaNode, "BottomPosition", BottomPosition, format);
            XMLHelper.AppendFloat(panoramaNode, "FOVTopPosition", FOVTopPosition, format);
            XMLHelper.AppendFloat(panoramaNode, "FOVBottomPosition", FOVBottomPosition, format);

            XMLHelper.AppendInt(panoramaNode, "RowOverlap", RowOverlap);
            XMLHelper.AppendInt(panoramaNode, "AspectRatio", (int)AspectRatio);
            XMLHelper.AppendInt(panoramaNode, "PictureOrder", (int)PictureOrder);
            // Time spans are written with one decimal place.
            XMLHelper.AppendTimeSpan(panoramaNode, "Exposure", Exposure, "F1");
            XMLHelper.AppendBool(panoramaNode, "Repeat", Repeat);

            XMLHelper.AppendBool(panoramaNode, "ReversePan", ReversePan);
            XMLHelper.AppendBool(panoramaNode, "ReverseTilt", ReverseTilt);
            XMLHelper.AppendTimeSpan(panoramaNode, "DelayBeforePicture", DelayBeforePicture, "F1");
            XMLHelper.AppendTimeSpan(panoramaNode, "DelayBeforeRepeat", DelayBeforeRepeat, "F1");
        }
        #endregion
        #region Sharing
        /// <summary>
        /// Each key that is absent keeps its current value; the enums arrive as integers.
        /// </summary>
        public void FromJson(JObject obj)
        {
            LeftPosition = Global.DecodeJson<float>(obj, "LeftPosition", LeftPosition);

            TopPosition = Global.DecodeJson<float>(obj, "TopPosition", TopPosition);

            RightPosition = Global.DecodeJson<float>(obj, "RightPosition", RightPosition);

            BottomPosition = Global.DecodeJson<float>(obj, "BottomPosition", BottomPosition);

            FOVTopPosition = Global.DecodeJson<float>(obj, "FOVTopPosition", FOVTopPosition);

            FOVBottomPosition = Global.DecodeJson<float>(obj, "FOVBottomPosition", FOVBottomPosition);

            RowOverlap = Global.DecodeJson<int>(obj, "RowOverlap", RowOverlap);

            AspectRatio = (PanAspectRatio)Global.DecodeJson<int>(obj, "AspectRatio", (int)AspectRatio);

            PictureOrder = (PanPictureOrder)Global.DecodeJson<int>(obj, "PictureOrder", (int)PictureOrder);

            Exposure = Global.DecodeJson(obj, "Exposure", Exposure);

            Repeat = Global.DecodeJson<bool>(obj, "Repeat", Repeat);

            ReversePan = Global.DecodeJson<bool>(obj, "ReversePan", ReversePan);

            ReverseTilt = Global.DecodeJson<bool>(obj, "ReverseTilt", ReverseTilt);

            DelayBeforePicture = Global.DecodeJson(obj, "DelayBeforePicture", DelayBeforePicture);

            DelayBeforeRepeat = Global.DecodeJson(obj, "DelayBeforeRepeat", DelayBeforeRepeat);
        }

        /// <summary>
        /// Writes the same fifteen keys FromJson reads: enums as integers and time spans as total
        /// seconds.
        /// </summary>
        public JObject ToJson()
        {
            var obj = new JObject();
            obj.Add(new JProperty("LeftPosition", LeftPosition));
            obj.Add(new JProperty("TopPosition", TopPosition));
            obj.Add(new JProperty("RightPosition", RightPosition));
            obj.Add(new JProperty("BottomPosition", BottomPosition));
            obj.Add(new JProperty("FOVTopPosition", FOVTopPosition));
            obj.Add(new JProperty("FOVBottomPosition", FOVBottomPosition));
            obj.Add(new JProperty("RowOverlap", RowOverlap));
            obj.Add(new JProperty("AspectRatio", (int)AspectRatio));
            obj.Add(new JProperty("PictureOrder", (int)PictureOrder));
            obj.Add(new JProperty("Exposure", Exposure.TotalSeconds));
            obj.Add(new JProperty("Repeat", Repeat));
            obj.Add(new JProperty("ReversePan", ReversePan));
            obj.Add(new JProperty("ReverseTilt", ReverseTilt));
            obj.Add(new JProperty("DelayBeforePicture", DelayBeforePicture.TotalSeconds));
            obj.Add(new JProperty("DelayBeforeRepeat", DelayBeforeRepeat.TotalSeconds));
            return obj;
        }

        #endregion

    }
}
