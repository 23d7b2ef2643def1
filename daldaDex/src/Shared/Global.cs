using System;
using System.ComponentModel;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using SuperSocket.ClientEngine;
using WebSocket4Net;
using System.Threading;
using System.Reflection;

namespace daldaDex.Shared {
	static class Global {
		#region Constructor
		/// <summary>
		/// The static constructor runs before the first use of Global, so both timestamps start at
		/// the Unix epoch rather than DateTime.MinValue.
		/// </summary>
		static Global() {
			LogHelper.SendVerbose("** Global.Init");
			LastHelpUpdate = TimeHelper.UnixTimeEpoch;
			LastNewVersionCheck = TimeHelper.UnixTimeEpoch;
		}
		#endregion

		#region Notification Constants
		public const string kCameraSettingsChanged = "CameraSettingsChanged";
		public const string kMultiLapseSettingsRequested = "MultiLapseSettingsRequested";
		public const string kPostErrorMessage = "PostErrorMessage";
		public const string kPostInfoMessage = "PostInfoMessage";
		public const string kSettingsChanged = "SettingsChanged";
		public const string kStopMotionSettingsRequested = "StopMotionSettingsRequested";
		public const string kTimeLapseSettingsRequested = "TimeLapseSettingsRequested";
		public const string kTimePanelUpdateNeeded = "TimePanelUpdateNeeded";
		public const string kUpdateCurrentAxis = "UpdateCurrentAxis";
		public const string kUpdateTimeLinePosition = "UpdateTimeLinePosition";
		#endregion

		#region Float Time Comparisons
		/// <summary>
		/// These are fixed absolute tolerances, not scaled to the operands. Near 100, adjacent
		/// floats are about 7.6e-6 apart, so FEqual there holds only for identical values.
		/// </summary>
		private const float FLT_EPSILON = 1.19209290E-07F;
		private const double DBL_EPSILON = 2.2204460492503131E-16;

		public static bool FEqual(float a, float b) {
			return Math.Abs(a - b) < FLT_EPSILON;
		}

		public static bool FEqualZero(this float a) {
			return Math.Abs(a) < FLT_EPSILON;
		}

		public static bool DEqual(double a, double b) {
			return Math.Abs(a - b) < DBL_EPSILON;
		}

		public static bool DEqualZero(double a) {
			return Math.Abs(a) < DBL_EPSILON;
		}
		#endregion

		public static DateTime LastHelpUpdate { get; set; }
		public static DateTime LastNewVersionCheck { get; set; }

		/// <summary>
		/// The delay is rounded to tenths of a second and slept in 100 ms steps, so CancelAsync is
		/// noticed within one step. For example, 0.26 s gives 3 steps (300 ms), and anything under
		/// 0.05 s gives 0 steps and an almost immediate callback. The callback receives true when
		/// the wait was cancelled, and the caller keeps the returned worker to cancel it.
		/// </summary>
		public static BackgroundWorker Perform(TimeSpan afterDelay, Action<bool> action) {
			var worker = new BackgroundWorker();
			worker.DoWork +=
				(s, e) => {
					var totalTicks = (int) Math.Round(afterDelay.TotalSeconds*10);
					for (var i = 0; i < totalTicks; i++) {
						Thread.Sleep(100);
						if (worker.CancellationPending) {
							e.Cancel = true;
							return;
						}
					}
				};
			worker.RunWorkerCompleted += (sender, args) => action.Invoke(args.Cancelled);
			// This must be set before RunWorkerAsync; otherwise CancelAsync throws instead of
			// setting CancellationPending.
			worker.WorkerSupportsCancellation = true;
			worker.RunWorkerAsync();
			return worker;
		}

