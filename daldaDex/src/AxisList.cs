/*
 * Keeps a fixed pool of axis objects in a static list and provides lookup, selection, bulk
 * operations, timing queries and XML persistence over it. Initialize must run first: it fills the
 * list with kMaxAxis default axes and selects the first one, and SelectedAxis,
 * SelectFirstDiscoveredAxis and index lookups rely on that. Incoming motor messages and XML loads
 * go through CreateAxisWithMotorAddress, which reuses the axis with a matching address or claims
 * the first one whose address is 0, so no method here adds axes after Initialize. Most bulk
 * operations first filter by the Online, Calibrated, Enabled and keyframe flags and then call the
 * same method on each remaining axis. ResetAllAxes chooses a background-worker path or a timed
 * path depending on Brain.IsDorvaNia, and both end by posting MotorCalibrated and
 * CalibrationCompleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml;
using DevExpress.XtraEditors;
using RestSharp.Extensions;
using ThreadState = System.Threading.ThreadState;

namespace daldaDex {
	static class AxisList {
		public const int kMaxAxis = 10;
		/// <summary>
		/// Null until Initialize runs; the SelectedAxis setter and SelectFirstDiscoveredAxis
		/// dereference it without a check.
		/// </summary>
		private static Axis selectedAxis;

		public static List<Axis> List { get; } = new List<Axis>();

		/// <summary>
		/// Appends rather than replaces, so a second call would leave 2 * kMaxAxis axes in the
		/// list.
		/// </summary>
		public static void Initialize() {
			for (int a = 0; a < AxisList.kMaxAxis; a++) {
				var axis = new Axis();
				AxisList.List.Add(axis);
				// Default numbers are 1-based, so slots 0..9 get 1..10, the same numbering
				// SetAllToDefault uses.
				axis.SetToDefault(a + 1);
			}
			AxisList.selectedAxis = AxisList.AxisAtIndex(0);
		}

		// returns the number of axes
		public static int Count => AxisList.List.Count;

		// returns the index of a certain axis
		public static int IndexOf(Axis axis) => AxisList.List.IndexOf(axis);

		/// <summary>
		/// An index outside 0..Count-1 throws ArgumentOutOfRangeException instead of returning
		/// null.
		/// </summary>
		public static Axis AxisAtIndex(int index) => AxisList.List[index];

		//---Accessors
		public static Axis AxisWithMotorAddress(byte motorAddress) {
			// Returns the first match or null; asking for address 0 returns the first unclaimed
			// slot, which CreateAxisWithMotorAddress relies on.
			return AxisList.List.FirstOrDefault(axis => axis.MotorAddress == motorAddress);
		}

		public static Axis AxisWithAxisName(string axisName) {
			foreach (var a in AxisList.List) {
				// Axes with a null name are skipped; the comparison is an exact, case-sensitive
				// string match.
				if (a.AxisName != null && a.AxisName.Equals(axisName)) return a;
			}

			return null;
		}

		// returns the axis with the given type (nil if none of the given type is present
		private static Axis AxisWithType(AxisType dType) {
			// Only online axes count, so an offline axis of the requested type still yields null.
			return AxisList.List.FirstOrDefault(axis => axis.Online && axis.AxisType == dType);
		}

		// checks if any axes are online
		public static bool AxesOnline => AxisList.List.Any(axis => axis.Online);

		// checks if any axes are online, enabled, and calibrated
		public static bool AxesOnlineEnabledCalibrated => AxisList.List.Any(axis => axis.OnlineEnabledCalibrated);

		// checks if any axes are online and calibrated
		public static bool Calibrated => AxisList.List.Any(axis => axis.Online && axis.Calibrated);

		// Gets the axis values of the selected axis
		public static Axis SelectedAxis {
			get { return AxisList.selectedAxis; }
			set {
				// Assigning the axis that is already selected does nothing, so no handles are
				// cleared and no notification is posted.
				if (value != AxisList.selectedAxis) {
					// Continuous motion on the previous axis is stopped before the switch, so it
					// does not keep running after it is deselected.
					AxisList.selectedAxis.ContinuousSpeed = 0;
					AxisList.selectedAxis = value;
					// Handles and last motor values are reset on every axis, not only on the two
					// involved, before listeners are told about the change.
					AxisList.ClearAllHandles();
					AxisList.ResetLastMotorValues();
					NotificationCenterManager.Instance.PostNotification("UpdateCurrentAxis");
				}
			}
		}

		public static Axis PanAxis => AxisList.AxisWithType(AxisType.Pan);

		public static Axis TiltAxis => AxisList.AxisWithType(AxisType.Tilt);

		public static Axis TurntableAxis => AxisList.AxisWithType(AxisType.Turntable);

		// checks if we have valid pan and tilt axes
		public static bool PanAndTiltExist {
			get {
				bool panExists = false;
				bool tiltExists = false;
				// Only online axes are considered, and the loop returns as soon as both types have
				// been seen; for example, pan in slot 2 and tilt in slot 4 return true at slot 4.
				foreach (var axis in AxisList.List) {
					if (axis.Online) {
						panExists = panExists || (axis.AxisType == AxisType.Pan);
						tiltExists = tiltExists || (axis.AxisType == AxisType.Tilt);
						if (panExists & tiltExists) return true;
					}
				}
				return false;
			}
		}

		public static bool MotorAddressIsPanOrTilt(byte motorAddress) {
			var axis = AxisList.AxisWithMotorAddress(motorAddress);
			// Matches by a case-insensitive substring of the name rather than by AxisType, so a
			// name such as "Pan Head" counts.
			return (axis != null) && (axis.AxisName.ToLower().Contains("pan") || axis.AxisName.ToLower().Contains("tilt"));
		}

		/// <summary>
		/// Each of PanAxis and TiltAxis is looked up twice, and both must be online as well as
		/// calibrated.
		/// </summary>
		public static bool PanAndTiltCalibrated => (AxisList.PanAxis != null) && (AxisList.TiltAxis != null) && AxisList.PanAxis.Calibrated &&
		                                           AxisList.TiltAxis.Calibrated;

		// this method is used to create new axes
		public static Axis CreateAxisWithMotorAddress(byte motorAddress) {
			// Address 0 marks a free slot, so it cannot be claimed by a device.
			if (motorAddress == 0)   // 0 is not a valid motor address
				return null;
			Axis axis = AxisList.AxisWithMotorAddress(motorAddress);
			// Example: address 5 with no match takes the first axis whose address is 0 and sets it
			// to 5; if no free slot is left, an error is logged and null is returned.
			if (axis == null) {
				axis = AxisList.AxisWithMotorAddress(0);
				if (axis == null) 
					LogHelper.SendError("Unable to create new axis with motor address: {0}", motorAddress);
				else 
					axis.MotorAddress = motorAddress;
			}
			return axis;
		}

		//---Convenience Methods

		// sets all axis values to their factory default
		public static void SetAllToDefault() {
			for (int i = 0; i < AxisList.List.Count; i++) AxisList.List[i].SetToDefault(i + 1);
		}

		// sets all axes values to their max values
		public static void SetMaxMaxValues() {
			foreach (var axis in AxisList.List) axis.SetMaxMaxValues();
		}

		// various convenience methods that work on all axes
		public static void ResetDiscovered() {
			foreach (var axis in AxisList.List) axis.Discovered = false;
		}

		public static void ResetKeyFrameEnabled() {
			foreach (var axis in AxisList.List) axis.Enabled = false;
		}

		/// <summary>
		/// Unlike ResetKeyFrameEnabled, this also empties each axis's keyframes and keymarks.
		/// </summary>
		public static void ResetMove() {
			foreach (var axis in AxisList.List) {
				axis.Enabled = false;
				axis.KeyFrames.Clear();
				axis.KeyMarks.Clear();
			}
		}

		public static void SelectFirstDiscoveredAxis() {
			// When no axis is discovered, it falls back to slot 0; the setter ignores the
			// assignment if that axis is already selected.
			if (!AxisList.selectedAxis.Discovered)
				AxisList.SelectedAxis = AxisList.List.FirstOrDefault(axis => axis.Discovered) ?? AxisList.List[0];
		}

		public static void DeleteAllKeyFrames() {
			foreach (var axis in AxisList.List) axis.DeleteAllKeyFrames();
		}

		public static void DeleteAllKeyMarks() {
			foreach (var axis in AxisList.List) axis.DeleteAllKeyMarks();
		}

		// sets all axes' keyframes and speed
		public static void RecordKeyFrame(int currentXPos) {
			// All axes record inside one undo group, so a single undo reverts the keyframe on
			// every axis together.
			UndoManager.BeginGroup();
			foreach (var axis in AxisList.List) axis.RecordKeyFrame(currentXPos);
			UndoManager.EndGroup();
		}

		public static void UpdateGraphDimensions() {
			foreach (var axis in AxisList.List) axis.UpdateGraphDimensions();
		}

		public static void ClearAllHandles() {
			foreach (var axis in AxisList.List) axis.ClearAllHandles();
		}

		public static void ResetLastMotorValues() {
			foreach (var axis in AxisList.List) axis.ResetLastMotorValues();
		}

		// resets all axes back to normal
		private static void ResetAllAxesDorvaNia() {
			// The count is captured before the worker starts and later scales the final wait; for
			// example, 3 calibrated axes give 4500 ms when the Brain is online.
			int totalCount = AxisList.CalibratedAxesCount;
			// With no calibrated online axes it returns before posting CalibrationStarted, so
			// neither start nor completion notifications are sent.
			if (totalCount == 0) return;
			NotificationCenterManager.Instance.PostNotification("CalibrationStarted");
			var resetAllthread = new BackgroundWorker();
			// Runs on a background thread, resetting one axis at a time with a 500 ms pause
			// between axes while the Brain is online and no pause otherwise.
			resetAllthread.DoWork += (s, e) => {
				foreach (var motor in AxisList.List.Where(axis => axis.Online && axis.Calibrated)) {
					motor.ResetAxis(Brain.IsDorvaNia, false);
					System.Threading.Thread.Sleep((Brain.Online ? 500 : 0));
				}
				// The backup calibration is cleared only after every axis has been reset.
				Brain.SendBackupCalibration(KCBackupAction.Clear);
				System.Threading.Thread.Sleep((Brain.Online ? 1500 * totalCount : 0));
			};
			// BackgroundWorker raises this on the synchronization context of the thread that
			// started it, so the notifications reach UI listeners on that thread when the worker
			// is started from the UI.
			resetAllthread.RunWorkerCompleted += (sender, args) => {
				LogHelper.SendMsg("Completing ResetAllAxis....");
				// The MotorCalibrated notification carries motorAddress and position both set to
				// 0.
				var userInfo = new Dictionary<string, float>
				{
					{"motorAddress", 0},
					{"position", 0}
				};
				NotificationCenterManager.Instance.PostNotification("MotorCalibrated", new Notification(null, userInfo));
				NotificationCenterManager.Instance.PostNotification("CalibrationCompleted");
			};
			LogHelper.SendMsg("Starting ResetAllAxis....");
			resetAllthread.RunWorkerAsync();
		}

		private static void ResetAllAxesSecondShooter() {
			NotificationCenterManager.Instance.PostNotification("CalibrationStarted");
			// One reset is sent for address 0 before the individual axes are reset.
			Network.SendResetAxis(0, ResetAxisKind.Soft);
			foreach (var axis in AxisList.List.Where(axis => axis.Online && axis.Calibrated)) 
				axis.ResetAxis(false, false);
			// Completion is posted after a fixed 0.5 s no matter how many axes were reset, unlike
			// the DorvaNia path.
			Global.Perform(TimeSpan.FromSeconds(0.5), _ => {
				var userInfo = new Dictionary<string, float>
				{
					{"motorAddress", 0},
					{"position", 0}
				};
				NotificationCenterManager.Instance.PostNotification("MotorCalibrated", new Notification(null, userInfo));
				NotificationCenterManager.Instance.PostNotification("CalibrationCompleted");
			});
		}

		public static void ResetAllAxes() {
			if (Brain.IsDorvaNia)
				AxisList.ResetAllAxesDorvaNia();
			else
				AxisList.ResetAllAxesSecondShooter();
		}

		public static void SetAllToFirstKeyFrame() {
			foreach (var axis in AxisList.List.Where(axis => axis.OnlineWithKeyFrame)) {
				// The OnlineWithKeyFrame filter is what makes indexing KeyFrames[0] valid here.
				axis.NormalCurrentPos = axis.KeyFrames[0].Position;
			}
		}

		public static void SetSpeedZero() {
			foreach (var axis in AxisList.List.Where(axis => axis.Online)) {
				axis.SetSpeedZero();
			}
		}

		public static void EnsureSingleAuxInput(Axis modifiedAxis) {
			// Acts only when the modified axis has just become an input; every other IPos axis is
			// switched to output, so at most one stays an input.
			if (modifiedAxis.IPosAuxState != IPosAuxState.Input) return;
			foreach (var axis in AxisList.List) {
				if (axis.IsIPos && (axis != modifiedAxis)) {
					axis.IPosAuxState = IPosAuxState.Output;
				}
			}
		}

		public static void UpdateAuxInputByMotorAddress(byte motorAddr) {
			foreach (var axis in AxisList.List) {
				// An address that matches no IPos axis switches every IPos axis to output.
				if (axis.IsIPos) axis.IPosAuxState = (motorAddr == axis.MotorAddress) ? IPosAuxState.Input : IPosAuxState.Output;
			}
		}

		public static Axis AxisWithInputSelected() {
			foreach (var axis in AxisList.List) {
				if (axis.Online && axis.IsIPos && axis.IPosAuxState == IPosAuxState.Input) return axis;
			}
			return null;
		}

		public static List<string> IPosAxisList() {
			// The placeholder takes index 0, so entry i of the result is the i-th online IPos axis
			// only from index 1 onward.
			var retList = new List<string> {"<None Selected>"};
			foreach (var axis in AxisList.List) {
				if (axis.Online && axis.IsIPos) retList.Add(axis.AxisName);
			}
			return retList;
		}
	

		public static bool AxesInMotion {
			get { return AxisList.List.Any(axis => axis.Online && axis.InMotion); }
			// Setting the value changes only online axes, which matches the online filter used by
			// the getter.
			set { foreach (var axis in AxisList.List.Where(axis => axis.Online)) axis.InMotion = value; }
		}

		public static int AxesInMotionCount => AxisList.List.Count(axis => axis.Online && axis.InMotion);

		public static void ClearContinuousMode() {
			// Uses a tolerant zero test, so only axes whose speed is clearly nonzero are written.
			foreach (var axis in AxisList.List.Where(axis => axis.Online && ! Global.FEqualZero(axis.ContinuousSpeed))) 
				axis.ContinuousSpeed = 0;
		}

		public static void ClearAllBrainErrors() {
			foreach (var axis in AxisList.List) axis.ClearAllBrainErrors();
		}

		// Received when an axis is discovered... first message of this kind
		public static void MotorInfoReceived(MotorInfo motorInfo) {
			// Returns null for address 0 or when no free slot remains, and the null-conditional
			// calls then skip both updates.
			Axis axis = AxisList.CreateAxisWithMotorAddress(motorInfo.MotorAddress);
			axis?.UpdateFromMotorInfo(motorInfo);
			axis?.GetAdditionalMotorInfo();
		}

		public static void MotorStatusNotificationReceived(MotorInfo motorInfo) {
			Axis axis = AxisList.CreateAxisWithMotorAddress(motorInfo.MotorAddress);
			axis?.UpdateFromMotorInfo(motorInfo);
		}

		public static void MotorPositionReceived(byte motorAddress, float position) {
			// The break means only the first axis with this address is updated.
			foreach (var axis in AxisList.List.Where(axis => axis.MotorAddress == motorAddress)) {
				axis.MotorPositionReceived(position);
				break;
			}
		}

		public static void MotorCalibratedReceived(byte motorAddress, float endPosition) {
			foreach (var axis in AxisList.List.Where(axis => axis.MotorAddress == motorAddress)) {
				// Three cases: an end position of 0 resets the axis, the value -2.1474836e+09 sets
				// MarkBeginPos to 0, and any other value becomes MarkEndPos (12.5 gives MarkEndPos
				// 12.5).
				if (Global.FEqual(endPosition, 0.0f))
					axis.ResetAxis(false, true);
				else if (Global.FEqual(endPosition, -2.1474836e+09f))
					axis.MarkBeginPos = 0.0f;
				else
					axis.MarkEndPos = endPosition;
				break;
			}
		}

		public static void EncLossProtectionReceived(byte motorAddress, EncLossState status) {
			// No break here, so every axis sharing the address receives the state.
			foreach (var axis in AxisList.List.Where(axis => axis.MotorAddress == motorAddress)) {
				axis.EncLossState = status;
			}
		}

		public static void AutoCalibrationReceived(byte motorAddress, float speed, float accel, float motorCurrent, float homePosition) {
			foreach (var axis in AxisList.List.Where(axis => axis.MotorAddress == motorAddress)) 
				axis.AutoCalibrationReceived(speed, accel, motorCurrent, homePosition);
			// SettingsChanged is posted even when no axis matched the address.
			NotificationCenterManager.Instance.PostNotification("SettingsChanged");
		}

		//---private accessors

		//gets the number of trajectory axes
		private static byte TrajectoryAxesCount {
			get {
				// The counters are bytes, which is enough for the ten-axis pool that Initialize
				// builds.
				byte count = 0;
				foreach (var axis in AxisList.List)
					if (axis.OnlineEnabledCalibratedWithKeyFrames) count++;
				return count;
			}
		}

		//gets the number of calibrated axes
		private static byte CalibratedAxesCount {
			get {
				byte count = 0;
				foreach (var axis in AxisList.List)
					if (axis.Online && axis.Calibrated) count++;
				return count;
			}
		}

		//---public accessors
		// checks if we have any axes in trajectory
		public static bool TrajectoryAxesExist => AxisList.TrajectoryAxesCount>0;

		public static void CreateCurvePoints() {
			foreach (var axis in AxisList.List.Where(axis => axis.OnlineWithKeyFrame)) axis.CreateCurvePoints();
		}

		public static void CreateTrajectoryCSV() {
			foreach (var axis in AxisList.List.Where(axis => axis.OnlineWithKeyFrames)) {
				// Writes one file per axis to the desktop folder, named by motor address (address
				// 3 gives Win-3.csv) and overwritten on each run.
				string savePath = string.Format("{0}\\Win-{1}.csv", Global.DesktopFolder, axis.MotorAddress);
				List<string> trajectories = axis.CreateTrajectoryCSV();
				File.WriteAllLines(savePath, trajectories.ToArray());
			}
			// The upload is called once, after every file is written, even if no axis qualified.
			Dropbox.SendCsvFilesToDropbox();
		}

		public static void SendPositionForTime(float timeValue) {
			foreach (var axis in AxisList.List.Where(axis => axis.OnlineEnabledCalibratedWithKeyFrames)) axis.SendPositionForTime(timeValue); 
		}

		public static TimeSpan MinimumRunTime {
			get {
				// Starts from the global minimum, so the result is the longest axis time but never
				// less than Global.MinimumRunTime.
				TimeSpan rTime = Global.MinimumRunTime;
				foreach (var axis in AxisList.List.Where(
					axis => axis.OnlineEnabledCalibratedWithKeyFrames)) {
					TimeSpan aTime = axis.CalculateMinimumRunTime();
					if (aTime > rTime) rTime = aTime;
				}
				return rTime;
			}
		}

		public static TimeSpan TimeToFirstKeyFrame {
			get {
				// Starts from MinimumRunTime, so the result is never shorter than the minimum run
				// time.
				TimeSpan rTime = AxisList.MinimumRunTime;
				foreach (var axis in AxisList.List.Where(
					axis => axis.OnlineEnabledCalibratedWithKeyFrames)) {
					TimeSpan tTime = axis.CalculateTimeToFirstKeyFrame();
					if (tTime > rTime) rTime = tTime;
				}
				return rTime;
			}

		}

		public static TimeSpan RapidReverseDuration {
			get {
				var rTime = AxisList.MinimumRunTime;
				// The speed is a percentage; for example, a 20 s minimum at 200 gives 20 / 2 = 10
				// s, while a speed of 0 gives infinity, which TimeSpan.FromSeconds rejects with an
				// OverflowException.
				TimeSpan retval = TimeSpan.FromSeconds(rTime.TotalSeconds / (Global.RapidReverseSpeed / 100d));
				LogHelper.SendVerbose("RapidReverseDuration minRunTime={0} rapidRevSpeed={1} rapidRevDuration={2}", rTime, Global.RapidReverseSpeed, retval);
				return retval;
			}
		}

		// used when creating a backup of the move
		public static List<List<KeyFrame>> SaveAllKeyFrames() {
			// Returns one copied list per axis in list order, including offline axes, which is the
			// order and count the Restore methods index by.
			return AxisList.List.Select(axis => Axis.CopyKeyFrameList(axis.KeyFrames)).ToList();
		}

		// use to copying the backup back over to the keyframes array
		public static void RestoreKeyFrames(List<List<KeyFrame>> axisList) {
			// The backup must have at least Count entries, each matched to an axis by position.
			for (int i = 0; i < AxisList.List.Count; i++) AxisList.List[i].KeyFrames = Axis.CopyKeyFrameList(axisList[i]);
		}

		// used when creating a backup of the move
		public static List<List<KeyMark>> SaveAllKeyMarks() {
			return AxisList.List.Select(axis => Axis.CopyKeyMarkList(axis.KeyMarks)).ToList();
		}

		// use to copying the backup back over to the keymarks array
		public static void RestoreKeyMarks(List<List<KeyMark>> axisList) {
			for (int i = 0; i < AxisList.List.Count; i++) AxisList.List[i].KeyMarks = Axis.CopyKeyMarkList(axisList[i]);
		}

		// Capture absolute key frame times for undone/redo purposes
		public static void CaptureAbsoluteKeyFrameTimes() {
			foreach (var axis in AxisList.List) axis.CaptureAbsoluteKeyFrameTimes();
		}

		public static TimeSpan FirstKeyFrameTime {
			get {
				// Starts at the run time and takes the minimum; with a 60 s run time and axes
				// whose first keyframes are at 12 s and 60 s, the result is 12 s.
				double ftime = Global.RunTime.TotalSeconds;

				foreach (var axis in AxisList.List) {
					ftime = Math.Min(ftime, axis.FirstKeyFrameTime.TotalSeconds);
				}

				// If no axis is earlier than the run time, the result is reported as 0 instead of
				// the run time.
				if (Global.DEqual(ftime, Global.RunTime.TotalSeconds)) ftime = 0;
				return TimeSpan.FromSeconds(ftime);
			}
		}

		public static TimeSpan LastKeyFrameTime {
			get {
				// Starting from 0 means the result is 0 when no axis has a later keyframe.
				double ltime = 0;

				foreach (var axis in AxisList.List) {
					ltime = Math.Max(ltime, axis.LastKeyFrameTime.TotalSeconds);
				}

				return TimeSpan.FromSeconds(ltime);
			}
		}

		public static void UpdateKeyFrameTimes(TimeSpan adjustTime) {
			foreach (var axis in AxisList.List) axis.UpdateKeyFrameTimes(adjustTime);
		}

		public static void StartAutoCalibration() {
			LogHelper.SendMsg("Start auto calibration");
			// Settings are written before any axis starts auto calibration.
			Global.WriteSettings();		// Since auto calibration sends new speed parameters
			foreach (var axis in AxisList.List) axis.StartAutoCalibration();
		}

		public static void FixKeyFramesCloseToEnd() {
			foreach (var axis in AxisList.List.Where(axis => axis.OnlineEnabledCalibratedWithKeyFrames)) axis.FixKeyFramesCloseToEnd();
		}

		public static void ReadFromAppXML(XmlNode rootNode) {
			var axesNode = rootNode.SelectSingleNode("Axes");
			if (axesNode == null) return;
			foreach (XmlNode axisNode in axesNode.ChildNodes) {
				// A missing Address defaults to 255 and is claimed like any nonzero address; the
				// unchecked byte cast wraps larger values, so 300 becomes 44.
				var axis = AxisList.CreateAxisWithMotorAddress((byte)XMLHelper.ReadXMLInt(axisNode, "Address", 255));
				axis?.ReadFromAppXML(axisNode);
			}
		}

		public static void ReadFromMoveXML(XmlNode rootNode) {
			XmlNode axesNode = rootNode.SelectSingleNode("Axes");
			if (axesNode == null) return;
			foreach (XmlNode axisNode in axesNode.ChildNodes) {
				var axis = AxisList.CreateAxisWithMotorAddress((byte)XMLHelper.ReadXMLInt(axisNode, "Address", 255));
				axis?.ReadFromMoveXML(axisNode);
			}
		}

		public static void WriteToAppXML(XmlNode rootNode) {
			if (rootNode.OwnerDocument == null) return;
			// Each call appends a new Axes element, so writing twice to the same root produces two
			// of them.
			var axesNode = rootNode.AppendChild(rootNode.OwnerDocument.CreateElement("Axes"));
			foreach (var axis in AxisList.List) axis.WriteToAppXML(rootNode.OwnerDocument, axesNode, true);
		}
	
		public static void WriteToMoveXML(XmlNode rootNode) {
			if (rootNode.OwnerDocument == null) return;
			var axesNode = rootNode.AppendChild(rootNode.OwnerDocument.CreateElement("Axes"));
			// Only axes that are enabled or that have keyframes or keymarks are written to the
			// move file.
			foreach (var axis in AxisList.List)
				if (axis.Enabled || axis.KeyFrames.Count > 0 || axis.KeyMarks.Count > 0) 
					axis.WriteToMoveXML(rootNode.OwnerDocument, axesNode);
		}

		public static void WriteToTrajectoryXML(XmlNode rootNode) {
			if (rootNode.OwnerDocument == null) return;
			var axesNode = rootNode.AppendChild(rootNode.OwnerDocument.CreateElement("Axes"));
			// Only axes that take part in the trajectory (online, enabled, calibrated and with
			// keyframes) are written.
			foreach (var axis in AxisList.List) 
				if (axis.OnlineEnabledCalibratedWithKeyFrames) 
					axis.WriteToTrajectoryXML(rootNode.OwnerDocument, axesNode);
		}
	}
}
