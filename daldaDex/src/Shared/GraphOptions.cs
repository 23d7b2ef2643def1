/*
 * Holds the graph's locking, auto-keyframe and curve-smoothing options in a shared Instance. Lock
 * state is split into vertical and horizontal keyframe locks plus a handle lock, and GraphLocked
 * reads and sets all three together. Smoothing and auto-lock preferences persist per user through
 * SettingsStore, while the lock flags are saved in documents through XML.
 */
using System.Xml;
using Newtonsoft.Json.Linq;

namespace daldaDex.Shared {
	public class GraphOptions {
		#region Constructor
		public GraphOptions() {
			// The graph starts fully locked, with auto-lock and automatic keyframes on and
			// smoothing at 50.
			GraphLocked = true;
			AutoLockEnabled = true;
			EnableAutoKeyFrames = true;
			SmoothCurve = 50;
		}
		#endregion

		public static GraphOptions Instance = new GraphOptions();

		#region Lock Values
		private bool unlockGraphAtStartup;

		public bool KeyFramesVertLocked { get; set; }
		public bool KeyFramesHorizLocked { get; set; }
		public bool HandlesLocked { get; set; }

		public bool KeyFramesLocked {
			// Keyframes count as locked only when both directions are locked. A graph locked only
			// vertically is reported as unlocked.
			get { return KeyFramesVertLocked && KeyFramesHorizLocked; }
		}

		public bool GraphLocked {
			// GraphLocked is true only when all three locks are set. Setting it overwrites each of
			// them.
			get { return HandlesLocked && KeyFramesLocked; }
			set {
				HandlesLocked = value;
				KeyFramesVertLocked = value;
				KeyFramesHorizLocked = value;
			}
		}

		public bool AutoLockEnabled { get; set; }

		public bool EnableAutoKeyFrames { get; set; }
		#endregion

		#region Curve Values
		public int SmoothCurve { get; set; }

		public bool UnlockGraphAtStartup {
			get { return unlockGraphAtStartup; }
			set {
				unlockGraphAtStartup = value;
				// Setting this to true unlocks the graph and turns off auto-lock. Setting it to
				// false restores neither.
				if (value) {
					AutoLockEnabled = false;
					GraphLocked = false;
				}
			}
		}
		#endregion

		#region Settings
		private const string kAutoLockEnabled = "AutoLockEnabled";
		private const string kEnableAutoKeyFrames = "EnableAutoKeyFrames";
		private const string kSmoothCurve = "SmoothCurve";
		private const string kUnlockGraphAtStartup = "UnlockGraphAtStartup";

		public void ReadSettings() {
			AutoLockEnabled = SettingsStore.ReadValue(kAutoLockEnabled, AutoLockEnabled);
			EnableAutoKeyFrames = SettingsStore.ReadValue(kEnableAutoKeyFrames, EnableAutoKeyFrames);
			SmoothCurve = SettingsStore.ReadValue(kSmoothCurve, SmoothCurve);
			// This is read last so that a stored true overrides the AutoLockEnabled value read
			// above.
			UnlockGraphAtStartup = SettingsStore.ReadValue(kUnlockGraphAtStartup, UnlockGraphAtStartup);
		}

		public void WriteSettings() {
			SettingsStore.WriteValue(kAutoLockEnabled, AutoLockEnabled);
			SettingsStore.WriteValue(kEnableAutoKeyFrames, EnableAutoKeyFrames);
			SettingsStore.WriteValue(kSmoothCurve, SmoothCurve);
			SettingsStore.WriteValue(kUnlockGraphAtStartup, UnlockGraphAtStartup);
			// All four preferences are committed together. Unlike GUIGlobal.WriteSettings,
			// failures here are not caught.
			SettingsStore.CommitValues();
		}
		#endregion

		public bool AddKeyFramesToSelectedAxisOnly { get; set; }
		public bool DisplaySelectedAxisOnly { get; set; }

		public bool HandlesCusped { get; set; }
		public bool HandlesLinked { get; set; }

		#region Load/Save
		public void FromXML(XmlNode rootNode) {
			var graph = rootNode.SelectSingleNode("GraphOptions");
			if (graph != null) {
				// A missing GraphOptions section or element keeps the current lock values.
				KeyFramesVertLocked = XMLHelper.ReadXMLBool(graph, "KeyFramesVertLocked", KeyFramesVertLocked);
				KeyFramesHorizLocked = XMLHelper.ReadXMLBool(graph, "KeyFramesHorizLocked", KeyFramesHorizLocked);
				HandlesLocked = XMLHelper.ReadXMLBool(graph, "HandlesLocked", HandlesLocked);
			}
		}

		public void ToXML(XmlNode rootNode) {
			var xmlDoc = rootNode.OwnerDocument;
			if (xmlDoc == null) {
				return;
			}
			var graphOptions = rootNode.AppendChild(xmlDoc.CreateElement("GraphOptions"));
			XMLHelper.AppendBool(graphOptions, "KeyFramesVertLocked", KeyFramesVertLocked);
			XMLHelper.AppendBool(graphOptions, "KeyFramesHorizLocked", KeyFramesHorizLocked);
			XMLHelper.AppendBool(graphOptions, "HandlesLocked", HandlesLocked);
		}
		#endregion
	}
}
