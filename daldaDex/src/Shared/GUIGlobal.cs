/*
 * Holds application-wide display state such as the frame rate, the relative start time, notes and
 * info-popup flags, and moves it between three stores. ReadSettings and WriteSettings keep
 * per-user preferences in SettingsStore. FromXML/ToXML and FromJson/ToJson carry the
 * document-level values, together with several Brain values, inside saved files. The user password
 * is stored in those files encrypted with ProtectedData for the current user and Base64-encoded.
 * One cached encrypted copy is shared by the save and load paths.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using daldaDex.Resources;
using Newtonsoft.Json.Linq;

namespace daldaDex.Shared {
	static class GUIGlobal {
		#region Constructor
		static GUIGlobal() {
			FrameRate = 24.0f;
			Notes = "";
			// 43200 seconds is the midpoint of the 0 to 86400 range that FromXML constrains
			// RelativeTime to.
			RelativeTime = 43200;
			ShowCloseTabInfo = true;
			ShowKSLXFileInfo = true;
		}
		#endregion

		#region GUI Values
		public static float FrameRate { get; set; }

		/// <summary>
		/// Linear search using the tolerant FEqual comparison, so 29.97f matches index 3. A rate
		/// not found in kFrameRates gives -1.
		/// </summary>
		public static int FrameRateIndex {
			get {
				for (var i = 0; i < kFrameRates.Count; i++) {
					if (Global.FEqual(FrameRate, kFrameRates[i])) {
						return i;
					}
				}
				return -1;
			}
		}

		private static bool showFrames;

		/// <summary>
		/// Frame display and relative time are exclusive. Turning frames on also switches relative
		/// time off, but turning frames off leaves relative time as it is.
		/// </summary>
		public static bool ShowFrames {
			get { return showFrames; }
			set {
				showFrames = value;
				if (value) {
					RelativeTimeEnabled = false;
				}
			}
		}
		#endregion

		#region Settings
		private const string kCalibrationPIN = "CalibrationPIN";
		private const string kDisplayEncoderCounts = "DisplayEncoderCounts";
		private const string kFrameRate = "FrameRate";
		private const string kGUISection = "GUI";
		private const string kInitTime = "InitTime";
		private const string kInitTimeOn = "InitTimeOn";
		private const string kNotes = "Notes";
		private const string kShowCloseTabInfo = "ShowCloseTabInfo";
		private const string kShowFrames = "ShowFrames";
		private const string kShowKSLXFileInfo = "ShowKSLXFileInfo";
		private const string kRapidReverseSpeed = "RapidReverseSpeed";
		private const string kUserPassword = "UserPassword";
		private const string kProtectedUserPassword = "ProtectedUserPassword";

		public static int CalibrationPIN { get; set; }
		public static bool DisplayEncoderCounts { get; set; }
		public const int kTrackbarUpdateInterval = 100;
		public const int kSSTrackbarUpdateInterval = 50;
		public static readonly List<float> kFrameRates = new List<float> {23.976f, 24.0f, 25.0f, 29.97f, 30.0f, 48.0f, 50.0f, 59.94f, 60.0f, 72.0f, 120.0f, 240.0f, 300.0f};
		public static string Notes { get; set; }
		public static int RelativeTime { get; set; }
		public static bool RelativeTimeEnabled { get; set; }
		public static bool ScrubEnabled { get; set; }
		public static bool ShowCloseTabInfo { get; set; }
		public static bool ShowKSLXFileInfo { get; set; }

		private const string kDisplayMotorCurrent = "DisplayMotorCurrent";
		private const string kErrorInterfaceStatus = "ErrorInterfaceStatus";

		public static string AppModeToolTip(string featureName) {
			// In premium mode this returns null, so no tooltip is shown. Otherwise it returns the
			// premium-feature message naming the feature.
			return LicenseManager.Manager.PremiumMode ? null : string.Format(Strings.kPremiumFeature, featureName);
		}

		public static void ReadSettings() {
			// Each read passes the current value as the default, so a missing key keeps the
			// static-constructor value.
			DisplayEncoderCounts = SettingsStore.ReadValue(kDisplayEncoderCounts, DisplayEncoderCounts);
			ShowCloseTabInfo = SettingsStore.ReadValue(kShowCloseTabInfo, ShowCloseTabInfo);
			ShowKSLXFileInfo = SettingsStore.ReadValue(kShowKSLXFileInfo, ShowKSLXFileInfo);
			if (Brain.IsDorvaNia) {
				Brain.DisplayMotorCurrent = SettingsStore.ReadValue(kDisplayMotorCurrent, false);
				Brain.ErrorInterfaceStatus = SettingsStore.ReadValue(kErrorInterfaceStatus, (byte) 0);
			}
			else {
				// Only the motor-current key is removed for other devices. ErrorInterfaceStatus is
				// left in the store.
				SettingsStore.DeleteValue(kDisplayMotorCurrent);
			}
		}

		public static void WriteSettings() {
			try {
				SettingsStore.WriteValue(kDisplayEncoderCounts, DisplayEncoderCounts);
				SettingsStore.WriteValue(kShowCloseTabInfo, ShowCloseTabInfo);
				SettingsStore.WriteValue(kShowKSLXFileInfo, ShowKSLXFileInfo);
				if (Brain.IsDorvaNia) {
					SettingsStore.WriteValue(kDisplayMotorCurrent, Brain.DisplayMotorCurrent);
					SettingsStore.WriteValue(kErrorInterfaceStatus, Brain.ErrorInterfaceStatus);
				}
				// Values are committed once, after every write. Any failure is logged and
				// swallowed, so callers never see an exception.
				SettingsStore.CommitValues();
			}
			catch (System.Exception e) {
				LogHelper.SendError("WriteDefaultSettings", e);
			}
		}
		#endregion

		#region Load/Save
		public static void FromXML(XmlNode rootNode) {
			var gui = rootNode.SelectSingleNode(kGUISection);
			if (gui != null) {
				CalibrationPIN = XMLHelper.ReadXMLInt(gui, kCalibrationPIN, CalibrationPIN);
				// RelativeTimeEnabled must be read before ShowFrames. A stored ShowFrames of true
				// then goes through the setter and forces it back to false.
				RelativeTimeEnabled = XMLHelper.ReadXMLBool(gui, kInitTimeOn, RelativeTimeEnabled);
				RelativeTime = XMLHelper.ReadXMLInt(gui, kInitTime, RelativeTime);
				// A stored 90000 becomes 86400. A negative value becomes 0.
				RelativeTime = Global.ConstrainValue(RelativeTime, 0, 24*60*60);
				Notes = XMLHelper.ReadXMLString(gui, kNotes, Notes);
				FrameRate = XMLHelper.ReadXMLFloat(gui, kFrameRate, FrameRate);
				if (Global.FEqual(FrameRate, 29.98f)) FrameRate = 29.97f; // written while the table held 29.98
				ShowFrames = XMLHelper.ReadXMLBool(gui, kShowFrames, ShowFrames);
				Brain.RapidReverseSpeed = (byte) XMLHelper.ReadXMLInt(gui, kRapidReverseSpeed, Brain.RapidReverseSpeed);
				Brain.UserPassword = XMLHelper.ReadXMLString(gui, kUserPassword, Brain.UserPassword); // written in clear text before
				// When the protected entry is present and decrypts, it replaces the clear-text
				// value read on the line above. Otherwise that value, or the previous password,
				// stays.
				Brain.UserPassword = UnprotectPassword(XMLHelper.ReadXMLString(gui, kProtectedUserPassword, null), Brain.UserPassword);
			}
		}

		public static void ToXML(XmlNode rootNode) {
			var xmlDoc = rootNode.OwnerDocument;
			if (xmlDoc == null) {
				// A node without an owner document, such as an XmlDocument itself, gets nothing
				// written.
				return;
			}
			var gui = (XmlElement) rootNode.AppendChild(xmlDoc.CreateElement(kGUISection));
			XMLHelper.AppendInt(gui, kCalibrationPIN, CalibrationPIN);
			XMLHelper.AppendBool(gui, kInitTimeOn, RelativeTimeEnabled);
			XMLHelper.AppendInt(gui, kInitTime, RelativeTime);
			XMLHelper.AppendBool(gui, kShowFrames, ShowFrames);
			// The rate is written with US formatting and three decimals, so 23.976 is stored as
			// "23.976" whatever the current culture.
			XMLHelper.AppendFloatUS(gui, kFrameRate, FrameRate, "F3");
			XMLHelper.AppendString(gui, kNotes, Notes.Trim());
			XMLHelper.AppendInt(gui, kRapidReverseSpeed, Brain.RapidReverseSpeed);
			// Only the protected form is written. The clear-text key is read on load but never
			// saved.
			XMLHelper.AppendString(gui, kProtectedUserPassword, ProtectPassword(Brain.UserPassword));
		}

		public static void FromJson(JObject obj) {
			CalibrationPIN = Global.DecodeJson(obj, kCalibrationPIN, CalibrationPIN);
			RelativeTimeEnabled = Global.DecodeJson(obj, kInitTimeOn, RelativeTimeEnabled);
			RelativeTime = Global.DecodeJson(obj, kInitTime, RelativeTime);
			// As in FromXML, ShowFrames is applied after RelativeTimeEnabled so that its setter
			// takes effect.
			ShowFrames = Global.DecodeJson(obj, kShowFrames, ShowFrames);
			FrameRate = Global.DecodeJson(obj, kFrameRate, FrameRate);
			if (Global.FEqual(FrameRate, 29.98f)) FrameRate = 29.97f; // written while the table held 29.98
			Notes = Global.DecodeJson(obj, kNotes, Notes.Trim());
			Brain.RapidReverseSpeed = Global.DecodeJson(obj, kRapidReverseSpeed, Brain.RapidReverseSpeed);
			Brain.UserPassword = Global.DecodeJson(obj, kUserPassword, Brain.UserPassword); // written in clear text before
			Brain.UserPassword = UnprotectPassword(Global.DecodeJson(obj, kProtectedUserPassword, (string) null), Brain.UserPassword);
		}

		public static JObject ToJson() {
			var obj = new JObject();
			obj.Add(new JProperty(kCalibrationPIN, CalibrationPIN));
			obj.Add(new JProperty(kInitTimeOn, RelativeTimeEnabled));
			obj.Add(new JProperty(kInitTime, RelativeTime));
			obj.Add(new JProperty(kShowFrames, ShowFrames));
			obj.Add(new JProperty(kFrameRate, FrameRate));
			obj.Add(new JProperty(kNotes, Notes.Trim()));
			obj.Add(new JProperty(kRapidReverseSpeed, Brain.RapidReverseSpeed));
			obj.Add(new JProperty(kProtectedUserPassword, ProtectPassword(Brain.UserPassword)));
			return obj;
		}

		private static string protectedPassword;
		private static string protectedPasswordSource;

		/// <summary>
		/// The user password is saved encrypted for the current user, so a saved or shared file
		/// does not hold it in clear text. Each encryption differs, so the last one is reused while
		/// the password is unchanged; otherwise every save would rewrite an unchanged settings file.
		/// </summary>
		private static string ProtectPassword(string password) {
			// UnprotectPassword seeds this cache on load, so saving an unchanged loaded password
			// writes back exactly the ciphertext that was read.
			if (protectedPassword == null || password != protectedPasswordSource) {
				protectedPassword = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser));
				protectedPasswordSource = password;
			}
			return protectedPassword;
		}

		/// <summary>
		/// A missing value, or one that another user or machine encrypted, keeps the current password.
		/// </summary>
		private static string UnprotectPassword(string value, string current) {
			if (value == null) {
				return current;
			}
			try {
				// Invalid Base64 throws FormatException. Data encrypted by another user or machine
				// throws CryptographicException. Both keep the current password.
				protectedPasswordSource = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
				protectedPassword = value;
				return protectedPasswordSource;
			}
			catch (FormatException) {
				return current;
			}
			catch (CryptographicException) {
				return current;
			}
		}
		#endregion
	}
}