		public static string ProgramVersion() {
			return Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		public static string ProgramCopyright() {
			var attribute =
				(AssemblyCopyrightAttribute) Assembly.GetExecutingAssembly().GetCustomAttributes(typeof (AssemblyCopyrightAttribute), false)[0];
			return attribute.Copyright;
		}

		public static TimeSpan DecodeJson(JObject obj, string propName, TimeSpan defValue) {
			if (obj[propName] != null) {
				// The value is read as a number of seconds, so 2.5 becomes 2.5 s. A missing
				// property returns defValue.
				return TimeSpan.FromSeconds((double) obj[propName]);
			}
			return defValue;
		}

		public static T DecodeJson<T>(JObject obj, string propName, T defValue) {
			if (obj[propName] != null) {
				return obj[propName].Value<T>();
			}
			return defValue;
		}

		/// <summary>
		/// The floor is tested first. With floor 1 and ceiling 10, the value 0 gives 1, 12 gives
		/// 10, and 5 is returned unchanged.
		/// </summary>
		public static int ConstrainValue(int value, int floor, int ceiling) {
			if (value < floor) {
				return floor;
			}
			return value > ceiling ? ceiling : value;
		}

		public static uint ConstrainValue(uint value, uint floor, uint ceiling) {
			if (value < floor) {
				return floor;
			}
			return value > ceiling ? ceiling : value;
		}

		public static float ConstrainValue(this float value, float floor, float ceiling) {
			if (value < floor) {
				return floor;
			}
			return value > ceiling ? ceiling : value;
		}

		public static TimeSpan ConstrainValue(TimeSpan value, TimeSpan floor, TimeSpan ceiling) {
			if (value < floor) {
				return floor;
			}
			return value > ceiling ? ceiling : value;
		}

		public static string TimeString(int time, bool showAMPM) {
			if (time < 0) {
				time = 0;
			}
			int hrs, min, sec;
			// time is a count of seconds. 45296 gives 12:34:56. Without AM/PM the hours do not
			// wrap, so 90000 gives 25:00:00.
			hrs = time / 3600; //seconds in an hour
			min = (time % 3600) / 60; // remove seconds in the hours then divide by seconds in a minute
			sec = (time % 3600) % 60; //now just what's left is seconds
			if (!showAMPM) {
				return string.Format("{0:D2}:{1:D2}:{2:D2}", hrs, min, sec);
			}
			// The hours are wrapped to a day before the 12-hour conversion: 0 shows as 12 AM and
			// 13 shows as 01 PM.
			hrs %= 24;
			var amPm = hrs >= 12 ? "PM" : "AM";
			if (hrs == 0) {
				hrs = 12;
			}
			else if (hrs > 12) {
				hrs -= 12;
			}
			return string.Format("{0:D2}:{1:D2}:{2:D2} {3}", hrs, min, sec, amPm);
		}

		public static string TimeIntervalString(this TimeSpan interval, int places = 0) {
			if (interval < TimeSpan.Zero) {
				interval = TimeSpan.Zero;
			}
			var outStr = interval.Hours.ToString("00") + ":" + interval.Minutes.ToString("00") + ":" + interval.Seconds.ToString("00");
			// The day count is prefixed only for intervals of a day or more, and it is not padded.
			if (interval.Days > 0) {
				outStr = interval.Days.ToString("0") + ":" + outStr;
			}
			// The fraction is truncated, not rounded: 1234 ms with 2 places appends ".23". Any
			// other places value returns without a fraction.
			switch (places) {
				case 1:
					outStr = outStr + "." + (interval.Milliseconds/100).ToString("0");
					break;
				case 2:
					outStr = outStr + "." + (interval.Milliseconds/10).ToString("00");
					break;
				case 3:
					outStr = outStr + "." + interval.Milliseconds.ToString("000");
					break;
				default:
					return outStr;
			}
			return outStr;
		}

		private static string TimeIntervalStringWithFrames(TimeSpan interval) {
			if (interval < TimeSpan.Zero) {
				interval = TimeSpan.Zero;
			}
			var outStr = interval.Hours.ToString("00") + ":" + interval.Minutes.ToString("00") + ":" + interval.Seconds.ToString("00");
			if (interval.Days > 0) {
				outStr = interval.Days.ToString("0") + ":" + outStr;
			}
			// The frame number is the truncated fraction of a second times the frame rate, so 500
			// ms at 24 fps appends ".12". It is not zero-padded.
			outStr += "." + (int)(GUIGlobal.FrameRate * (interval.Milliseconds / 1000.0));
			return outStr;
		}

		public static string MoveTimeIntervalString(TimeSpan interval, bool showTimeFrames = false, bool forceTenths = false) {
			// Frames are shown only when the caller asks and the developer flag is also on, while
			// tenths are forced by either one.
			showTimeFrames = showTimeFrames && DeveloperHelper.Instance.ShowTimeWithFrames;
			forceTenths = forceTenths || DeveloperHelper.Instance.ShowRunTimeDeciseconds;
			if (!showTimeFrames) {
				return TimeIntervalString(interval, forceTenths ? 1 : 0);
			}
			return TimeIntervalStringWithFrames(interval);
		}

		public static string ExposureTimeIntervalString(TimeSpan interval) {
			return TimeIntervalString(interval, DeveloperHelper.Instance.ShowExposureDeciseconds ? 1 : 0);
		}
	}
}
