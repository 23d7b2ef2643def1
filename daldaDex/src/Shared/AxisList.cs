/*
 * Keeps the program's set of Axis objects, one per motor address, and relays commands, queries and
 * received motor messages to them. Axes are first built from MotorList by InitializeList, and
 * later added on demand when an online motor report arrives or a move file names an address. Many
 * queries and bulk actions consider only online axes, further filtered by type, calibration or key
 * frames. The selected axis is held in selectedAxis, which InitializeList sets directly; the
 * SelectedAxis setter and SelectFirstDiscoveredAxis dereference it, so InitializeList must run
 * before they are used. Resetting all axes branches on Brain.IsDorvaNia into a background-worker
 * path or a timer path, and both end by posting the same calibration notifications.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using daldaDex.Shared;
using Raize.CodeSiteLogging;

namespace daldaDex.Shared {
  #region AxisList

  public class AxisList {
    /// <summary>
    /// Upper bound used in two places: CheckCreateAxisWithAddress refuses to grow the list past
    /// this count, and ReadFromMoveXML only accepts addresses from 1 to this value.
    /// </summary>
    private const int kMaxAxis = 10;
    private Axis selectedAxis;
    /// <summary>
    /// True only while InitializeList is adding axes, so AddAxis skips its per-axis log and a
    /// single summary is logged afterwards.
    /// </summary>
    private bool initializingList;

    public AxisList() {
      List = new List<Axis>();
    }

    /// <summary>
    /// Produces "addr-type-name " for each axis, with a trailing space; for example two axes give
    /// "1-Pan-Pan 2-Tilt-Tilt ", and an empty list gives "".
    /// </summary>
    public override string ToString() {
      var s = "";
      foreach (var axis in List) {
        s += "" + string.Format("{0}-{1}-{2} ", axis.MotorAddr, axis.AxisType, axis.AxisName);
      }
      return s;
    }

    public List<Axis> List { get; private set; }

    public int Count => List.Count;

    /// <summary>
    /// Appends without checking for a duplicate address or the kMaxAxis limit; callers perform
    /// those checks first.
    /// </summary>
    private Axis AddAxis(byte motorAddr) {
      if (!initializingList) {
        LogHelper.SendMsg(string.Format("Add Axis: addr={0}", motorAddr));
      }
      var axis = new Axis(motorAddr);
      List.Add(axis);
      return axis;
    }

    /// <summary>
    /// Appends to the existing List without clearing it, one axis per motor currently in MotorList.
    /// </summary>
    public void InitializeList() {
      initializingList = true;
      foreach (var motor in MotorList.Inst.List) {
        AddAxis(motor.MotorAddr);
      }
      initializingList = false;
      // Assigns the field directly rather than through SelectedAxis, whose setter would
      // dereference the still-unset selectedAxis; List[0] requires at least one motor.
      selectedAxis = AxisAtIndex(0);
      LogHelper.SendVerbose(string.Format("AxisList (Init): {0}", ToString()));
    }

    public void SetAllToDefault() {
      foreach (var axis in List) axis.SetAxisAndMotorToDefault();
    }

    /// <summary>
    /// Assigning the axis that is already selected does nothing. A different axis stops the old
    /// one's continuous speed, then clears handles and last motor values on every axis before
    /// posting UpdateCurrentAxis.
    /// </summary>
    public Axis SelectedAxis {
      get { return selectedAxis; }
      set {
        if (value != selectedAxis) {
          selectedAxis.ContinuousSpeed = 0f; // Stop speed motion so the

          // user doesn't think the motor will run
          // forever when they come back.
          selectedAxis = value;
          ClearAllHandles();
          ResetLastMotorValues();
          NotificationCenterManager.Instance.PostNotification("UpdateCurrentAxis");
        }
      }
    }

    public int IndexOf(Axis axis) {
      return List.IndexOf(axis);
    }

    public Axis AxisAtIndex(int index) {
      return List[index];
    }

    public Axis AxisWithMotorAddress(byte motorAddress) {
      // Returns the first axis with that address, whether online or not, or null if there is none.
      return List.FirstOrDefault(axis => axis.MotorAddr == motorAddress);
    }

    public Axis AxisWithAxisName(string axisName) {
      // Uses a case-sensitive comparison and skips axes that have no name.
      return List.FirstOrDefault(axis => axis.AxisName != null && axis.AxisName.Equals(axisName));
    }

    /// <summary>
    /// Address 0 always yields null. An existing axis is reused. A new one is added only while
    /// fewer than kMaxAxis exist; for example, with ten axes and an unknown address 11, an error is
    /// logged, null is returned and MotorList is left unchanged.
    /// </summary>
    public Axis CheckCreateAxisWithAddress(byte motorAddr) {
      if (motorAddr == 0) {
        return null;
      }
      var axis = AxisWithMotorAddress(motorAddr);
      if (axis == null) {
        if (List.Count < kMaxAxis) {
          axis = AddAxis(motorAddr);
        }
        else {
          LogHelper.SendError(string.Format(
            "Unable to create new axis with motor address: {0}", motorAddr));
          return null;
        }
      }
      // Also reached for an axis that already exists, so MotorList is kept in step with every
      // address this method returns.
      MotorList.Inst.CheckCreateMotorWithAddress(motorAddr);
      return axis;
    }

    /// <summary>
    /// Returns the first online axis with the specified type or null if none exists.
    /// </summary>
    /// <param name="dType"> which device type to search for.</param>
    /// <returns></returns>
    private Axis AxisWithType(AxisType dType) {
      // Offline axes are ignored, and the first match in list order wins.
      return List.FirstOrDefault(axis => axis.Online && axis.AxisType == dType);
    }

    public Axis TurntableAxis {
      get { return AxisWithType(AxisType.Turntable); }
    }

    public Axis PanAxis {
      get { return AxisWithType(AxisType.Pan); }
    }

    public Axis TiltAxis {
      get { return AxisWithType(AxisType.Tilt); }
    }

    /// <summary>
    /// The pan and tilt flags can come from different online axes; the scan stops as soon as both
    /// have been seen.
    /// </summary>
    public bool PanAndTiltExist {
      get {
        var foundPan  = false;
        var foundTilt = false;
        foreach (var axis in List) {
          if (axis.Online) {
            foundPan  = foundPan || axis.AxisType == AxisType.Pan;
            foundTilt = foundTilt || axis.AxisType == AxisType.Tilt;
            if (foundPan && foundTilt) {
              return true;
            }
          }
        }
        return false;
      }
    }

    /// <summary>
    /// Returns true if the motor address is likely a pan or tilt axis
    /// (using the axis name to do so). This will return false for a
    /// motor address of 0.
    /// </summary>
    /// <param name="motorAddress"></param>
    /// <returns></returns>
    public bool MotorAddressIsPanOrTilt(byte motorAddress) {
      // Looks only at the axis name, case-insensitively, and ignores AxisType; any address without
      // an axis gives false.
      var axis = AxisWithMotorAddress(motorAddress);
      return axis != null && axis.AxisName != null &&
        (axis.AxisName.ToLower().Contains("pan") ||
         axis.AxisName.ToLower().Contains("tilt"));
    }

    public bool PanAndTiltCalibrated {
      // PanAxis and TiltAxis each search the list again on every access.
      get { return PanAxis != null && TiltAxis != null && PanAxis.Calibrated && TiltAxis.Calibrated; }
    }

    public bool AxesOnline {
      get { return List.Any(axis => axis.Online); }
    }

    public bool AxesOnlineEnabledCalibrated {
      get { return List.Any(axis => axis.OnlineEnabledCalibrated); }
    }

    public void ResetDiscovered() {
      foreach (var axis in List) {
        axis.Discovered = false;
      }
    }

    /// <summary>
    /// Mainly used when we return to the main panel so calls aren't queued
    /// up even though the motor is no longer in ContinuousMode.
    /// </summary>
    public void ClearContinuousMode() {
      // Only online axes whose speed is not already zero are written.
      foreach (var axis in List.Where(axis => axis.Online && !Global.FEqualZero(axis.ContinuousSpeed))) {
        axis.ContinuousSpeed = 0;
      }
    }

    public bool Calibrated {
      get { return CalibratedCount > 0; }
    }

    /// <summary>
    /// Counts online axes that are calibrated; ResetAllAxesDorvaNia uses the same filter for the
    /// axes it resets.
    /// </summary>
    private byte CalibratedCount {
      get { return (byte)List.Count(axis => axis.Online && axis.Calibrated); }
    }

    /// <summary>
    /// Posts MotorCalibrated, carrying an address and position of 0, before CalibrationCompleted.
    /// </summary>
    private void PostResetAllAxesNotification() {
      // calibrate/set zero gui changed/issue position commands

      Dictionary<string, float> userInfo = new Dictionary<string, float>() {
        {"mAddr", 0},
        {"mPos", 0}
      };

      // Send browser a notification to reset the position on axes.
      NotificationCenterManager.Instance.PostNotification("MotorCalibrated", new Notification(null, userInfo));
      NotificationCenterManager.Instance.PostNotification("CalibrationCompleted");
    }

    /// <summary>
    /// Takes the count before starting the worker. With zero it returns before posting
    /// CalibrationStarted, so no completion notification follows either.
    /// </summary>
    private void ResetAllAxesDorvaNia() {
      int totalCount = CalibratedCount;

      // No-op if nothing to calibrate
      if (totalCount == 0) {
        return;
      }

      NotificationCenterManager.Instance.PostNotification("CalibrationStarted");

      // Calibrating all motors takes time because we have to wait for
      // each motor to finish calibrating before going onto the next one.
      BackgroundWorker bw = new BackgroundWorker();
      // Runs on a BackgroundWorker thread so the per-axis waits do not block the caller.
      bw.DoWork += (s, e) => {
        // Iterate through all online motors with calibration status on
        foreach (Axis axis in List.Where(axis => axis.Online && axis.Calibrated)) {
          axis.ResetAxis(Brain.IsDorvaNia, false);
          // The waits apply only when Brain is online; offline, the loop runs without pausing.
          Thread.Sleep(Brain.Online ? 500 : 0);
        }

        Brain.SendBackupCalibration(KCBackupAction.Clear);

        // Wait longer if Brain is online so the calibration can finish
        // and the messaging doesn't get stepped on.
        Thread.Sleep(Brain.Online ? 1500 * totalCount : 0);
        return;
      };

      // Runs after DoWork returns, so the notifications follow every reset and the backup clear.
      bw.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs args) {
        LogHelper.SendVerbose("Completing ResetAllAxis....");
        PostResetAllAxesNotification();
      };

      LogHelper.SendVerbose("Starting ResetAllAxis....");
      bw.RunWorkerAsync();
    }

    /// <summary>
    /// Posts CalibrationStarted even when no axis is calibrated. Unlike the DorvaNia path, it
    /// resets axes inline and does not wait between them.
    /// </summary>
    private void ResetAllAxesSecondShooter() {
      NotificationCenterManager.Instance.PostNotification("CalibrationStarted");

      // The soft reset for address 0 is sent before the backup clear and before the per-axis
      // resets.
      Network.SendResetAxis(0, ResetAxisKind.Soft);

      Brain.SendBackupCalibration(KCBackupAction.Clear);
      foreach (Axis motor in List.Where(axis => axis.Online && axis.Calibrated)) {
        motor.ResetAxis(false, false);
      }

      // 0.5 second is trade-off between allowing time to process calibration
      // responses and feeling responsive in MCB.
      Global.Perform(TimeSpan.FromSeconds(0.5), delegate {
        // calibrate/set zero gui changed/issue position commands
        PostResetAllAxesNotification();
      });
    }

    /// <summary>
    /// Public entry point; Brain.IsDorvaNia chooses between the background-worker path and the
    /// timer path.
    /// </summary>
    public void ResetAllAxes() {
      if (Brain.IsDorvaNia) {
        ResetAllAxesDorvaNia();
      }
      else {
        ResetAllAxesSecondShooter();
      }
    }

    public void ResetLastMotorValues() {
      foreach (var axis in List) {
        axis.ResetLastMotorValues();
      }
    }

    /// <summary>
    /// This returns true if any online axis are in motion.
    /// Setting this value will set all the online axes motion state to the
    /// value provided. There should be no reason to set this to false though.
    /// </summary>
    /// <value><c>true</c> if axes in motion; otherwise, <c>false</c>.</value>
    public bool AxesInMotion {
      // The getter and the setter both consider only online axes; offline axes keep their InMotion
      // value when this is set.
      get { return AxesInMotionCount > 0; }
      set {
        foreach (var axis in List.Where(axis => axis.Online)) {
          axis.InMotion = value;
        }
      }
    }

    public int AxesInMotionCount {
      get { return List.Count(axis => axis.Online && axis.InMotion); }
    }

    public void CheckLockStateOnAllAxes() {
      // KC Remote's lock state may have changed. Check if each axis is still locked.
      foreach (var axis in List) {
        axis.CheckLockState();
      }
    }

    public void SetSpeedZero() {
      foreach (var axis in List.Where(axis => axis.Online)) {
        axis.SetSpeedZero();
      }
    }

    /// <summary>
    /// An online report may create the axis, subject to address 0 and the kMaxAxis limit. An
    /// offline report only updates an existing axis, so it never adds one.
    /// </summary>
    public void MotorInfoReceived(MotorInfo motorInfo) {
      Axis axis = motorInfo.OnlineStatus ?
        CheckCreateAxisWithAddress(motorInfo.MotorAddress) :
        AxisWithMotorAddress(motorInfo.MotorAddress);
      if (axis == null) {
        return;
      }
      axis.UpdateFromMotorInfo(motorInfo);
    }

    public void MotorStatusReceived(MotorInfo motorInfo) {
      // Same lookup rule as MotorInfoReceived: only an online report can create the axis.
      Axis axis = motorInfo.OnlineStatus ?
        CheckCreateAxisWithAddress(motorInfo.MotorAddress) :
        AxisWithMotorAddress(motorInfo.MotorAddress);
      if (axis == null) {
        return;
      }
      axis.UpdateFromMotorInfo(motorInfo);
    }

    public void MotorPositionReceived(byte motorAddress, float position) {
      foreach (var axis in List.Where(axis => axis.MotorAddr == motorAddress)) {
        axis.MotorPositionReceived(position);
        // Stops after the first axis with this address, so any later duplicates are not updated.
        break;
      }
    }

    /// <summary>
    /// An end position of 0 resets the axis, one equal to Int32.MinValue sets MarkBeginPos to 0,
    /// and any other value such as 1234.5 becomes MarkEndPos. Only the first matching axis is
    /// handled.
    /// </summary>
    public void MotorCalibratedReceived(byte motorAddress, float endPosition) {
      foreach (var axis in List.Where(axis => axis.MotorAddr == motorAddress)) {
        if (Global.FEqual(endPosition, 0)) {
          axis.ResetAxis(false, true);
        } else if (Global.FEqual(endPosition, Int32.MinValue)) {
          axis.MarkBeginPos = 0;
        } else {
          axis.MarkEndPos = endPosition;
        }
        break;
      }
    }

    public void EncLossProtectionReceived(byte motorAddress, EncLossState status) {
      // Has no break, so every axis with this address receives the state.
      foreach (var axis in List.Where(axis => axis.MotorAddr == motorAddress)) {
        axis.EncLossState = status;
      }
    }

    /// <summary>
    /// Keeps at most one IPos axis in Input. Setting one to Input forces all other IPos axes,
    /// online or not, to Output; setting one to Output changes nothing else.
    /// </summary>
    public void EnsureSingleAuxInput(Axis modifiedAxis) {
      if (modifiedAxis.IPosAuxState == IPosAuxState.Input) {
        foreach (var axis in List) {
          if (axis.IsIPos && axis != modifiedAxis) {
            axis.IPosAuxState = IPosAuxState.Output;
          }
        }
      }
    }

    public void UpdateAuxInputByMotorAddress(byte motorAddr) {
      foreach (var axis in List) {
        if (axis.IsIPos) {
          // For example, address 3 makes IPos axis 3 the Input and every other IPos axis an
          // Output. An address that matches no axis leaves all of them as Output. Non-IPos axes
          // are untouched.
          axis.IPosAuxState = motorAddr == axis.MotorAddr ? IPosAuxState.Input : IPosAuxState.Output;
        }
      }
    }

    public Axis AxisWithInputSelected() {
      foreach (var axis in List) {
        // Offline IPos axes are skipped even if they are marked Input.
        if (axis.Online && axis.IsIPos && axis.IPosAuxState == IPosAuxState.Input) {
          return axis;
        }
      }
      return null;
    }

    public List<string> IPosAxisList() {
      // The placeholder sits at index 0, so each axis name is at its position among online IPos
      // axes plus one.
      List<string> strList = new List<string>() { "<None Selected>" };
      foreach (var axis in List) {
        if (axis.Online && axis.IsIPos) {
          strList.Add(axis.AxisName);
        }
      }
      return strList;
    }

    /// <summary>
    /// When attempting to connect to Brain, if an error was received then
    /// force an auto-clear BEFORE connecting.
    /// </summary>
    public void ClearAllBrainErrors() {
      foreach (var axis in List) {
        axis.ClearAllBrainErrors();
      }
    }

    public Axis AxisUsingLimitSwitchInput(LimitSwitchInput limitSwitchInput) {
      // Developer mode removes the requirement that the axis type supports auto-calibration.
      return List.FirstOrDefault(axis => (axis.AxisTypeCanBeAutoCalibrated || DeveloperHelper.DeveloperMode) && axis.LimitSwitchInput == limitSwitchInput);
    }

    public bool AutoCalibrationNeededOnAny {
      get { return List.Any(axis => axis.AutoCalibrationNeeded); }
    }

    public bool AutoCalibrationNeededAndReadyOnAll {
      // Axes that do not need calibration count as ready, so an empty list also yields true.
      get { return List.All(axis => (!axis.AutoCalibrationNeeded || axis.AutoCalibrationNeededAndReady)); }
    }

    public bool LimitSwitchTrippedOnAny {
      get { return List.Any(axis => axis.SwitchIsTriggered); }
    }

    public void StartAutoCalibration() {
      foreach (var axis in List) {
        if (axis.AutoCalibrationNeeded) {
          axis.StartAutoCalibration();
        }
      }
    }

    public void ResetEnabled() {
      foreach (var axis in List) {
        axis.Enabled = false;
      }
    }

    public void SetToDefault() {
      foreach (var axis in List) {
        axis.SetToDefault();
      }
    }

    public void SelectFirstDiscoveredAxis() {
      // Keeps the current axis if it is discovered. Otherwise it selects the first discovered
      // axis, or List[0] if none is, through the setter so its side effects apply.
      if (!selectedAxis.Discovered) {
        var axis = List.FirstOrDefault(a => a.Discovered);
        SelectedAxis = axis ?? List[0];
      }
    }

    public void UpdateGraphDimensions() {
      foreach (var axis in List) {
        axis.UpdateGraphDimensions();
      }
    }

    public void ClearAllHandles() {
      foreach (var axis in List) {
        axis.ClearAllHandles();
      }
    }

    public void DeleteAllKeyMarks() {
      foreach (var axis in List) {
        axis.DeleteAllKeyMarks();
      }
    }

    public void DeleteAllKeyFrames() {
      foreach (var axis in List) {
        axis.DeleteAllKeyFrames();
      }
    }

    /// <summary>
    /// Bracketing the per-axis recordings in one undo group lets a single undo revert the key frame
    /// on every axis.
    /// </summary>
    public void RecordKeyFrame(int currentXPos) {
      // begin undo group
      UndoManager.BeginGroup();

      foreach (var axis in List) {
        axis.RecordKeyFrame(currentXPos);
      }

      // end undo group
      UndoManager.EndGroup();
    }

    public void SetAllToFirstKeyFrame() {
      foreach (var axis in List.Where(axis => axis.OnlineWithKeyFrame)) {
        // Applies to online axes that have key frames, and moves each one to the position of its
        // first key frame.
        axis.NormalCurrentPos = axis.KeyFrames[0].Position;
      }
    }

    /// <summary>
    /// Counts the axes that would take part in a run: online, enabled, calibrated and with key
    /// frames.
    /// </summary>
    private byte TrajectoryAxesCount {
      get {
        byte keyframedAxisCount = 0;
        foreach (var axis in List) {
          if (axis.OnlineEnabledCalibratedWithKeyFrames) {
            keyframedAxisCount++;
          }
        }
        return keyframedAxisCount;
      }
    }

    public bool TrajectoryAxesExist {
      get { return TrajectoryAxesCount > 0; }
    }

    public void CreateCurvePoints() {
      foreach (var axis in List.Where(axis => axis.OnlineWithKeyFrame)) {
        axis.CreateCurvePoints();
      }
    }

    public void CreateMultiLapseCurvePoints(int points) {
      foreach (var axis in List.Where(axis => axis.OnlineEnabledCalibratedWithKeyFrames)) {
        axis.CreateMultiLapseCurvePoints(points);
      }
    }

    public void CreateTrajectoryCSV() {
      foreach (var axis in List.Where(axis => axis.OnlineWithKeyFrames)) {
        // Writes one file per axis to the desktop, for example Win-2.csv for address 2; an
        // existing file of that name is overwritten.
        string dtPath = string.Format("{0}\\Win-{1}.csv", Platform.DesktopFolder, axis.MotorAddr);
        var csvLines = axis.CreateTrajectoryCSV();
        File.WriteAllLines(dtPath, csvLines.ToArray());
      }
    }

    public void SendPositionForTime(float timeValue) {
      foreach (var axis in List.Where(axis => axis.OnlineEnabledCalibratedWithKeyFrames)) {
        axis.SendPositionForTime(timeValue);
      }
    }

    /// <summary>
    /// Returns the larger of Brain.MinimumRunTime and each qualifying axis's own minimum; for
    /// example 10 s from Brain and axes needing 8 s and 12 s give 12 s.
    /// </summary>
    public TimeSpan MinimumRunTime {
      get {
        TimeSpan runtime = Brain.MinimumRunTime;
        foreach (var axis in List.Where(axis => axis.OnlineEnabledCalibratedWithKeyFrames)) {
          TimeSpan axisDurationTime = axis.CalculateMinimumRunTime();
          if (axisDurationTime > runtime) {
            runtime = axisDurationTime;
          }
        }
        return runtime;
      }
    }

    public TimeSpan TimeToFirstKeyFrame {
      get {
        // Starts from MinimumRunTime, so the result is never shorter than it.
        TimeSpan runtime = MinimumRunTime;
        foreach (var axis in List.Where(axis => axis.OnlineEnabledCalibratedWithKeyFrames)) {
          TimeSpan axisDurationTime = axis.CalculateTimeToFirstKeyFrame();
          if (axisDurationTime > runtime) {
            runtime = axisDurationTime;
          }
        }
        return runtime;
      }
    }

    public TimeSpan RapidReverseDuration {
      get {
        TimeSpan minRunTime = MinimumRunTime;
        // Scales the run time by the speed percentage; for example 60 s at speed 200 gives 30 s,
        // and at speed 50 gives 120 s.
        var rapidRevDuration = TimeSpan.FromSeconds(minRunTime.TotalSeconds / (Brain.RapidReverseSpeed / 100d));
        LogHelper.SendVerbose("RapidReverseDuration minRunTime={0} rapidRevSpeed={1} rapidRevDuration={2}", minRunTime, Brain.RapidReverseSpeed, rapidRevDuration);
        return rapidRevDuration;
      }
    }

    public void FixKeyFramesCloseToEnd() {
      foreach (var axis in List.Where(axis => axis.OnlineEnabledCalibratedWithKeyFrames)) {
        axis.FixKeyFramesCloseToEnd();
      }
    }

// This is for saving marks into an undo state between rapid reverses.
    public List<List<KeyMark>> SaveAllKeyMarks() {
      return (from axis in List
        select Axis.CopyKeyMarkList(axis.KeyMarks)).ToList();
    }

    public void RestoreKeyMarks(List<List<KeyMark>> axisList) {
      for (var i = 0; i < List.Count; i++) {
        List[i].KeyMarks = Axis.CopyKeyMarkList(axisList[i]);
      }
    }
    
    // This is for saving frames into an undo state between rapid reverses.
    public List<List<KeyFrame>> SaveAllKeyFrames() {
      return (from axis in List
        select Axis.CopyKeyFrameList(axis.KeyFrames)).ToList();
    }

    /// <summary>
    /// Restores by position, so the axis list must be in the same order as when SaveAllKeyFrames
    /// was called.
    /// </summary>
    public void RestoreKeyFrames(List<List<KeyFrame>> axisList) {
      for (var i = 0; i < List.Count; i++) {
        List[i].KeyFrames = Axis.CopyKeyFrameList(axisList[i]);
      }
    }

    public void CaptureAbsoluteKeyFrameTimes() {
      foreach (var axis in List) {
        axis.CaptureAbsoluteKeyFrameTimes();
      }
    }

    public TimeSpan FirstKeyFrameTime {
      get {
        // Takes the earliest first key frame time, starting from Brain.RunTime. If nothing is
        // earlier than the run time, the result is 0; for example, a 30 s run with axes at 5 s and
        // 12 s gives 5 s.
        double minTime = Brain.RunTime.TotalSeconds;
        foreach (var axis in List) {
          minTime = Math.Min(minTime, axis.FirstKeyFrameTime.TotalSeconds);
        }
        if (Global.DEqual(minTime, Brain.RunTime.TotalSeconds)) {
          minTime = 0.0;
        }
        return TimeSpan.FromSeconds(minTime);
      }
    }

    public TimeSpan LastKeyFrameTime {
      get {
        // Starting from 0 means an empty list, or only negative times, gives 0.
        double maxTime = 0;
        foreach (var axis in List) {
          maxTime = Math.Max(maxTime, axis.LastKeyFrameTime.TotalSeconds);
        }
        return TimeSpan.FromSeconds(maxTime);
      }
    }

    public void UpdateKeyFrameTimes(TimeSpan adjustTime) {
      foreach (var axis in List) {
        axis.UpdateKeyFrameTimes(adjustTime);
      }
    }

    /// <summary>
    /// A missing Axes node is skipped without any log. Each child is taken as an axis entry;
    /// out-of-range addresses and addresses with no motor in MotorList are logged and skipped. A
    /// new axis is added without the kMaxAxis count check, and the address range bounds how many
    /// can be added.
    /// </summary>
    public void ReadFromMoveXML(XmlNode rootNode) {
      // Ensure move file corresponds to Brain
      // The move file must contain an address which exists and
      // that axis must be able to be loaded.
      // This is enforced so that key marks and key frames are not
      // incorrectly set when the move file is incorrect.

      XmlNode axesNode = rootNode.SelectSingleNode("Axes");
      if (axesNode != null) {
        foreach (XmlNode axisNode in axesNode.ChildNodes) {
          byte axisMotorAddr = (byte)XMLHelper.ReadXMLInt(axisNode, "Address", 0);
          // MotorAddr takes precedence over Address; if neither is present the address is 0, which
          // is then rejected.
          axisMotorAddr = (byte)XMLHelper.ReadXMLInt(axisNode, "MotorAddr", axisMotorAddr);
          if (axisMotorAddr < 1 || axisMotorAddr > kMaxAxis) {
            LogHelper.LogError(string.Format("AxisList.ReadFromMoveXML invalid addr={0}", axisMotorAddr));
          } else if (MotorList.Inst.MotorWithAddress(axisMotorAddr) == null) { // A "MotorWithAddress" is required in Brain before adding an axis to AxesList
            LogHelper.LogError(string.Format("AxisList.ReadFromMoveXML no motor exists for addr={0}", axisMotorAddr));
          } else {
            var axis = AxisWithMotorAddress(axisMotorAddr);
            if (axis == null) {
              LogHelper.SendVerbose(string.Format("AxisList.ReadFromMoveXML adding an axis with addr={0}", axisMotorAddr));
              axis = AddAxis(axisMotorAddr);
            }
            // Parsing of the axis child node is left to the axis itself.
            axis?.ReadFromMoveXML(axisNode);
          }
        }
        LogHelper.SendVerbose(string.Format("AxisList (Move): {0}", ToString()));
      }
    }

    /// <summary>
    /// Nothing is written when rootNode has no OwnerDocument, as is the case when an XmlDocument
    /// itself is passed.
    /// </summary>
    public void WriteToMoveXML(System.Xml.XmlNode rootNode) {
      if (rootNode.OwnerDocument == null) {
        return;
      }

      System.Xml.XmlNode axesNode = rootNode.AppendChild(rootNode.OwnerDocument.CreateElement("Axes"));
      // Writes every axis, online or not, whereas ReadFromMoveXML applies only to addresses that
      // have a motor.
      foreach (Axis axis in List) {
        axis.WriteToMoveXML(axesNode);
      }
    }
  }

  #endregion
}
