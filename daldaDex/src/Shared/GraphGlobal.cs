/*
 * Provides shared geometry and time conversions for the graph through the single Instance.
 * Keyframe and handle sizes are fixed at construction, with touch targets 25% larger. Positions on
 * the graph are normalised times from 0 to 1 of Brain.RunTime. These are converted to real time,
 * frames at GUIGlobal.FrameRate, or a per-playback-mode frame label. Only the waveform height and
 * opacity are saved and loaded.
 */
using System;
using System.Drawing;
using System.Xml;
using Newtonsoft.Json.Linq;

namespace daldaDex.Shared {
	public class GraphGlobal {
		public GraphGlobal() {
			KeyFrameWidth = kKeyFrameWidth;
			ControlHandleWidth = kControlHandleWidth;
			// The touch widths give 16 * 1.25 = 20 for keyframes and 12 * 1.25 = 15 for handles.
			KeyFrameTouchWidth = KeyFrameWidth*1.25f;
			ControlHandleTouchWidth = ControlHandleWidth*1.25f;
		}

		public static GraphGlobal Instance = new GraphGlobal();
		private const int kKeyFrameWidth = 16;
		private const int kControlHandleWidth = 12;
		private const float kMinimumKeyFrameSeparation = 0.02f;

		#region Notification Constants
		public const string kGraphChanged = "GraphChanged";
		public const string kGraphOptionsRequested = "GraphOptionsRequested";
		public const string kGraphUpdateNeeded = "GraphUpdateNeeded";
		#endregion

		public float KeyFrameWidth { get; private set; }
		public float ControlHandleWidth { get; private set; }
		public float KeyFrameTouchWidth { get; private set; }
		public float ControlHandleTouchWidth { get; private set; }

		public float MinimumKeyFrameSeparation {
			// Keyframes must be at least 2% of the graph width apart, for example 16 pixels on an
			// 800-pixel-wide graph.
			get { return GraphWidth*kMinimumKeyFrameSeparation; }
		}

		public float GraphWidth { get; set; }
		public float GraphHeight { get; set; }
		public int WaveOpacity { get; set; } = 40;
		public int WaveHeight { get; set; } = 40;

		public PointF CopyPointF(PointF source) {
			// PointF is a struct, so returning it hands back an independent copy.
			return source;
		}

		/// <summary>
		/// The point is clamped onto the rectangle's edges one axis at a time. It is a value copy,
		/// so the caller's point is unchanged.
		/// </summary>
		public PointF ConstrainPoint(PointF point, RectangleF rect) {
			if (point.X < rect.X) {
				point.X = rect.X;
			}
			else if (point.X > rect.X + rect.Width) {
				point.X = rect.X + rect.Width;
			}
			if (point.Y < rect.Y) {
				point.Y = rect.Y;
			}
			else if (point.Y > rect.Y + rect.Height) {
				point.Y = rect.Y + rect.Height;
			}
			return point;
		}

		public TimeSpan TimeFromNormalTime(float nTime) {
			return TimeSpan.FromSeconds(Brain.RunTime.TotalSeconds*nTime);
		}

		public float NormalTimeFromTime(TimeSpan time) {
			return (float) (time.TotalSeconds/Brain.RunTime.TotalSeconds);
		}

		public uint FramesFromNormalTime(float nTime) {
			// With a 60 s run time at 24 fps, nTime 0.5 gives 60 * 24 * 0.5 = 720 frames.
			return (uint) Math.Round(Brain.RunTime.TotalSeconds*GUIGlobal.FrameRate*nTime);
		}

		private uint FramesFromRunTime() {
			return FramesFromNormalTime(1.0f);
		}

		public float NormalTimeFromFrames(uint frames) {
			// Frames are capped at the run's total frame count, so the result never exceeds 1.0.
			// For example, 2000 frames against a 1440-frame run gives 1.0.
			frames = Global.ConstrainValue(frames, 0, FramesFromRunTime());
			return frames/(float) FramesFromRunTime();
		}

		public string FrameString(float time, bool withLabel) {
			var result = 0.0f;
			if (Brain.PlaybackIsLiveMotion) {
				result = FramesFromNormalTime(time);
			}
			else if (Brain.PlaybackIsTimeLapse) {
				var d1 = (float) (Brain.RunTime.TotalSeconds*time);
				var lapseDelay = MoveManager.CurrentMove.TimeLapseDelay.TotalSeconds;
				var lapseExposure = MoveManager.CurrentMove.TimeLapseExposure.TotalSeconds;
				// The count is the elapsed time plus one delay, divided by the length of one
				// delay-plus-exposure cycle. With delay 2 s, exposure 1 s, a 60 s run and time
				// 0.5, it is (2 + 30) / 3 = 10.67, shown as "10".
				result = (float) ((lapseDelay + d1)/(lapseDelay + lapseExposure));
			}
			else if (Brain.PlaybackIsStopMotion) {
				// With 10 photos and time 0.5 this gives 0.5 * 9 + 1 = 5.5, shown as "5".
				result = time*(MoveManager.CurrentMove.stopMotionPhotos - 1) + 1; // multiply position by frames without first frame
			}
			// A playback mode matching none of the branches shows "0". The value is floored, so
			// partial frames never round up.
			return string.Format("{0:F0}{1}", Math.Floor(result), withLabel ? " Frames" : "");
		}

		#region Load/Save
		public void FromXML(XmlNode rootNode) {
			var graphGlobal = rootNode.SelectSingleNode("GUI");
			if (graphGlobal != null) {
				WaveHeight = XMLHelper.ReadXMLInt(graphGlobal, "WaveHeight", WaveHeight);
				WaveOpacity = XMLHelper.ReadXMLInt(graphGlobal, "WaveOpacity", WaveOpacity);
			}
			// The sections are read in order GUI, GraphOptions, GraphGlobal. When several are
			// present, the later one wins, and GraphGlobal is the only section that ToXML writes.
			graphGlobal = rootNode.SelectSingleNode("GraphOptions");
			if (graphGlobal != null) {
				WaveHeight = XMLHelper.ReadXMLInt(graphGlobal, "WaveHeight", WaveHeight);
				WaveOpacity = XMLHelper.ReadXMLInt(graphGlobal, "WaveOpacity", WaveOpacity);
			}
			graphGlobal = rootNode.SelectSingleNode("GraphGlobal");
			if (graphGlobal != null) {
				WaveHeight = XMLHelper.ReadXMLInt(graphGlobal, "WaveHeight", WaveHeight);
				WaveOpacity = XMLHelper.ReadXMLInt(graphGlobal, "WaveOpacity", WaveOpacity);
			}
		}

		public void ToXML(XmlNode rootNode) {
			var xmlDoc = rootNode.OwnerDocument;
			if (xmlDoc == null) {
				return;
			}
			var graphGlobal = rootNode.AppendChild(xmlDoc.CreateElement("GraphGlobal"));
			XMLHelper.AppendInt(graphGlobal, "WaveHeight", WaveHeight);
			XMLHelper.AppendInt(graphGlobal, "WaveOpacity", WaveOpacity);
		}

		public void FromJson(JObject obj) {
			WaveHeight = Global.DecodeJson(obj, "WaveHeight", WaveHeight);
			WaveOpacity = Global.DecodeJson(obj, "WaveOpacity", WaveOpacity);
		}

		public JObject ToJson() {
			var obj = new JObject();
			obj.Add(new JProperty("WaveHeight", WaveHeight));
			obj.Add(new JProperty("WaveOpacity", WaveOpacity));
			return obj;
		}
		#endregion
	}
}
