/*
 * Key points on a graph are held twice: as pixel coordinates and as fractions of the graph's width
 * and height, where X is a fraction of the run time and Y a position fraction. KeyBase keeps the
 * two forms in step. Setting Location derives Time and Position, and UpdateGraphDimensions
 * rebuilds the pixels from the fractions after a resize. KeyMark adds XML reading and writing for
 * a single point, and KeyFrame adds two control points and their drag handles. Shifting keys in
 * time takes two steps: CaptureAbsoluteTime records seconds against Brain.RunTime, then UpdateTime
 * re-derives the fractions from those seconds plus an offset.
 */
namespace daldaDex.Shared
{
	using System;
	using System.Drawing;
	using System.Xml;
	using System.Globalization;

	public class KeyBase
	{
		/// <summary>
		/// Pixel coordinates; the fractional Time and Position are the saved form, and
		/// UpdateGraphDimensions rebuilds this from them.
		/// </summary>
		private PointF location;
		
		protected KeyBase()
		{
			location = new PointF();
		}

		/// <summary>
		/// Copies SavedTime as well, so a copy made after CaptureAbsoluteTime can still be shifted
		/// with UpdateTime.
		/// </summary>
		protected KeyBase(KeyBase keyBase)
		{
			location = graphGlobal.CopyPointF(keyBase.Location);
			Time = keyBase.Time;
			Position = keyBase.Position;
			SavedTime = keyBase.SavedTime;
		}

		protected GraphGlobal graphGlobal
		{
			get { return GraphGlobal.Instance; }
		}

		public PointF Location
		{
			get { return location; }
			set
			{
				location = graphGlobal.CopyPointF(value);
				// With a graph width of 400, X = 100 gives Time 0.25; with a height of 200, Y = 50
				// gives Position 0.25.
				Time = location.X/graphGlobal.GraphWidth;
				Position = location.Y/graphGlobal.GraphHeight;
			}
		}
		
		/// <summary>
		/// Setting Time directly does not move location; call UpdateGraphDimensions to bring the
		/// pixels back in line.
		/// </summary>
		public float Time { get; set; }

		public float Position { get; protected set; }

		/// <summary>
		/// Works only from fractions to pixels; Time 0.3 on a width of 405 gives 121.5, so X
		/// becomes 122.
		/// </summary>
		public virtual void UpdateGraphDimensions()
		{
			// Round the values, otherwise you can get out-of-sync issues; at least Math.Round uses "Banker's Rounding".
			location = new PointF((int)Math.Round(Time * graphGlobal.GraphWidth), (int)Math.Round(Position * graphGlobal.GraphHeight));
		}

		public TimeSpan SavedTime { get; private set; }

		/// <summary>
		/// Must run before UpdateTime; until then SavedTime is zero and UpdateTime would place the
		/// key at adjustTime alone.
		/// </summary>
		public virtual void CaptureAbsoluteTime()
		{
			SavedTime = TimeSpan.FromSeconds(Brain.RunTime.TotalSeconds * Time);
		}
		public virtual void UpdateTime(TimeSpan adjustTime)
		{
			// With RunTime 100 s and Time 0.25, SavedTime is 25 s, and UpdateTime(5 s) gives 30 /
			// 100 = 0.3. Every call starts from SavedTime, so repeated offsets do not add up.
			Time = (float)(SavedTime.Add(adjustTime).TotalSeconds / Brain.RunTime.TotalSeconds);
		}
	}

	public class KeyMark : KeyBase
	{
		public KeyMark(PointF location)
		{
			Location = graphGlobal.CopyPointF(location);
		}

		public KeyMark(KeyMark keyMark)
			: base(keyMark)
		{
		}

		/// <summary>
		/// Only the fractions are read, with 0 passed as the default; Location stays at the origin
		/// until UpdateGraphDimensions runs.
		/// </summary>
		public KeyMark(XmlNode keyMarkNode)
		{
			Time = XMLHelper.ReadXMLFloat(keyMarkNode, "Time", 0);
			Position = XMLHelper.ReadXMLFloat(keyMarkNode, "Position", 0);
		}

		public void WriteToXML(XmlNode keyMarksNode)
		{
			var doc = keyMarksNode.OwnerDocument;
			var keyMark = keyMarksNode.AppendChild(doc.CreateElement("KeyMark"));
			// Three decimals with a period separator on any machine, so 0.12345 is written as
			// 0.123.
			keyMark.AppendChild(doc.CreateElement("Time")).InnerText = Time.ToString("F3", new CultureInfo("EN-US"));
			keyMark.AppendChild(doc.CreateElement("Position")).InnerText = Position.ToString("F3", new CultureInfo("EN-US"));
		}
	}

	public class KeyFrame : KeyBase
	{
		/// <summary>
		/// Control-point pixels; their fractional forms are kept in P1PointN and P2PointN.
		/// </summary>
		private PointF p1Point;
		private PointF p2Point;

		public KeyFrame()
		{
			P1PointN = new PointF();
			P2PointN = new PointF();
		}

