/*
 * Holds the program's shared state as static members and persists it in two places: the settings
 * store, through ReadDefaultSettings and WriteDefaultSettings, and XML .kslx files, through
 * ReadKSLXFile and WriteKSLXFile. Each of those two XML methods handles a Platform node and a GUI
 * node itself, then hands the same root node to the axis, panorama, event, move and multilapse
 * readers or writers. Initialize must run before ReadSettings or WriteSettings, because it creates
 * the data folder and sets the app-settings paths that both file methods compare file names
 * against. The rest are helpers: float comparison, clamping, normalized-time and frame
 * conversions, time formatting, a delayed callback, and zipping the data folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using daldaDex.Annotations;
using daldaDex.Resources;

namespace daldaDex
{
	internal static class Global
	{
		/// <summary>
		/// Seconds per minute, hour and day; the time-string and clamping code divides by these or
		/// uses them as limits.
		/// </summary>
		public const int D_MINUTE = 60;
		private const int D_HOUR = 3600;
		public const int D_DAY = 86400;
		/// <summary>
		/// Base for the timestamps kept in the settings store as unsigned seconds since this
		/// instant; a stored 0 maps back to this value.
		/// </summary>
		public static readonly DateTime UnixTimeEpoch = new DateTime(1970, 1, 1, 0, 0, 0, 0);
		/// <summary>
		/// Absolute tolerances for FEqual and DEqual, fixed values that do not scale with the size
		/// of the operands.
		/// </summary>
		private const float FLT_EPSILON = 1.192092896e-07F;
		private const double DBL_EPSILON = 2.2204460492503131e-016;

		public const string kCalibrationStarted = "CalibrationStarted";
		public const string kCalibrationCompleted = "CalibrationCompleted";
		public const string kCameraSettingsChanged = "CameraSettingsChanged";
		public const string kGraphChanged = "GraphChanged";
		public const string kGraphOptionsRequested = "GraphOptionsRequested";
		public const string kMotorCalibrated = "MotorCalibrated";
		public const string kSettingsChanged = "SettingsChanged";
		public const string kStopMotionSettingsRequested = "StopMotionSettingsRequested";
		public const string kTimePanelUpdateNeeded = "TimePanelUpdateNeeded";
		public const string kTimeLapseSettingsRequested = "TimeLapseSettingsRequested";
		public const string kUpdateCurrentAxis = "UpdateCurrentAxis";
		public const string kUpdateTimeLinePosition = "UpdateTimeLinePosition";
		public const string kPostErrorMessage = "PostErrorMessage";
		public const string kPostInfoMessage = "PostInfoMessage";

		public const float kMotorCalibratedNotificationReset = 0.0F;
		public const float kMotorCalibratedNotificationMarkBegin = -2.147483647E+09F;

		/// <summary>
		/// Also used as a millisecond count outside trackbars: Perform sleeps this long per tick,
		/// and TimeIntervalString divides milliseconds by it to get tenths.
		/// </summary>
		public const int kTrackbarUpdateInterval = 100;
		public const int kSSTrackbarUpdateInterval = 50;
		public const int kPlaybackPointsPerAxis = 2000;

		private const int kKeyFrameWidth = 16;
		private const int kControlHandleWidth = 12;
		private const float kMinimumKeyFrameSeparation = 0.02F;
		
		public const ushort kPlaybackBlockSize = 31;
		public const ushort kTimeLapseBlockSize = 21;
		public const ushort kStopMotionBlockSize = 10;
		public const ushort kAxisBlockSize = 19;
		public const ushort kSegmentBlockSize = 32;
		public const ushort kUSBAxisBlockSize = 2;
		public const ushort kUSBSegmentBlockSize = 34;

		private const string kPlatformName = "Windows";
		private const string kCompanyName = "Velbelio";
		private const string kProgramName = "Velbelio daldaDex";
		
		/// <summary>
		/// Legacy single app-settings file; ReadSettings reads it once if it exists and then
		/// deletes it, so later writes go to appDataName.
		/// </summary>
		private const string kAppDataName = "app.kslx";
		private const string kAppDataNameCD = "app-cd.kslx";
		private const string kAppDataNameSS = "app-ss.kslx";
		private const string kAppDataExtension = "kslx";

		public const string HelpFile = "daldaDex_win_2.chm";
		/// <summary>
		/// Text of the last successfully saved document, compared in WriteKSLXFile to skip
		/// rewriting unchanged app settings; updated after user-file saves as well.
		/// </summary>
		private static string lastSettingsSaved;
		private static string oldAppDataName;
		private static string appDataName;

		private static bool showFrames;

		/// <summary>
		/// Frame rates that FrameRateIndex searches by position; a rate not listed here has index
		/// -1.
		/// </summary>
		public static readonly List<float> kFrameRates = new List<float>
		{
			23.976F, 24.0F, 25.0F, 29.97F, 30.0F, 48.0F, 50.0F, 59.94F, 60.0F, 72.0F,
			120.0F, 240.0F, 300.0F
		};

		/// <summary>
		/// Defaults set before Initialize or any settings read: 12 * 3600 = 43200 seconds, which
		/// TimeString with AM/PM renders as 12:00:00 PM.
		/// </summary>
		static Global()
		{
			RelativeTime = 12 * D_HOUR;
			FrameRate = 24.0F;
			AllowChangesWhilePaused = false;
		}

		/// <summary>
		/// Resets preferences to defaults and sets oldAppDataName and appDataName; both paths stay
		/// null until this runs, so ReadSettings and WriteSettings depend on it.
		/// </summary>
		public static void Initialize()
		{
			LastHelpUpdate = UnixTimeEpoch;
			LastNewVersionCheck = UnixTimeEpoch;
			Notes = "";
			ShowCloseTabInfo = true;
			ShowKSLXFileInfo = true;

			EnableAutoKeyFrames = true;

			KeyFrameWidth = kKeyFrameWidth;
			ControlHandleWidth = kControlHandleWidth;
			// Touch targets are 25% wider than the drawn ones: 16 * 1.25 = 20 and 12 * 1.25 = 15.
			KeyFrameTouchWidth = KeyFrameWidth * 1.25F;
			ControlHandleTouchWidth = ControlHandleWidth * 1.25F;
			RapidReverseSpeed = 40;

			CalibrationPIN = 0;

			// Makes sure the data folder exists before any settings file is written into it or
			// zipped from it.
			if (!Directory.Exists(AppDataPath))
			{
				Directory.CreateDirectory(AppDataPath);
			}
			oldAppDataName = Path.Combine(AppDataPath, kAppDataName);
			// The current app-settings file name depends on the license's IsDorvaNia flag, so each
			// license type keeps a separate file.
			appDataName = Path.Combine(AppDataPath, LicenseManager.Manager.IsDorvaNia ? kAppDataNameCD : kAppDataNameSS);
		}

		/// <summary>
		/// Shortest allowed run time: 0.1 s when tenths are shown, otherwise 1 s.
		/// </summary>
		public static TimeSpan MinimumRunTime => TimeSpan.FromSeconds(ShowRunTimeDeciseconds ? 0.1 : 1);

		/// <summary>
		/// Reads or writes the time-lapse or the live run time of the current move, chosen by
		/// Brain.PlaybackIsTimeLapse; every conversion between normalized time, seconds and frames
		/// below scales by this value.
		/// </summary>
		public static TimeSpan RunTime
		{
			get { return !Brain.PlaybackIsTimeLapse ? MoveManager.CurrentMove.LiveRunTime : MoveManager.CurrentMove.TimeLapseRunTime; }
			set
			{
				if (Brain.PlaybackIsTimeLapse)
				{
					MoveManager.CurrentMove.TimeLapseRunTime = value;
				}
				else
				{
					MoveManager.CurrentMove.LiveRunTime = value;
				}
				// Curve points are rebuilt after every assignment, including one that stores an
				// unchanged value.
				AxisList.CreateCurvePoints();
			}
		}

		public static byte RapidReverseSpeed { get; set; }

		/// <summary>
		/// Editing requires both an unlocked device and stopped playback.
		/// </summary>
		public static bool MoveCanBeEdited => !Brain.DeviceIsLocked && Brain.PlaybackState == KCPlaybackState.Stopped;

		/// <summary>
		/// Only the static constructor assigns this, so it stays false.
		/// </summary>
		public static bool AllowChangesWhilePaused { get; private set; }
		public static bool ScrubEnabled { get; set; }

		public static int RelativeTime { get; set; }
		public static bool RelativeTimeEnabled { get; set; }

		public static string Notes { get; set; }
		public static float FrameRate { get; set; }

		/// <summary>
		/// Linear search of kFrameRates with FEqual; 29.97 gives 3, while a rate missing from the
		/// table, for example one read from a file, gives -1.
		/// </summary>
		public static int FrameRateIndex
		{
			get
			{
				for (var i = 0; i < kFrameRates.Count; i++)
				{
					if (FEqual(FrameRate, kFrameRates[i]))
					{
						return i;
					}
				}
				return -1;
			}
		}
		public static bool ShowFrames
		{
			get { return showFrames; }
			// Turning frames on also turns RelativeTimeEnabled off; turning it off leaves
			// RelativeTimeEnabled as it is.
			set
			{
				showFrames = value;
				if (value)
				{
					RelativeTimeEnabled = false;
				}
			}
		}
		/// <summary>
		/// Set only after a user file is read or saved successfully, never for the app-settings
		/// file.
		/// </summary>
		public static string CurrentFileName { get; private set; }

		public static bool ShowCloseTabInfo { get; set; }
		public static bool ShowKSLXFileInfo { get; set; }

		public static float GraphWidth { get; set; }
		public static float GraphHeight { get; set; }

		public static float KeyFrameWidth { get; private set; }
		public static float ControlHandleWidth { get; private set; }
		public static float KeyFrameTouchWidth { get; private set; }
		public static float ControlHandleTouchWidth { get; private set; }
		/// <summary>
		/// Two percent of the graph width: 800 wide gives 16.
		/// </summary>
		public static float MinimumKeyFrameSeparation => GraphWidth * kMinimumKeyFrameSeparation;

		private static int waveOpacity = 40;
		/// <summary>
		/// The setter posts "GraphUpdateNeeded" on every assignment; ReadGUINode writes the backing
		/// field directly, so loading a file posts nothing.
		/// </summary>
		public static int WaveOpacity
		{
			get { return waveOpacity; }
			[UsedImplicitly]
			set
			{
				waveOpacity = value;
				NotificationCenterManager.Instance.PostNotification("GraphUpdateNeeded");
			}
		}

		private static int waveHeight = 40;
		public static int WaveHeight
		{
			get { return waveHeight; }
			[UsedImplicitly]
			set
			{
				waveHeight = value;
				NotificationCenterManager.Instance.PostNotification("GraphUpdateNeeded");
			}
		}

		public static bool PremiumMode => LicenseManager.Manager.PremiumMode;
		public static Color AppModeColor => PremiumMode ? KCColors.DefaultTextColor : KCColors.LiteTextColor;
		/// <summary>
		/// Returns null under a premium license, otherwise the kPremiumFeature text formatted with
		/// the feature name.
		/// </summary>
		public static string AppModeToolTip(string featureName)
		{
			return PremiumMode ? null : string.Format(Strings.kPremiumFeature, featureName);
		}

		private static Version fl;
		/// <summary>
		/// Program version recorded in the last file read, or the running version when that file
		/// has no Platform node; CheckForcedUpdateNeeded compares against it.
		/// </summary>
		private static Version SettingsVersion
		{
			[UsedImplicitly]
			get { return fl; }
			set { fl = value; }
		}
		public static int CalibrationPIN { get; set; }
		public static bool EnableAutoKeyFrames { get; set; }
		private static DateTime LastHelpUpdate { get; set; }
		public static DateTime LastNewVersionCheck { get; set; }
		private static uint prevExecutionState;

		/// <summary>
		/// Write-only switch. A nonzero prevExecutionState marks that the state was changed and
		/// holds the value restored when the switch is set back to false; repeated calls with the
		/// same value do nothing.
		/// </summary>
		public static bool IdleTimerDisabled
		{
			set
			{
				// if we're disabling the timer and it's not already disabled...
				if (value)
				{
					if (prevExecutionState == 0)
					{
						uint state = NativeMethods.ES_CONTINUOUS | NativeMethods.ES_SYSTEM_REQUIRED | NativeMethods.ES_DISPLAY_REQUIRED;

						prevExecutionState = NativeMethods.SetThreadExecutionState(state);
						LogHelper.SendVerbose($"Disabling idle timer state={state} prev={prevExecutionState}");
					}
				}
				else
				{
					if (prevExecutionState != 0)
					{
						LogHelper.SendVerbose("Reenabling idle timer");
						NativeMethods.SetThreadExecutionState(prevExecutionState);
						prevExecutionState = 0;
					}
				}
			}
		}

		/// <summary>
		/// Single shared instances whose options the settings methods read and write.
		/// </summary>
		public static readonly DeveloperHelper DeveloperHelper = new DeveloperHelper();
		public static readonly Panorama Panorama = new Panorama();

		#region KSLXFile Settings
		private const string kLastHelpUpdate = "LastHelpUpdate";
		private const string kLastNewVersionCheck = "LastNewVersionCheck";

		private const string kDisplayEncoderCounts = "DisplayEncoderCounts";
		private const string kUnlockGraphAtStartup = "UnlockGraphAtStartup";
		private const string kDisplayMotorCurrent = "DisplayMotorCurrent";
		private const string kEnableEaseInEaseOut = "EnableEaseInEaseOut";
		private const string kShowExposureDecaseconds = "ShowExposureDecaseconds";
		private const string kShowRunTimeDecaseconds = "ShowRunTimeDecaseconds";
		private const string kShowTimeWithFrames = "ShowTimeWithFrames";
		private const string kErrorInterfaceStatus = "ErrorInterfaceStatus";

		private const string kLogSendRecv = "LogSendRecv";
		private const string kLogKeepAlive = "LogKeepAlive";
		private const string kLogUSBSendRecv = "LogUSBSendRecv";
		private const string kLogUSBKeepAlive = "LogUSBKeepAlive";
		private const string kDeveloperMode = "DeveloperMode";
		private const string kEnableLiveViewer = "EnableLiveViewer";
		private const string kVerboseLogging = "VerboseLogging";
		private const string kUseIntervalForTimeLapse = "UseIntervalForTimeLapse";
		private const string kShowCloseTabInfo = "ShowCloseTabInfo";
		private const string kShowKSLXFileInfo = "ShowKSLXFileInfo";

		public static bool DeveloperMode { get; set; }

		public static bool DisplayEncoderCounts { get; set; }

		/// <summary>
		/// Has no storage of its own and passes straight through to LogHelper.Enable.
		/// </summary>
		public static bool EnableLiveViewer
		{
			get { return LogHelper.Enable; }
			set { LogHelper.Enable = value; }
		}

		public static bool DisplayMotorCurrent { get; set; }
		public static bool EnableEaseInEaseOut { get; set; }
		public static bool ShowExposureDeciseconds { get; set; }
		public static bool ShowRunTimeDeciseconds { get; set; }
		public static bool ShowTimeWithFrames { get; set; }
		public static byte ErrorInterfaceStatus { get; set; }

		/// <summary>
		/// Each value is read from the settings store with a fallback, usually the current value,
		/// so a missing key leaves the existing setting unchanged.
		/// </summary>
		private static void ReadDefaultSettings()
		{
			// Stored as unsigned seconds since UnixTimeEpoch; a missing key gives 0 and therefore
			// the epoch.
			LastHelpUpdate = UnixTimeEpoch.AddSeconds(SettingsStore.ReadValue(kLastHelpUpdate, 0U));
			LastNewVersionCheck = UnixTimeEpoch.AddSeconds(SettingsStore.ReadValue(kLastNewVersionCheck, 0U));

			DisplayMotorCurrent = SettingsStore.ReadValue(kDisplayMotorCurrent, false);
			EnableEaseInEaseOut = SettingsStore.ReadValue(kEnableEaseInEaseOut, false);
			// Forced to false whatever is stored, although WriteDefaultSettings still writes this
			// key; UseIntervalForTimeLapse below is handled the same way.
			ShowExposureDeciseconds = false;
			ShowRunTimeDeciseconds = SettingsStore.ReadValue(kShowRunTimeDecaseconds, false);
			ShowTimeWithFrames = SettingsStore.ReadValue(kShowTimeWithFrames, false);
			DisplayEncoderCounts = SettingsStore.ReadValue(kDisplayEncoderCounts, DisplayEncoderCounts);
			GraphOptions.UnlockGraphAtStartup = SettingsStore.ReadValue(kUnlockGraphAtStartup, GraphOptions.UnlockGraphAtStartup);
			DeveloperMode = SettingsStore.ReadValue(kDeveloperMode, DeveloperMode);
			EnableLiveViewer = SettingsStore.ReadValue(kEnableLiveViewer, EnableLiveViewer);
			LogHelper.VerboseLogging = SettingsStore.ReadValue(kVerboseLogging, LogHelper.VerboseLogging);
			ShowCloseTabInfo = SettingsStore.ReadValue(kShowCloseTabInfo, ShowCloseTabInfo);
			ShowKSLXFileInfo = SettingsStore.ReadValue(kShowKSLXFileInfo, ShowKSLXFileInfo);

			DeveloperHelper.LogSendRecv = SettingsStore.ReadValue(kLogSendRecv, DeveloperHelper.LogSendRecv);
			DeveloperHelper.LogKeepAlive = SettingsStore.ReadValue(kLogKeepAlive, DeveloperHelper.LogKeepAlive);
			DeveloperHelper.UseIntervalForTimeLapse = false;
			DeveloperHelper.DisableNagle = SettingsStore.ReadValue("DisableNagle", DeveloperHelper.DisableNagle);
			DeveloperHelper.UISliderInterval = SettingsStore.ReadValue("UISliderInterval", DeveloperHelper.UISliderInterval);
			DeveloperHelper.IgnoreMaxMotorValues = SettingsStore.ReadValue("IgnoreMaxMotorValues", DeveloperHelper.IgnoreMaxMotorValues);

			// The error interface status and two developer options are read only under the
			// IsDorvaNia license; the USB logging options only under the other license.
			if (LicenseManager.Manager.IsDorvaNia)
			{
				ErrorInterfaceStatus = SettingsStore.ReadValue(kErrorInterfaceStatus, (byte)0);

				DeveloperHelper.EnableAutoCalibrationSupport = SettingsStore.ReadValue("EnableAutoCalibrationSupport", DeveloperHelper.EnableAutoCalibrationSupport);
				DeveloperHelper.WiFiClientModeSupported = SettingsStore.ReadValue("WiFiClientModeSupported", DeveloperHelper.WiFiClientModeSupported);
			}
			else
			{
				DeveloperHelper.LogUSBSendRecv = SettingsStore.ReadValue(kLogUSBSendRecv, DeveloperHelper.LogUSBSendRecv);
				DeveloperHelper.LogUSBKeepAlive = SettingsStore.ReadValue(kLogUSBKeepAlive, DeveloperHelper.LogUSBKeepAlive);
			}

			// Removes these keys from the store; none of them is read anywhere in this class.
			SettingsStore.DeleteValue("UsePauseResumeMessages");

			SettingsStore.DeleteValue("SupportDorvaNiaAxisType");
			SettingsStore.DeleteValue("EnableDMXSupport");
			SettingsStore.DeleteValue("SupportMaxValuesFromDevice");
			SettingsStore.DeleteValue("SupportNewPlaybackParams");

			SettingsStore.DeleteValue("NewPlaybackParamsSupported");
			SettingsStore.DeleteValue("MaxValuesFromDeviceSupported");

			SettingsStore.DeleteValue("FirmUpdateUseMessages");
			SettingsStore.DeleteValue("FirmUpdateBlockSize");
			SettingsStore.DeleteValue("FirmUpdateBlockInterval");

			SettingsStore.DeleteValue("FileUploadUseMessages");
			SettingsStore.DeleteValue("FileUploadBlockSize");
			SettingsStore.DeleteValue("FileUploadBlockInterval");

			SettingsStore.DeleteValue("USBFileUploadUseMessages");
			SettingsStore.DeleteValue("USBFileUploadBlockSize");
			SettingsStore.DeleteValue("USBFileUploadBlockInterval");
		}

		/// <summary>
		/// Mirror of ReadDefaultSettings that saves to the settings store and then commits. Any
		/// exception is logged and swallowed, and since CommitValues is the last step, a failure
		/// before it skips the commit.
		/// </summary>
		public static void WriteDefaultSettings()
		{
			try
			{
				// Converted back to whole seconds since the epoch, matching the read path.
				SettingsStore.WriteValue(kLastHelpUpdate, (uint)LastHelpUpdate.Subtract(UnixTimeEpoch).TotalSeconds);
				SettingsStore.WriteValue(kLastNewVersionCheck, (uint)LastNewVersionCheck.Subtract(UnixTimeEpoch).TotalSeconds);

				SettingsStore.WriteValue(kDisplayMotorCurrent, DisplayMotorCurrent);
				SettingsStore.WriteValue(kEnableEaseInEaseOut, EnableEaseInEaseOut);
				SettingsStore.WriteValue(kShowExposureDecaseconds, ShowExposureDeciseconds);
				SettingsStore.WriteValue(kShowRunTimeDecaseconds, ShowRunTimeDeciseconds);
				SettingsStore.WriteValue(kShowTimeWithFrames, ShowTimeWithFrames);
				SettingsStore.WriteValue(kDisplayEncoderCounts, DisplayEncoderCounts);
				SettingsStore.WriteValue(kUnlockGraphAtStartup, GraphOptions.UnlockGraphAtStartup);
				SettingsStore.WriteValue(kDeveloperMode, DeveloperMode);
				SettingsStore.WriteValue(kEnableLiveViewer, EnableLiveViewer);
				SettingsStore.WriteValue(kVerboseLogging, LogHelper.VerboseLogging);
				SettingsStore.WriteValue(kLogSendRecv, DeveloperHelper.LogSendRecv);
				SettingsStore.WriteValue(kLogKeepAlive, DeveloperHelper.LogKeepAlive);
				SettingsStore.WriteValue(kUseIntervalForTimeLapse, DeveloperHelper.UseIntervalForTimeLapse);
				SettingsStore.WriteValue(kShowCloseTabInfo, ShowCloseTabInfo);
				SettingsStore.WriteValue(kShowKSLXFileInfo, ShowKSLXFileInfo);

				SettingsStore.WriteValue("DisableNagle", DeveloperHelper.DisableNagle);
				SettingsStore.WriteValue("UISliderInterval", DeveloperHelper.UISliderInterval);
				SettingsStore.WriteValue("IgnoreMaxMotorValues", DeveloperHelper.IgnoreMaxMotorValues);

				if (LicenseManager.Manager.IsDorvaNia)
				{
					SettingsStore.WriteValue(kErrorInterfaceStatus, ErrorInterfaceStatus);

					SettingsStore.WriteValue("EnableAutoCalibrationSupport", DeveloperHelper.EnableAutoCalibrationSupport);
					SettingsStore.WriteValue("WiFiClientModeSupported", DeveloperHelper.WiFiClientModeSupported);
				}
				else
				{
					SettingsStore.WriteValue(kLogUSBSendRecv, DeveloperHelper.LogUSBSendRecv);
					SettingsStore.WriteValue(kLogUSBKeepAlive, DeveloperHelper.LogUSBKeepAlive);
				}

				SettingsStore.CommitValues();
			}
			catch (Exception e)
			{
				LogHelper.SendError("WriteDefaultSettings", e);
			}
		}

		/// <summary>
		/// Does nothing when the GUI node is absent. Only this node's values are read, and each
		/// missing element keeps its current value.
		/// </summary>
		private static void ReadGUINode(XmlNode rootNode)
		{
			var guiNode = rootNode.SelectSingleNode("GUI");
			if (guiNode != null)
			{
				RelativeTimeEnabled = XMLHelper.ReadXMLBool(guiNode, "InitTimeOn", RelativeTimeEnabled);
				RelativeTime = XMLHelper.ReadXMLInt(guiNode, "InitTime", RelativeTime);
				// InitTime from the file is clamped to one day, so 90000 becomes 86400 and -5
				// becomes 0.
				RelativeTime = ConstrainValue(RelativeTime, 0, D_DAY);
				Notes = XMLHelper.ReadXMLString(guiNode, "Notes", Notes);
				FrameRate = XMLHelper.ReadXMLFloat(guiNode, "FrameRate", FrameRate);
				if (FEqual(FrameRate, 29.98F)) FrameRate = 29.97F; // written while the table held 29.98
				// Assigned through the property, after RelativeTimeEnabled, so a file with both
				// flags true ends with RelativeTimeEnabled false.
				ShowFrames = XMLHelper.ReadXMLBool(guiNode, "ShowFrames", showFrames);
				// Written to the fields, not the properties, so no graph-update notification is
				// posted while loading.
				waveHeight = XMLHelper.ReadXMLInt(guiNode, "WaveHeight", waveHeight);
				waveOpacity = XMLHelper.ReadXMLInt(guiNode, "WaveOpacity", waveOpacity);
			}
		}
		#endregion

		#region KSLXFile functions
		public static bool CheckForcedUpdateNeeded(string version)
		{
			var ForcedUpdateVersion = new Version(version);
			var PrevProgramVersion = SettingsVersion;
			var CurrProgramVersion = new Version(ProgramVersion());

			return PrevProgramVersion < ForcedUpdateVersion && CurrProgramVersion >= ForcedUpdateVersion;
		}

		/// <summary>
		/// Sets the ForceProfileUpload flag in the settings store and commits it at once when the
		/// version check passes.
		/// </summary>
		private static void CheckForcedMotorProfileUpdateNeeded()
		{
			if (CheckForcedUpdateNeeded("4.4.0.14"))
			{
				SettingsStore.WriteValue("ForceProfileUpload", true);
				SettingsStore.CommitValues();
			}
		}

		/// <summary>
		/// The file name is first forced to the .kslx extension; it counts as app settings when it
		/// equals either app-settings path exactly, and only app settings carry Wi-Fi, password and
		/// move data. Any exception is logged and shown through ZaldaTix.DisplayError with the
		/// inner exception's message, and settings already applied before the failure stay applied.
		/// </summary>
		public static void ReadKSLXFile(string fileName)
		{
			fileName = Path.ChangeExtension(fileName, kAppDataExtension);
			var isAppSettings = fileName.Equals(appDataName) || fileName.Equals(oldAppDataName);
			if (!isAppSettings)
			{
				LogHelper.SendFmtMsg("Reading {0}", Path.GetFileName(fileName));
			}
			try
			{
				var kslxRoot = XMLHelper.OpenXMLDoc(fileName);
				// OpenXMLDoc returning null ends the read silently, with nothing changed.
				if (kslxRoot == null) return;

				// Defaults to the running version so files without a Platform node never trigger a
				// forced update.
				SettingsVersion = new Version(ProgramVersion());
				var platformNode = kslxRoot.SelectSingleNode("Platform");
				if (platformNode != null)
				{
					SettingsVersion = new Version(XMLHelper.ReadXMLString(platformNode, "ProgramVersion", ProgramVersion()));
					// Needs SettingsVersion from the line above, since the check compares against
					// it.
					CheckForcedMotorProfileUpdateNeeded();

					// Read old ResetAxisPIN
					CalibrationPIN = XMLHelper.ReadXMLInt(platformNode, "ResetAxisPIN", CalibrationPIN);
					// A CalibrationPIN element overrides the older ResetAxisPIN value read just
					// above; with neither, the current PIN is kept.
					CalibrationPIN = XMLHelper.ReadXMLInt(platformNode, "CalibrationPIN", CalibrationPIN);
					RapidReverseSpeed = (byte)XMLHelper.ReadXMLInt(platformNode, "RapidReverseSpeed", RapidReverseSpeed);
					EnableAutoKeyFrames = XMLHelper.ReadXMLBool(platformNode, "EnableAutoKeyFrames", EnableAutoKeyFrames);

					if (isAppSettings)
					{
						// The default SSID and channel (3 or 11) depend on the license and apply
						// only when the file lacks them.
						var defaultSSID = LicenseManager.Manager.IsDorvaNia ? "DorvaNia" : "2ndShooter+";
						var defaultChannel = (byte)(LicenseManager.Manager.IsDorvaNia ? 3 : 11);

						Network.DeviceWiFiChannel = (byte)XMLHelper.ReadXMLInt(platformNode, "WiFiChannel", defaultChannel);
						Network.DeviceWiFiSSID = XMLHelper.ReadXMLString(platformNode, "WiFiSSID", defaultSSID);
						Network.DeviceWiFiClientMode = XMLHelper.ReadXMLBool(platformNode, "WiFiClientMode", Network.DeviceWiFiClientMode);
						Network.DeviceWiFiPassword = XMLHelper.ReadXMLString(platformNode, "WiFiPassword", Network.DeviceWiFiPassword);

						// Under IsSecondShooter, an SSID beginning with the IsDorvaNia default
						// prefix is replaced, together with the channel, by this license's
						// defaults.
						if (LicenseManager.Manager.IsSecondShooter)
						{
							if (Network.DeviceWiFiSSID.StartsWith("DorvaNia"))
							{
								Network.DeviceWiFiSSID = defaultSSID;
								Network.DeviceWiFiChannel = defaultChannel;
							}
						}

						Brain.UserPassword = XMLHelper.ReadXMLString(platformNode, "BrainPassword", Brain.UserPassword);
					}
				}
				// The remaining sections are read from the same root in this order; the move list
				// only for app settings and multilapse data only in developer mode.
				ReadGUINode(kslxRoot);
				AxisList.ReadFromAppXML(kslxRoot);
				Panorama.ReadFromXML(kslxRoot);
				EventMode.Manager.ReadFromXML(kslxRoot);
				if (isAppSettings)
				{
					MoveManager.ReadFromAppXML(kslxRoot);
				}
				if (DeveloperMode)
				{
					MultiLapse.Instance.FromXML(kslxRoot);
				}
				// Recorded last, so a file that fails partway never becomes the current file.
				if (!isAppSettings)
				{
					CurrentFileName = fileName;
				}
			}
			catch (Exception ex)
			{
				var s = $"Error reading/parsing {Path.GetFileName(fileName)}";
				LogHelper.SendException(s, ex);
				var msg = s + "\n" + ex.Message;
				if (ex.InnerException != null)
				{
					msg += "\n" + ex.InnerException.Message;
				}
				ZaldaTix.DisplayError(msg);
			}
		}

		/// <summary>
		/// Store-backed defaults are read first, then the app file: the legacy file if present,
		/// else the current one. The legacy file is deleted after the read returns, and the error
		/// list is loaded last.
		/// </summary>
		public static void ReadSettings()
		{
			LogHelper.SendVerbose("** ReadSettings");
			ReadDefaultSettings();
			ReadKSLXFile(File.Exists(oldAppDataName) ? oldAppDataName : appDataName);
			if (File.Exists(oldAppDataName))
			{
				File.Delete(oldAppDataName);
			}
			ErrorManager.ReadErrorList();
		}

		/// <summary>
		/// Appends a child element with Time and Position attributes. The fixed en-US culture and
		/// "F3" format give three decimals with a period on any system locale, so 1.23456 is
		/// written as "1.235". Returns without writing when the node has no owner document.
		/// </summary>
		public static void WriteXMLPoint(XmlNode xmlNode, string nodeName, float time, float position)
		{
			var kslxRoot = xmlNode.OwnerDocument;
			if (kslxRoot == null)
				return;
			var node = kslxRoot.CreateElement(nodeName);
			node.Attributes.Append(kslxRoot.CreateAttribute("Time")).InnerText = time.ToString("F3", new System.Globalization.CultureInfo("en-US"));
			node.Attributes.Append(kslxRoot.CreateAttribute("Position")).InnerText = position.ToString("F3", new System.Globalization.CultureInfo("en-US"));
			xmlNode.AppendChild(node);
		}

		public static void WriteXMLPoint(XmlNode xmlNode, string nodeName, PointF point)
		{
			WriteXMLPoint(xmlNode, nodeName, point.X, point.Y);
		}

		private static void WriteGUINode(XmlDocument doc, XmlNode rootNode, bool isAppSettings)
		{
			// Frame rate and notes go into every file; the time, frame-display and wave options
			// only into app settings. Notes are trimmed before writing.
			var guiNode = rootNode.AppendChild(doc.CreateElement("GUI"));
			if (isAppSettings)
			{
				guiNode.AppendChild(doc.CreateElement("InitTimeOn")).InnerText = BoolString(RelativeTimeEnabled);
				guiNode.AppendChild(doc.CreateElement("InitTime")).InnerText = RelativeTime.ToString();
				guiNode.AppendChild(doc.CreateElement("ShowFrames")).InnerText = BoolString(ShowFrames);
				guiNode.AppendChild(doc.CreateElement("WaveHeight")).InnerText = WaveHeight.ToString();
				guiNode.AppendChild(doc.CreateElement("WaveOpacity")).InnerText = WaveOpacity.ToString();
			}
			guiNode.AppendChild(doc.CreateElement("FrameRate")).InnerText = FrameRate.ToString("F3", new System.Globalization.CultureInfo("en-US"));
			guiNode.AppendChild(doc.CreateElement("Notes")).InnerText = Notes.Trim();
		}

		/// <summary>
		/// Builds the whole document, then writes it. Only appDataName counts as app settings here,
		/// not the legacy name. User files are always saved; app settings only when the document's
		/// text differs from lastSettingsSaved.
		/// </summary>
		public static void WriteKSLXFile(string fileName)
		{
			try
			{
				fileName = Path.ChangeExtension(fileName, kAppDataExtension);
				var isAppSettings = fileName.Equals(appDataName);
				var kslxRoot = XMLHelper.CreateXMLDoc(kCompanyName);
				// Relies on CreateXMLDoc placing the root element at child index 1; every section
				// is appended under it.
				var daldadexRoot = kslxRoot.ChildNodes[1];
				var platformNode = daldadexRoot.AppendChild(kslxRoot.CreateElement("Platform"));
				// The Platform node holds a nested element of the same name with the OS
				// description.
				platformNode.AppendChild(kslxRoot.CreateElement("Platform")).InnerText = PlatformDescription();
				platformNode.AppendChild(kslxRoot.CreateElement("ProgramVersion")).InnerText = ProgramVersion();
				platformNode.AppendChild(kslxRoot.CreateElement("FirmwareVersion")).InnerText = Network.FirmwareVersion.ToString();
				if (isAppSettings)
				{
					platformNode.AppendChild(kslxRoot.CreateElement("DeviceType")).InnerText = ((int)Network.DeviceType).ToString();
					platformNode.AppendChild(kslxRoot.CreateElement("LocalIPAddress")).InnerText = Network.LocalIpAddress;
					platformNode.AppendChild(kslxRoot.CreateElement("LocalAdapterName")).InnerText = Network.LocalAdapterName;
					platformNode.AppendChild(kslxRoot.CreateElement("RemoteIPAddress")).InnerText = Network.RemoteIpAddress;
					platformNode.AppendChild(kslxRoot.CreateElement("CalibrationPIN")).InnerText = CalibrationPIN.ToString();
					platformNode.AppendChild(kslxRoot.CreateElement("RapidReverseSpeed")).InnerText = RapidReverseSpeed.ToString();
					platformNode.AppendChild(kslxRoot.CreateElement("EnableAutoKeyFrames")).InnerText = BoolString(EnableAutoKeyFrames);

					platformNode.AppendChild(kslxRoot.CreateElement("WiFiChannel")).InnerText = Network.DeviceWiFiChannel.ToString();
					platformNode.AppendChild(kslxRoot.CreateElement("WiFiSSID")).InnerText = Network.DeviceWiFiSSID;
					platformNode.AppendChild(kslxRoot.CreateElement("WiFiClientMode")).InnerText = BoolString(Network.DeviceWiFiClientMode);
					platformNode.AppendChild(kslxRoot.CreateElement("WiFiPassword")).InnerText = Network.DeviceWiFiPassword;
					platformNode.AppendChild(kslxRoot.CreateElement("BrainPassword")).InnerText = Brain.UserPassword;
				}
				WriteGUINode(kslxRoot, daldadexRoot, isAppSettings);
				AxisList.WriteToAppXML(daldadexRoot);
				Panorama.WriteToXML(kslxRoot, daldadexRoot);
				EventMode.Manager.WriteToXML(daldadexRoot);
				// Move data is written for user files too, although ReadKSLXFile reads it back
				// only from app settings.
				MoveManager.WriteToAppXML(kslxRoot, daldadexRoot);
				if (DeveloperMode)
				{
					MultiLapse.Instance.ToXML(kslxRoot, daldadexRoot);
				}
				// InnerText is the concatenated text of the document's nodes, used only for this
				// change check.
				var xmlData = kslxRoot.InnerText;
				if (isAppSettings && xmlData.Equals(lastSettingsSaved))
				{
					LogHelper.SendVerbose("Not writing app settings");
				}
				if (!isAppSettings || !xmlData.Equals(lastSettingsSaved))
				{
					LogHelper.SendVerbose("Writing {0}", Path.GetFileName(fileName));
					// lastSettingsSaved and CurrentFileName change only when SaveXmlDoc reports
					// success.
					if (XMLHelper.SaveXmlDoc(kslxRoot, fileName))
					{
						if (!isAppSettings)
						{
							CurrentFileName = fileName;
						}

						lastSettingsSaved = xmlData;
					}
				}
			}
			catch (Exception ex)
			{
				var s = $"Error writing {Path.GetFileName(fileName)}";
				LogHelper.SendException(s, ex);
				var msg = s + "\n" + ex.Message;
				if (ex.InnerException != null)
				{
					msg += "\n" + ex.InnerException.Message;
				}
				ZaldaTix.DisplayError(msg);
			}
		}

		/// <summary>
		/// Order: app XML file, settings store, current move's own XML, then the error list.
		/// </summary>
		public static void WriteSettings()
		{
			WriteKSLXFile(appDataName);
			WriteDefaultSettings();
			MoveManager.CurrentMove.WriteToMoveXML();
			ErrorManager.WriteErrorList();
		}
		#endregion

		/// <summary>
		/// Absolute difference below FLT_EPSILON; 29.97F against 29.98F is false, a value against
		/// itself true.
		/// </summary>
		public static bool FEqual(float a, float b)
		{
			return Math.Abs(a - b) < FLT_EPSILON;
		}

		public static bool FEqualZero(float a)
		{
			return Math.Abs(a) < FLT_EPSILON;
		}

		public static bool DEqual(double a, double b)
		{
			return Math.Abs(a - b) < DBL_EPSILON;
		}

		public static bool DEqualZero(double a)
		{
			return Math.Abs(a) < DBL_EPSILON;
		}

		/// <summary>
		/// Waits on a background thread in 100 ms ticks, checking for cancellation on each tick,
		/// then calls the action with true when cancelled. The delay is rounded to tick counts:
		/// 1.25 s gives Math.Round(12.5) = 12 ticks, 1.2 s; a zero delay calls the action with
		/// false. The returned worker is the handle for CancelAsync.
		/// </summary>
		public static BackgroundWorker Perform(TimeSpan afterDelay, Action<bool> action)
		{
			var worker = new BackgroundWorker();
			worker.DoWork += delegate(object s, DoWorkEventArgs e)
			{
				var count = (int)Math.Round(afterDelay.TotalSeconds * 10.0);
				for (var i = 0; i < count; i++)
				{
					System.Threading.Thread.Sleep(kTrackbarUpdateInterval);
					if (worker.CancellationPending)
					{
						e.Cancel = true;
						break;
					}
				}
			};
			worker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs args)
			{
				action(args.Cancelled);
			};
			worker.WorkerSupportsCancellation = true;
			worker.RunWorkerAsync();
			return worker;
		}

		/// <summary>
		/// Uses the helper's Windows version unless it begins with "0", in which case it falls back
		/// to Environment.OSVersion; "Service Pack 1" is shortened to "SP 1" in either case.
		/// </summary>
		public static string PlatformDescription()
		{
			string desc;
			var ver = Windows81Helper.WindowsVersion();
			if (ver.StartsWith("0"))
			{
				desc = Environment.OSVersion.VersionString;
			}
			else
			{
				desc = "Windows " + ver + " " + Environment.OSVersion.ServicePack;
			}
			desc = desc.Replace("Service Pack", "SP");

			return desc;
		}

		public static string ProgramVersion()
		{
			return Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		/// <summary>
		/// Reads the first AssemblyCopyrightAttribute, so the assembly must carry one or the
		/// indexing throws.
		/// </summary>
		public static string ProgramCopyright()
		{
			return ((AssemblyCopyrightAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false)[0]).Copyright;
		}

		/// <summary>
		/// A company and program subfolder under the shared CommonApplicationData folder, common to
		/// all users.
		/// </summary>
		public static string AppDataPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), kCompanyName, kProgramName);

		public static string DesktopFolder => Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

		/// <summary>
		/// PointF is a struct, so returning the argument already hands back a copy.
		/// </summary>
		public static PointF CopyPointF(PointF source)
		{
			return source;
		}

		/// <summary>
		/// The floor is tested first, so when floor &gt; ceiling, values below it return floor and
		/// all others return ceiling; ConstrainValue(90000, 0, 86400) gives 86400.
		/// </summary>
		public static int ConstrainValue(int value, int floor, int ceiling)
		{
			if (value < floor)
			{
				return floor;
			}
			return value > ceiling ? ceiling : value;
		}

		public static uint ConstrainValue(uint value, uint floor, uint ceiling)
		{
			if (value < floor)
			{
				return floor;
			}
			return value > ceiling ? ceiling : value;
		}

		public static float ConstrainValue(float value, float floor, float ceiling)
		{
			if (value < floor)
			{
				return floor;
			}
			return value > ceiling ? ceiling : value;
		}

		public static TimeSpan ConstrainValue(TimeSpan value, TimeSpan floor, TimeSpan ceiling)
		{
			if (value < floor)
			{
				return floor;
			}
			return value > ceiling ? ceiling : value;
		}

		/// <summary>
		/// Clamps X and Y separately to the rectangle, edges included; the point is a struct copy,
		/// so the caller's value is unchanged.
		/// </summary>
		public static PointF ConstrainPoint(PointF point, RectangleF rect)
		{
			if (point.X < rect.X)
			{
				point.X = rect.X;
			}
			else if (point.X > (rect.X + rect.Width))
			{
				point.X = rect.X + rect.Width;
			}

			if (point.Y < rect.Y)
			{
				point.Y = rect.Y;
			}
			else if (point.Y > (rect.Y + rect.Height))
			{
				point.Y = rect.Y + rect.Height;
			}

			return point;
		}

		public static string BoolString(bool b) => b ? "true" : "false";

		/// <summary>
		/// Converts normalized time (0 to 1) to a frame number by playback mode, floored. Movement:
		/// RunTime 10 s at 24 fps and time 0.5 give 120. Time-lapse: delay 2 s, exposure 1 s,
		/// RunTime 30 s and time 0.5 give (2+15)/(2+1) = 5.67, shown as 5. Stop motion with 10
		/// photos and time 0.5 gives 5.5, shown as 5. Any other mode gives 0.
		/// </summary>
		public static string FrameString(float time, bool withLabel)
		{
			float frame = 0;
			if (Brain.PlaybackMode == KCPlaybackMode.Movement)
			{
				frame = FramesFromNormalTime(time);
			}
			else if (Brain.PlaybackIsTimeLapse)
			{
				var exposure = (float)(RunTime.TotalSeconds * time);
				var delay = MoveManager.CurrentMove.TimeLapseDelay.TotalSeconds;
				var exposureTime = MoveManager.CurrentMove.TimeLapseExposure.TotalSeconds;
				frame = (float)((delay + exposure) / (delay + exposureTime));
			}
			else if (Brain.PlaybackMode == KCPlaybackMode.StopMotion)
			{
				frame = time * (MoveManager.CurrentMove.stopMotionPhotos - 1) + 1;
			}
			return $"{Math.Floor(frame):F0}{(withLabel ? " Frames" : "")}";
		}

		/// <summary>
		/// Scales a 0-to-1 position by the current RunTime: 0.25 of 40 s is 10 s.
		/// </summary>
		public static TimeSpan TimeFromNormalTime(float nTime)
		{
			return TimeSpan.FromSeconds(RunTime.TotalSeconds * nTime);
		}

		/// <summary>
		/// With a zero RunTime the double division gives infinity or NaN instead of throwing.
		/// </summary>
		public static float NormalTimeFromTime(TimeSpan time)
		{
			return (float)(time.TotalSeconds / RunTime.TotalSeconds);
		}

		private static uint FramesFromRunTime()
		{
			return FramesFromNormalTime(1.0F);
		}

		/// <summary>
		/// Math.Round uses banker's rounding here, so 2.5 frames becomes 2 and 3.5 becomes 4.
		/// </summary>
		public static uint FramesFromNormalTime(float nTime)
		{
			return (uint)Math.Round(RunTime.TotalSeconds * FrameRate * nTime);
		}

		/// <summary>
		/// Clamps to the run's total frame count before dividing: 10 s at 24 fps is 240 frames, so
		/// 60 gives 0.25 and 300 gives 1. A zero total gives 0/0, NaN.
		/// </summary>
		public static float NormalTimeFromFrames(uint frames)
		{
			frames = ConstrainValue(frames, 0, FramesFromRunTime());
			return frames / (float)FramesFromRunTime();
		}

		/// <summary>
		/// Formats a count of seconds, with negatives treated as 0. 45296 gives 12:34:56; with
		/// AM/PM the hour is taken modulo 24, so 0 gives 12:00:00 AM and 90000 gives 01:00:00 AM,
		/// whereas without AM/PM 90000 gives 25:00:00.
		/// </summary>
		public static string TimeString(int time, bool showAMPM)
		{
			if (time < 0)
			{
				time = 0;
			}
			// ReSharper disable once PossibleLossOfFraction
			var hours = time / D_HOUR;
			// ReSharper disable once PossibleLossOfFraction
			var minutes = (time % D_HOUR) / D_MINUTE;
			var seconds = (time % D_HOUR) % D_MINUTE;
			if (!showAMPM)
			{
				return $"{hours:D2}:{minutes:D2}:{seconds:D2}";
			}
			hours %= 24;
			var ampm = hours < 12 ? "AM" : "PM";
			if (hours == 0)
			{
				hours = 12;
			}
			else if (hours > 12)
			{
				hours -= 12;
			}
			return $"{hours:D2}:{minutes:D2}:{seconds:D2} {ampm}";
		}

		/// <summary>
		/// Adds a day count in front only when it is nonzero (1 day 2 h gives 1:02:00:00). places
		/// picks the fraction: 750 ms gives .7, .75 or .750 for 1, 2 or 3; any other value gives
		/// none.
		/// </summary>
		public static string TimeIntervalString(TimeSpan interval, int places = 0)
		{
			if (interval < TimeSpan.Zero)
			{
				interval = TimeSpan.Zero;
			}
			var timespanSing = interval.Hours.ToString("00") + ":" + interval.Minutes.ToString("00") + ":" + interval.Seconds.ToString("00");

			if (interval.Days > 0)
			{
				timespanSing = interval.Days.ToString("0") + ":" + timespanSing;
			}

			// ReSharper disable once SwitchStatementMissingSomeCases
			switch (places)
			{
				case 1:
					// ReSharper disable once PossibleLossOfFraction
					return $"{timespanSing}.{(interval.Milliseconds / kTrackbarUpdateInterval):0}";
				case 2:
					return $"{timespanSing}.{(interval.Milliseconds / 10):00}";
				case 3:
					return $"{timespanSing}.{interval.Milliseconds:000}";
				default:
					return timespanSing;
			}
		}

		/// <summary>
		/// The part after the point is the frame within the current second, not milliseconds, and
		/// is not zero-padded: at 24 fps, 1.5 s gives 00:00:01.12.
		/// </summary>
		public static string TimeIntervalStringWithFrames(TimeSpan interval)
		{
			if (interval < TimeSpan.Zero)
			{
				interval = TimeSpan.Zero;
			}
			var timespanSing = interval.Hours.ToString("00") + ":" + interval.Minutes.ToString("00") + ":" + interval.Seconds.ToString("00");

			if (interval.Days > 0)
			{
				timespanSing = interval.Days.ToString("0") + ":" + timespanSing;
			}

			timespanSing = $"{timespanSing}.{(int)(FrameRate * (interval.Milliseconds / 1000.0))}";
			return timespanSing;
		}

		/// <summary>
		/// Frames take precedence over tenths when both display options are on.
		/// </summary>
		public static string RunTimeIntervalString(TimeSpan interval)
		{
			return ShowTimeWithFrames
				? TimeIntervalStringWithFrames(interval)
				: TimeIntervalString(interval, ShowRunTimeDeciseconds ? 1 : 0);
		}

		/// <summary>
		/// Copies the file in 4 KB blocks into a new entry stamped with its last write time; the
		/// loop ends after the read that returns 0 bytes, whose write adds nothing.
		/// </summary>
		private static void AddFileToZipFile(ZipOutputStream s, string fileName, string zipName)
		{
			var buffer = new byte[4096];
			var entry = new ZipEntry(zipName) { DateTime = File.GetLastWriteTime(fileName) };
			s.PutNextEntry(entry);
			using (var fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				int sourceBytes;
				do
				{
					sourceBytes = fs.Read(buffer, 0, buffer.Length);
					s.Write(buffer, 0, sourceBytes);
				} while (sourceBytes > 0);
			}
		}

		/// <summary>
		/// Turns the log file off while zipping and back on afterwards. Every file directly in the
		/// data folder goes at maximum compression into a timestamped zip on the desktop, whose
		/// path is returned.
		/// </summary>
		public static string ZipLogFiles()
		{
			LogHelper.LogFileActive = false;
			var zipfile = "daldaDexLogs" + DateTime.Now.ToString("yyMMddHHmmss") + ".zip";
			zipfile = Path.Combine(DesktopFolder, zipfile);

			using (var s = new ZipOutputStream(File.Create(zipfile)))
			{
				s.SetLevel(9);
				foreach (var fileName in Directory.GetFiles(AppDataPath))
				{
					// Strips the folder prefix so each entry is stored under its bare file name.
					var zipName = fileName.Replace(AppDataPath + Path.DirectorySeparatorChar, "");
					AddFileToZipFile(s, fileName, zipName);
				}
				// Finish writes the zip's central directory before the stream is disposed.
				s.Finish();
			}
			LogHelper.LogFileActive = true;
			return zipfile;
		}
	}
}
