/*
 * Keeps key points on a graph in two forms: a pixel Location and a normalized Time and Position,
 * each obtained by dividing by Global.GraphWidth and Global.GraphHeight. Setting Location
 * refreshes the normalized pair, and UpdateGraphDimensions rebuilds pixels from it after the graph
 * size changes. CaptureAbsoluteTime stores time as seconds of Global.RunTime, and it has to run
 * before UpdateTime shifts keys by a TimeSpan. KeyFrame adds two control points that follow the
 * same scheme, and both subclasses can be read from or written to XML.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace daldaDex
{
	public class KeyBase
	{
		/// <summary>
		/// Pixel position; Time and Position only match it after the Location setter or
		/// UpdateGraphDimensions has run.
		/// </summary>
		private PointF location;
		#region internal variables

		#endregion
		#region constructors/destructors
		protected KeyBase()
		{
			location = new PointF();
		}

		/// <summary>
		/// Copies the field directly, which skips the Location setter, so each normalized value is
		/// copied explicitly afterwards.
		/// </summary>
		protected KeyBase(KeyBase keyBase)
		{
			location = Global.CopyPointF(keyBase.Location);
			Time = keyBase.Time;
			Position = keyBase.Position;
			SavedTime = keyBase.SavedTime;
		}

		public PointF Location
		{
			get
			{
				return location;
			}
			set
			{
				location = Global.CopyPointF(value);
                // On a graph 400 wide and 200 high, a location of (100, 50) gives Time 0.25 and
                // Position 0.25.
                Time = location.X / Global.GraphWidth;
                Position = location.Y / Global.GraphHeight;
			}
		}

		public float Time { get; set; }

		public float Position { get; protected set; }

		public virtual void UpdateGraphDimensions()
		{
            // Rounds to whole pixels: Time 0.2504 on an 800-wide graph gives 200.32, stored as
            // 200.
            location = new PointF((int)Math.Round(Time * Global.GraphWidth), (int)Math.Round(Position * Global.GraphHeight));
		}

		public TimeSpan SavedTime { get; private set; }

		public virtual void CaptureAbsoluteTime()
		{
			SavedTime = TimeSpan.FromSeconds(Global.RunTime.TotalSeconds * Time);
		}

		public virtual void UpdateTime(TimeSpan adjustTime)
		{
			// With RunTime 60 s and SavedTime 30 s, an adjustment of 6 s yields 36 / 60 = 0.6. The
			// result is not clamped, so a shift past either end of the run gives a value below 0
			// or above 1.
			Time = (float)((SavedTime + adjustTime).TotalSeconds / Global.RunTime.TotalSeconds);
		}

		#endregion
	}

	public class KeyMark : KeyBase
	{
		#region constructors
		public KeyMark(PointF location)
		{
			Location = Global.CopyPointF(location);
		}

		public KeyMark(KeyMark keyMark) : base(keyMark)
		{
		}

		#endregion

		#region reading/writing XML

		/// <summary>
		/// Only the normalized values are read, so the pixel location stays at (0, 0) from the base
		/// constructor until UpdateGraphDimensions is called.
		/// </summary>
		public KeyMark(XmlNode keyMarkNode)
		{
            Time = XMLHelper.ReadXMLFloat(keyMarkNode, "Time", 0.0F);
            Position = XMLHelper.ReadXMLFloat(keyMarkNode, "Position", 0.0F);
		}

		public void WriteToXML(XmlNode keyMarksNode)
		{
			XmlDocument document = keyMarksNode.OwnerDocument;
			XmlNode keyMarkNode = keyMarksNode.AppendChild(document.CreateElement("KeyMark"));

			// F3 with the en-US culture writes three decimals with a period separator, so 0.25 is
			// stored as 0.250 on any machine locale.
			keyMarkNode.AppendChild(document.CreateElement("Time")).InnerText = Time.ToString("F3", new System.Globalization.CultureInfo("EN-US"));
			keyMarkNode.AppendChild(document.CreateElement("Position")).InnerText = Position.ToString("F3", new System.Globalization.CultureInfo("EN-US"));
		}

		#endregion
	}

	public class KeyFrame : KeyBase
	{
		#region internal variables
		/// <summary>
		/// Pixel positions of the two control points; P1PointN and P2PointN hold the same points
		/// divided by the graph size.
		/// </summary>
		private PointF p1Point, p2Point;
		private TimeSpan savedP1Time, savedP2Time;

		#endregion

		#region constructors/destructors
		public KeyFrame()
		{
			P1PointN = new PointF();
			P2PointN = new PointF();
		}

		public KeyFrame(KeyFrame keyFrame): base(keyFrame)
		{
			P1PointN = Global.CopyPointF(keyFrame.P1PointN);
			P2PointN = Global.CopyPointF(keyFrame.P2PointN);
			p1Point = Global.CopyPointF(keyFrame.p1Point);
			p2Point = Global.CopyPointF(keyFrame.p2Point);
			P1Handle = Global.CopyPointF(keyFrame.P1Handle);
			P2Handle = Global.CopyPointF(keyFrame.P2Handle);
			savedP1Time = keyFrame.savedP1Time;
			savedP2Time = keyFrame.savedP2Time;
		}

		public PointF Point
		{
			get
			{
				return this.Location;
			}
			set
			{
				this.Location = value;
			}
		}

		public PointF P1Point
		{
			get
			{
				return p1Point;
			}
			set
			{
				p1Point = value;
                P1PointN = new PointF(value.X / Global.GraphWidth, value.Y / Global.GraphHeight);
			}
		}
		
		public PointF P2Point
		{
			get
			{
				return p2Point;
			}
			set
			{
				p2Point = value;
                P2PointN = new PointF(value.X / Global.GraphWidth, value.Y / Global.GraphHeight);
			}
		}

		public PointF P1Handle{ get; set; }
		public PointF P2Handle{ get; set; }

		public PointF PointN
		{
			get
			{
				return new PointF(Time, Position);
			}
			set
			{
				Time = value.X;
				Position = value.Y;
			}
		}

		public PointF P1PointN { get; set; }
		public PointF P2PointN { get; set; }
		public int CurveStatus { get; set; }
		public bool SegmentIsTooFast { get; set; }
		#endregion

		#region public methods
		public override void UpdateGraphDimensions()
		{
			base.UpdateGraphDimensions();
			// The control points are truncated, while the base rounds the key itself, and the
			// handles are reset to these recomputed points.
			p1Point = new PointF((int)(P1PointN.X * Global.GraphWidth), (int)(P1PointN.Y * Global.GraphHeight));
			p2Point = new PointF((int)(P2PointN.X * Global.GraphWidth), (int)(P2PointN.Y * Global.GraphHeight));
			P1Handle = Global.CopyPointF(p1Point);
			P2Handle = Global.CopyPointF(p2Point);
		}

		public override void CaptureAbsoluteTime()
		{
			base.CaptureAbsoluteTime();
			// Uses the same RunTime scale as the key, so UpdateTime moves all three points by the
			// same TimeSpan.
			savedP1Time = TimeSpan.FromSeconds(Global.RunTime.TotalSeconds * P1PointN.X);
			savedP2Time = TimeSpan.FromSeconds(Global.RunTime.TotalSeconds * P2PointN.X);
		}

		public override void UpdateTime(TimeSpan adjustTime)
		{
            base.UpdateTime(adjustTime);

			P1PointN = new PointF((float)((savedP1Time + adjustTime).TotalSeconds / Global.RunTime.TotalSeconds), P1PointN.Y);
			P2PointN = new PointF((float)((savedP2Time + adjustTime).TotalSeconds / Global.RunTime.TotalSeconds), P2PointN.Y);
		}
		#endregion

		#region reading/writing XML

        private static PointF PointFromAttributes(string nodeName, XmlNode rootNode)
        {
            XmlNode p0Node = rootNode.SelectSingleNode(nodeName);
            float x = XMLHelper.GetFloatAttribute(p0Node, "Time", 0.0f);
            float y = XMLHelper.GetFloatAttribute(p0Node, "Position", 0.0f);

            // Each coordinate is passed through Global.ConstrainValue with bounds 0 and 1.
            x = Global.ConstrainValue(x, 0.0f, 1.0f);
            y = Global.ConstrainValue(y, 0.0f, 1.0f);

            return new PointF(x, y);
        }

		public KeyFrame(XmlNode keyFrameNode)
		{
		    PointN = PointFromAttributes("P0", keyFrameNode);
            P1PointN = PointFromAttributes("P1", keyFrameNode);
            P2PointN = PointFromAttributes("P2", keyFrameNode);
		}

		public void WriteToXML(XmlNode keyFramesNode)
		{
			XmlDocument document = keyFramesNode.OwnerDocument;
			XmlNode keyFrameNode = keyFramesNode.AppendChild(document.CreateElement("KeyFrame"));

		    Global.WriteXMLPoint(keyFrameNode, "P0", Time, Position);
            Global.WriteXMLPoint(keyFrameNode, "P1", P1PointN);
            Global.WriteXMLPoint(keyFrameNode, "P2", P2PointN);
		    
		}

		#endregion

	}
}