		public KeyFrame(KeyFrame keyFrame)
			: base(keyFrame)
		{
			P1PointN = graphGlobal.CopyPointF(keyFrame.P1PointN);
			P2PointN = graphGlobal.CopyPointF(keyFrame.P2PointN);
			P1Handle = graphGlobal.CopyPointF(keyFrame.P1Handle);
			P2Handle = graphGlobal.CopyPointF(keyFrame.P2Handle);
			SavedP1Time = keyFrame.SavedP1Time;
			SavedP2Time = keyFrame.SavedP2Time;
		}

		/// <summary>
		/// Sets only the fractions, clamped to 0..1; pixel forms and handles are filled in later by
		/// UpdateGraphDimensions.
		/// </summary>
		public KeyFrame(XmlNode keyFrameNode)
		{
			PointN = PointFromAttributes("P0", keyFrameNode);
			P1PointN = PointFromAttributes("P1", keyFrameNode);
			P2PointN = PointFromAttributes("P2", keyFrameNode);
		}

		public void WriteToXML(XmlNode keyFramesNode)
		{
			var doc = keyFramesNode.OwnerDocument;
			var keyFrame = keyFramesNode.AppendChild(doc.CreateElement("KeyFrame"));
			// P0 is written from the base Time and Position, which PointN reads back on load.
			XMLHelper.WriteXMLPoint(keyFrame, "P0", Time, Position);
			XMLHelper.WriteXMLPoint(keyFrame, "P1", P1PointN);
			XMLHelper.WriteXMLPoint(keyFrame, "P2", P2PointN);
		}

		public PointF Point
		{
			get { return Location; }
			set { Location = value; }
		}
		public PointF P1Point
		{
			get { return p1Point; }
			set
			{
				p1Point = value;
				P1PointN = new PointF(value.X / graphGlobal.GraphWidth, value.Y / graphGlobal.GraphHeight);
			}
		}
		public PointF P2Point
		{
			get { return p2Point; }
			set
			{
				p2Point = value;
				P2PointN = new PointF(value.X / graphGlobal.GraphWidth, value.Y / graphGlobal.GraphHeight);
			}
		}

		public PointF P1Handle { get; set; }
		public PointF P2Handle { get; set; }

		public PointF PointN
		{
			get { return new PointF(Time, Position); }
			set
			{
				// Bypasses Location, so the pixel location is left unchanged.
				Time = value.X;
				Position = value.Y;
			}
		}

		public PointF P1PointN { get; set; }
		public PointF P2PointN { get; set; }

		/// <summary>
		/// Neither flag is copied by the copy constructor or written to XML.
		/// </summary>
		public int CurveStatus { get; set; }

		public bool SegmentIsTooFast { get; set; }

		public override void UpdateGraphDimensions()
		{
			base.UpdateGraphDimensions();
			// Control points are truncated, while the base point is rounded: 300.7 pixels becomes
			// 300 here but 301 for the main point.
			p1Point = new PointF((int)(P1PointN.X * graphGlobal.GraphWidth), (int)(P1PointN.Y * graphGlobal.GraphHeight));
			p2Point = new PointF((int)(P2PointN.X * graphGlobal.GraphWidth), (int)(P2PointN.Y * graphGlobal.GraphHeight));
			// Each resize puts the drag handles back onto the control points.
			P1Handle = graphGlobal.CopyPointF(p1Point);
			P2Handle = graphGlobal.CopyPointF(p2Point);
		}

		private TimeSpan SavedP1Time { get; set; }
		private TimeSpan SavedP2Time { get; set; }

		public override void CaptureAbsoluteTime()
		{
			base.CaptureAbsoluteTime();
			SavedP1Time = TimeSpan.FromSeconds(Brain.RunTime.TotalSeconds * P1PointN.X);
			SavedP2Time = TimeSpan.FromSeconds(Brain.RunTime.TotalSeconds * P2PointN.X);
		}
		public override void UpdateTime(TimeSpan adjustTime)
		{
			base.UpdateTime(adjustTime);
			// Only the X (time) of each control point is shifted; Y keeps its position value.
			P1PointN = new PointF((float)(SavedP1Time.Add(adjustTime).TotalSeconds / Brain.RunTime.TotalSeconds), P1PointN.Y);
			P2PointN = new PointF((float)(SavedP2Time.Add(adjustTime).TotalSeconds / Brain.RunTime.TotalSeconds), P2PointN.Y);
		}

		private static PointF PointFromAttributes(string nodeName, XmlNode rootNode)
		{
			var node = rootNode.SelectSingleNode(nodeName);
			var x = XMLHelper.GetFloatAttribute(node, "Time", 0);
			var y = XMLHelper.GetFloatAttribute(node, "Position", 0);
			// Out-of-range values from the file are pinned, so a Time of 1.2 is read as 1.
			x = Global.ConstrainValue(x, 0, 1);
			y = Global.ConstrainValue(y, 0, 1);
			return new PointF(x, y);
		}
	}
}
