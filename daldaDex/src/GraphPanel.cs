/*
 * Draws and edits a motion graph on a black control: a ruler with time labels, a grid, an audio
 * waveform band, a yellow time line, and one curve per axis with its key frames, key marks and
 * control handles. Mouse handlers hit-test the current axis to drag keys or handles, and a right
 * click opens a separate bump panel for fine nudging, retiming and motor moves. selKeyIndex,
 * scrubKeyIndex and moveType are the shared state tying the mouse handlers, the floating popup and
 * the bump panel together; scrubKeyIndex other than -1 means the bump panel is open. A one-second
 * timer locks the graph after ten idle seconds, and every user action refreshes LastTouched to
 * restart that countdown. Key positions live in graph space, which has its origin at the
 * bottom-left corner inside the margins and Y growing upward.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using daldaDex.Shared;
using DevExpress.XtraEditors;
using System.Timers;

namespace daldaDex
{
    public class GraphPanel : XtraUserControl
    {
        /// <summary>
        /// Layout in pixels: the ruler sits 20 to 30 from the top, and the plot area starts at
        /// TopMargin with 12 px left over on the left, right and bottom. A 535x150 control
        /// therefore gets a 511x103 plot whose bottom edge is at y 138.
        /// </summary>
        const int RulerTop = 20;
        const int RulerHeight = 10;
        const int TopMargin = 35;
        const int BottomMargin = 12;
        const int LeftMargin = 12;
        const int RightMargin = 12;
        /// <summary>
        /// Size of the floating time/position popup (two stacked 18 px labels), and the gap kept
        /// between it and the key it describes.
        /// </summary>
        const int PopupViewHeight = 36;
        const int PopupViewWidth = 76;
        const int PopupViewOffset = 10;
        /// <summary>
        /// Time line position in graph pixels from the left margin; SetTimeLinePos sets it from a
        /// 0..1 fraction, and it may be snapped onto a nearby key.
        /// </summary>
        float timeLinePos;
        float graphWidth;
        float graphHeight;
        float graphBottom;
        /// <summary>
        /// Plot rectangle in graph space (origin 0,0), used to constrain mouse points and key
        /// moves.
        /// </summary>
        RectangleF graphBounds;
        readonly Brush greenBrush = new SolidBrush(Color.LightGreen);
        readonly Font timeFont = new Font("Helvetica", 9.0f);

        readonly Pen redPen = new Pen(Color.Red);
        readonly Pen whitePen = new Pen(Color.White);
        readonly Pen darkGrayPen = new Pen(Color.DimGray);
        readonly Pen timelinePen = new Pen(Color.Yellow, 2.0f);

        /// <summary>
        /// Curves of the selected axis are drawn red and all others gray; curvePen is recoloured
        /// for each axis before drawing.
        /// </summary>
        readonly Color curveColor = Color.Gray;
        readonly Color selectedCurveColor = Color.Red;
        readonly Pen curvePen = new Pen(Color.Gray, 2.0f);

        /// <summary>
        /// Key colours: red for other axes, blue for the selected axis, green for the key open in
        /// the bump panel, and yellow for a key lying exactly under the time line.
        /// </summary>
        readonly Color keyFrameColor = Color.Red;
        readonly Color selectedKeyFrameColor = Color.Blue;
        readonly Color highlightedKeyFrameColor = Color.Yellow;
        readonly Color scrubKeyFrameColor = Color.LightGreen;
        readonly Pen keyMarkPen = new Pen(Color.Red, 2.0f);

        readonly SolidBrush keyFrameBrush = new SolidBrush(Color.Red);

        readonly Pen controlHandlePen = new Pen(Color.Purple, 2.0f);
        readonly Brush controlHandleBrush = new SolidBrush(Color.White);

        /// <summary>
        /// Drives auto-lock; Start is called on load and whenever the bump panel closes, and Stop
        /// while the panel is open, so the graph never locks mid-edit there.
        /// </summary>
        readonly System.Timers.Timer lockTimer;

        /// <summary>
        /// Which kind of item the current selection refers to; it decides whether selKeyIndex
        /// indexes KeyFrames or KeyMarks in most methods below.
        /// </summary>
        MoveType moveType;
        /// <summary>
        /// selKeyIndex is the key hit by the last mouse-down or right click, and scrubKeyIndex is
        /// the key open in the bump panel; -1 means none. selHandleIndex is 0 unless a control
        /// handle was hit.
        /// </summary>
        int selKeyIndex, scrubKeyIndex, selHandleIndex;

        /// <summary>
        /// Created lazily on the first drag that needs it, and reused afterwards.
        /// </summary>
        Panel popupView;
        Label popupTimeLabel, popupPositionLabel;
        RectangleF popupViewBounds;
        /// <summary>
        /// Offsets that place the popup up and to the left of the key, by its own size plus
        /// PopupViewOffset.
        /// </summary>
        float popupDeltaX, popupDeltaY;
        /// <summary>
        /// Created lazily on the first right click on a key and added to the parent form, not to
        /// this control.
        /// </summary>
        GraphBump graphBump;
        bool graphEnabled;

        /// <summary>
        /// Raised after the auto-lock sets GraphLocked, so other UI can reflect the locked state.
        /// </summary>
        public EventHandler GraphLockEnabled;

        /// <summary>
        /// Both indices start at -1 so that no key counts as selected or scrubbed before the first
        /// mouse action.
        /// </summary>
        public GraphPanel()
        {
            this.InitializeComponent();

            this.selKeyIndex = -1;
            this.scrubKeyIndex = -1;
            this.graphEnabled = true;

            this.lockTimer = new System.Timers.Timer();
            this.lockTimer.Interval = 1000; // 1000 ms = 1 second
            // Without the synchronizing object, Elapsed would fire on a thread-pool thread and
            // LockTimerTick would touch controls off the UI thread.
            this.lockTimer.SynchronizingObject = this;

            this.lockTimer.Elapsed += new ElapsedEventHandler(LockTimerTick);

            // Any "GraphUpdateNeeded" notification just invalidates the control; the actual
            // drawing happens in GraphPaint.
            NotificationCenterManager.Instance.AddObserver((Notification notification) => this.UpdateGraph(), "GraphUpdateNeeded");
        }

        /// <summary>
        /// The designer checks skip all runtime setup, because MoveManager and the other singletons
        /// are not meant to be used at design time.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (DesignMode || inDesignMode) return;

            // Double buffering avoids flicker from the frequent partial invalidations done while
            // the time line moves.
            this.DoubleBuffered = true;
            StartGraphLockTimer();
        }

        /// <summary>
        /// Dimensions must be recomputed before the waveform is rebuilt and the graph repainted,
        /// since both depend on graphWidth and graphHeight.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            if (DesignMode || inDesignMode) return;

            this.UpdateGraphDimensions();
            AudioWavePainter.Instance.UpdateWave();
            this.UpdateGraph();
        }

        public void UpdateGraph()
        {
            this.Invalidate();
        }

        /// <summary>
        /// Setting the same value again does nothing; a change repaints, and when disabled
        /// GraphPaint draws only the background.
        /// </summary>
        public bool GraphEnabled
        {
            get { return graphEnabled; }
            set
            {
                if (value == graphEnabled) return;
                graphEnabled = value;
                this.UpdateGraph();
            }
        }

        /// <summary>
        /// Time of the last mouse or timer action; LockTimerTick compares it with now to decide
        /// whether to lock.
        /// </summary>
        DateTime LastTouched { get; set; }

        /// <summary>
        /// Each read goes through MoveManager.CurrentMove, so switching the current move changes
        /// which axes this panel draws and edits.
        /// </summary>
        AxisList axisList { get { return MoveManager.CurrentMove.AxisList; } }
        Axis CurrentAxis { get { return axisList.SelectedAxis; } }
        int CurrentAxisIndex { get { return axisList.IndexOf(axisList.SelectedAxis); } }
        /// <summary>
        /// timeLinePos rounded to a whole pixel, e.g. 255.6 gives 256.
        /// </summary>
        public int CurrentXPos { get { return (int)Math.Round(timeLinePos); } }

        /// <summary>
        /// DesignMode is unreliable for nested controls during construction, so the license
        /// manager's usage mode is checked as well.
        /// </summary>
        bool inDesignMode { get { return System.ComponentModel.LicenseManager.UsageMode == LicenseUsageMode.Designtime; } }

        GraphGlobal graphGlobal { get { return GraphGlobal.Instance; } }

        GraphOptions graphOptions { get { return GraphOptions.Instance; } }

        /// <summary>
        /// Per-move options (graph, handle and key-frame locks), as opposed to the global
        /// graphOptions.
        /// </summary>
        GraphOptions moveGraphOptions { get { return MoveManager.CurrentGraphOptions; } }

        /// <summary>
        /// With the control at 535x150 this gives graphWidth 511, graphHeight 103 and graphBottom
        /// 138. The sizes are also pushed to GraphGlobal and the axis list so that key coordinates
        /// can be scaled.
        /// </summary>
        void UpdateGraphDimensions()
        {
            graphWidth = Width - RightMargin - LeftMargin;
            graphHeight = Height - TopMargin - BottomMargin;
            graphGlobal.GraphWidth = graphWidth;
            graphGlobal.GraphHeight = graphHeight;
            axisList.UpdateGraphDimensions();
            this.graphBounds = new RectangleF(0, 0, graphWidth, graphHeight);
            this.graphBottom = TopMargin + graphHeight;
            // popupViewBounds holds the allowed top-left positions for the popup: the parent
            // form's client area, shrunk by the popup size plus offset so a popup placed anywhere
            // inside it stays fully visible.
            if (this.ParentForm != null)
            {
                this.popupViewBounds = this.ParentForm.ClientRectangle;
                popupViewBounds.Width = Parent.Width;
                // For example, a parent 800 px wide allows popup X positions up to 800 - (76 + 10)
                // = 714.
                popupViewBounds.Width -= PopupViewWidth + PopupViewOffset; // popupView width plus offset
                popupViewBounds.Height -= PopupViewHeight + PopupViewOffset; // popupView height plus offset
            }
        }

        #region Graph Lock Timer

        /// <summary>
        /// Resets the idle countdown as it starts, so the lock cannot fire on the very first tick.
        /// </summary>
        public void StartGraphLockTimer()
        {
            this.LastTouched = DateTime.Now;
            this.lockTimer.Start();
        }

        /// <summary>
        /// Only stops the ticks; LastTouched is refreshed again when the timer restarts.
        /// </summary>
        public void StopGraphLockTimer()
        {
            this.lockTimer.Stop();
        }

        /// <summary>
        /// Runs once a second on the UI thread, marshalled there through the timer's SynchronizingObject;
        /// the lock fires only after more than ten seconds without a touch, with auto-lock on and
        /// the graph not already locked.
        /// </summary>
        void LockTimerTick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            if (now.CompareTo(this.LastTouched.AddSeconds(10)) > 0 &&
                this.graphOptions.AutoLockEnabled &&
                !this.moveGraphOptions.GraphLocked)
            {
                this.moveGraphOptions.GraphLocked = true;
                // Handles are cleared only when the selected axis index is below the axis count.
                if (this.CurrentAxisIndex < this.axisList.Count)
                {
                    // The handles of the whole list are cleared and repainted only when the
                    // current axis's ClearAllHandles returns true.
                    if (this.CurrentAxis.ClearAllHandles())
                    {
                        this.axisList.ClearAllHandles();
                        this.UpdateGraph();
                    }
                }
                // Restarting the idle window here keeps later ticks from treating the same idle
                // period as new.
                this.LastTouched = DateTime.Now;
                if (this.GraphLockEnabled != null)
                    this.GraphLockEnabled(this, new System.EventArgs());
            }
        }

        #endregion

        #region Time Line Interval Management

        /// <summary>
        /// The hit window is strictly within 5 px: with a frame at X 100, a time line at 96 snaps
        /// to 100, but one at 95 does not. A snap changes timeLinePos as a side effect.
        /// </summary>
        bool TimeLineNearKeyFrame(KeyFrame keyFrame)
        {
            var framePos = keyFrame.Point.X;
            if (timeLinePos > framePos - 5.0f && timeLinePos < framePos + 5.0f)
            {
                timeLinePos = framePos;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same ±5 px snap as for key frames, but measured against a key mark's Location.
        /// </summary>
        bool TimeLineNearKeyMark(KeyMark keyMark)
        {
            var markPos = keyMark.Location.X;
            if (timeLinePos > markPos - 5.0f && timeLinePos < markPos + 5.0f)
            {
                timeLinePos = markPos;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The first key in range wins, so current-axis key frames take precedence over other axes,
        /// and key frames over key marks. The loops over all axes visit the current axis a second
        /// time, which cannot change the result.
        /// </summary>
        void CheckTimeLineNearKeyFrameOrKeyMark()
        {
            foreach (var keyFrame in this.CurrentAxis.KeyFrames)
                if (TimeLineNearKeyFrame(keyFrame)) return;

            foreach (var axis in this.axisList.List)
                foreach (var keyFrame in axis.KeyFrames)
                    if (TimeLineNearKeyFrame(keyFrame)) return;

            foreach (var keyMark in this.CurrentAxis.KeyMarks)
                if (TimeLineNearKeyMark(keyMark)) return;

            foreach (var axis in this.axisList.List)
                foreach (var keyMark in axis.KeyMarks)
                    if (TimeLineNearKeyMark(keyMark)) return;
        }

        /// <summary>
        /// pct is a 0..1 fraction of the plot width; with graphWidth 511, pct 0.5 gives 255.5,
        /// which Math.Round makes 256.
        /// </summary>
        public void SetTimeLinePos(double pct)
        {
            if (CurrentAxis == null) return;
            var oldTimeLinePos = timeLinePos;
            timeLinePos = (float)Math.Round(graphWidth * pct);
            // Snapping to keys happens only while playback is stopped, so the cursor moves freely
            // during playback.
            if (Brain.PlaybackIsStopped)
                this.CheckTimeLineNearKeyFrameOrKeyMark();
            // With no change in position there is nothing to redraw.
            if (!Global.FEqual(oldTimeLinePos, timeLinePos))
            {
                if (Brain.PlaybackIsStopped)
                    this.UpdateGraph();
                else
                {
                    // During playback only a strip around the old and new positions is
                    // invalidated. Moving from 100 to 104 gives x = 12 + 100 - 10 = 102 and width
                    // 4 + 20 = 24, so the strip covers both lines, at 112 and 116, from y 25
                    // downward.
                    var moveX = (int)(LeftMargin + Math.Min(oldTimeLinePos, timeLinePos) - 10.0f);
                    var moveWidth = (int)Math.Abs(timeLinePos - oldTimeLinePos) + RulerTop;
                    this.Invalidate(new Rectangle(moveX, 25, moveWidth, (int)graphHeight + RulerTop)); // Redraw the graph section pertinaint as the time line moves.
                }
            }
        }

        #endregion

        #region GraphPaint

        /// <summary>
        /// Draws the ruler baseline and its 10 px ticks, the top border line, and a 25 px grid over
        /// the plot area.
        /// </summary>
        void DrawBackground(Graphics g)
        {
            g.DrawLine(whitePen, LeftMargin, RulerTop, LeftMargin + graphWidth, RulerTop);

            for (int i = LeftMargin; i <= LeftMargin + graphWidth; i += 10)
                g.DrawLine(((LeftMargin + i) % 50 == 0) ? whitePen : darkGrayPen, i, RulerTop, i, RulerTop + RulerHeight);

            // The top border is red when the graph is enabled and white when it is disabled; this
            // is the only visible cue left when GraphPaint stops after the background.
            redPen.Color = graphEnabled ? Color.Red : Color.White;
            g.DrawLine(redPen, LeftMargin, (float)TopMargin, LeftMargin + graphWidth, (float)TopMargin);

            // Vertical grid lines every 25 px from the left margin to the right edge of the plot.
            for (int i = LeftMargin; i <= LeftMargin + graphWidth; i += 25)
                g.DrawLine(darkGrayPen, (float)i, (float)TopMargin, (float)i, graphBottom);

            // Horizontal grid lines every 25 px, starting one step below the top border and
            // running down to graphBottom.
            for (int i = TopMargin + 25; i <= graphBottom; i += 25)
                g.DrawLine(darkGrayPen, (float)LeftMargin, i, LeftMargin + graphWidth, i);
        }

        /// <summary>
        /// interval is a 0..1 fraction along the time axis. In time mode the label is the
        /// relative-time offset (when enabled) plus run time times interval, truncated to whole
        /// seconds: a 60 s run at 0.25 gives 15.
        /// </summary>
        void DrawTimeAtInterval(Graphics g, float interval)
        {
            string timeString;
            if (GUIGlobal.ShowFrames) timeString = graphGlobal.FrameString(interval, Global.FEqualZero(interval));
            else
                timeString = Global.TimeString((int)((GUIGlobal.RelativeTimeEnabled ? GUIGlobal.RelativeTime : 0) + Brain.CurrentRunTime.TotalSeconds * interval), GUIGlobal.RelativeTimeEnabled);
            var timeWidth = g.MeasureString(timeString, timeFont).Width;
            // Labels are centred on their tick, except at 0, where the label starts at the tick,
            // and at 1, where it ends there, so neither runs off the control.
            float timeXPos = timeWidth / 2f;
            if (Global.FEqualZero(interval)) timeXPos = 0;
            else if (Global.FEqual(interval, 1.0f)) timeXPos = timeWidth;
            g.DrawString(timeString, timeFont, greenBrush, new PointF(LeftMargin + (graphWidth * interval) - timeXPos, 4));
        }

        /// <summary>
        /// Five labels at the quarter points of the plot width.
        /// </summary>
        void DrawTimeIntervals(Graphics g)
        {
            DrawTimeAtInterval(g, 0);
            DrawTimeAtInterval(g, .25f);
            DrawTimeAtInterval(g, .5f);
            DrawTimeAtInterval(g, .75f);
            DrawTimeAtInterval(g, 1);
        }

        /// <summary>
        /// Runs the full plot height, from TopMargin to the bottom, at the current time line
        /// position.
        /// </summary>
        void DrawCurrentTimeLine(Graphics g)
        {
            g.DrawLine(timelinePen, LeftMargin + timeLinePos, TopMargin, LeftMargin + timeLinePos, TopMargin + graphHeight);
        }

        /// <summary>
        /// Draws one cubic Bezier per pair of neighbouring key frames. The start key's P1Point and
        /// P2Point are the control points, and each Y is flipped from graph space into screen
        /// space.
        /// </summary>
        void DrawBezierCurve(Graphics g, Axis axis)
        {
            for (int i = 0; i < axis.KeyFrames.Count - 1; i++)
            {
                var keyFrame0 = axis.KeyFrames[i];
                var keyFrame1 = axis.KeyFrames[i + 1];

                var p0 = new PointF(LeftMargin + keyFrame0.Point.X, TopMargin + graphHeight - keyFrame0.Point.Y);
                var p1 = new PointF(LeftMargin + keyFrame0.P1Point.X, TopMargin + graphHeight - keyFrame0.P1Point.Y);
                var p2 = new PointF(LeftMargin + keyFrame0.P2Point.X, TopMargin + graphHeight - keyFrame0.P2Point.Y);
                var p3 = new PointF(LeftMargin + keyFrame1.Point.X, TopMargin + graphHeight - keyFrame1.Point.Y);

                // Segments flagged as too fast are drawn dashed.
                curvePen.DashStyle = keyFrame0.SegmentIsTooFast ? DashStyle.Dash : DashStyle.Solid;
                g.DrawBezier(curvePen, p0, p1, p2, p3);
            }
        }

        /// <summary>
        /// Draws the axis's precomputed CurvePoints as a polyline. Each line is dashed or solid
        /// according to the key frame whose time range holds the point the line ends at.
        /// </summary>
        void DrawEaseInEaseOutCurve(Graphics g, Axis axis)
        {
            KeyFrame keyFrame = null;
            float lastX = 0, lastY = 0;

            for (var j = 0; j < axis.CurvePoints.Count; j++)
            {
                // Finds the segment whose start time is at or before the point and whose next key
                // is strictly later. When no segment matches, keyFrame is left at the
                // second-to-last key frame.
                for (var i = 0; i < axis.KeyFrames.Count - 1; i++)
                {
                    keyFrame = axis.KeyFrames[i];
                    var keyFrame1 = axis.KeyFrames[i + 1];

                    if (axis.CurvePoints[j].Time >= keyFrame.Time && axis.CurvePoints[j].Time < keyFrame1.Time)
                        break;
                }

                var pointX = LeftMargin + axis.CurvePoints[j].GraphX;
                var pointY = graphBottom - axis.CurvePoints[j].GraphY;

                // The first point only seeds lastX/lastY; a line needs two points.
                if (j != 0)
                {
                    curvePen.DashStyle = (keyFrame != null && keyFrame.SegmentIsTooFast) ? DashStyle.Dash : DashStyle.Solid;
                    g.DrawLine(curvePen, lastX, lastY, pointX, pointY);
                }
                lastX = pointX;
                lastY = pointY;
            }
        }

        /// <summary>
        /// CurveStatus bit 1 on a key shows its outgoing handle (P1), and bit 2 on the previous key
        /// shows that key's incoming handle (P2), which is drawn at this key. Each handle is a line
        /// from the key to a circle of ControlHandleWidth diameter, plus a half-size dot at the
        /// matching curve control point.
        /// </summary>
        void DrawBezierControlPoints(Graphics g, Axis axis)
        {
            // handleWidth is the radius of the large handle circle and normalOffset the radius of
            // the small dot; with ControlHandleWidth 12 that means a 12 px circle offset by 6 and
            // a 6 px dot offset by 3.
            var handleWidth = graphGlobal.ControlHandleWidth / 2.0f;
            var normalHandleWidth = graphGlobal.ControlHandleWidth / 2.0f;
            var normalOffset = graphGlobal.ControlHandleWidth / 4.0f;

            for (int i = 0; i < axis.KeyFrames.Count; i++)
            {
                var keyFrame = axis.KeyFrames[i];

                var p0x = LeftMargin + keyFrame.Point.X;
                var p0y = TopMargin + graphHeight - keyFrame.Point.Y;

                // The last key frame starts no segment, so it has no outgoing handle.
                if (i != axis.KeyFrames.Count - 1 && (keyFrame.CurveStatus & 1) == 1)
                {
                    var p1x = LeftMargin + keyFrame.P1Handle.X;
                    var p1y = TopMargin + graphHeight - keyFrame.P1Handle.Y;
                    g.DrawLine(controlHandlePen, p0x, p0y, p1x, p1y);
                    g.FillEllipse(controlHandleBrush, new RectangleF(p1x - handleWidth, p1y - handleWidth, graphGlobal.ControlHandleWidth, graphGlobal.ControlHandleWidth));

                    p1x = LeftMargin + keyFrame.P1Point.X;
                    p1y = TopMargin + graphHeight - keyFrame.P1Point.Y;
                    g.FillEllipse(controlHandleBrush, p1x - normalOffset, p1y - normalOffset, normalHandleWidth, normalHandleWidth);
                }

                // The first key frame ends no segment, so it has no incoming handle.
                if (i != 0)
                {
                    var lastKeyFrame = axis.KeyFrames[i - 1];
                    if ((lastKeyFrame.CurveStatus & 2) == 2)
                    {
                        var p2x = LeftMargin + lastKeyFrame.P2Handle.X;
                        var p2y = TopMargin + graphHeight - lastKeyFrame.P2Handle.Y;
                        g.DrawLine(controlHandlePen, p0x, p0y, p2x, p2y);
                        g.FillEllipse(controlHandleBrush, new RectangleF(p2x - handleWidth, p2y - handleWidth, graphGlobal.ControlHandleWidth, graphGlobal.ControlHandleWidth));

                        p2x = LeftMargin + lastKeyFrame.P2Point.X;
                        p2y = TopMargin + graphHeight - lastKeyFrame.P2Point.Y;
                        g.FillEllipse(controlHandleBrush, new RectangleF(p2x - normalOffset, p2y - normalOffset, normalHandleWidth, normalHandleWidth));
                    }
                }
            }
        }

        /// <summary>
        /// Skips an axis that has no online key frame and no key marks. It then draws the curve,
        /// the key marks as plus signs, and the key frames as filled circles, so the keys sit on
        /// top of the curve.
        /// </summary>
        void DrawOneAxis(Graphics g, int axisIndex)
        {
            var axis = axisList.AxisAtIndex(axisIndex);
            if (!axis.OnlineWithKeyFrame && axis.KeyMarks.Count == 0) return;

            // Curve points are rebuilt lazily only when the axis reports a change, and the flag is
            // cleared so later repaints reuse them.
            if (axis.CurveChanged)
            {
                axis.CreateCurvePoints();
                axis.CurveChanged = false;
            }

            // Ease-in/ease-out mode draws only the sampled curve; Bezier mode also draws the
            // control handles.
            curvePen.Color = (axisIndex == this.CurrentAxisIndex) ? selectedCurveColor : curveColor;
            if (DeveloperHelper.Instance.EnableEaseInEaseOut)
                DrawEaseInEaseOutCurve(g, axis);
            else
            {
                DrawBezierCurve(g, axis);
                DrawBezierControlPoints(g, axis);
            }

            for (int i = 0; i < axis.KeyMarks.Count; i++)
            {
                var keyMark = axis.KeyMarks[i];

                keyMarkPen.Color = (axisIndex == this.CurrentAxisIndex) ? selectedKeyFrameColor : keyFrameColor;

                // Highlight colours apply only while stopped: the key open in the bump panel
                // (current axis, matching move type) turns green, and otherwise any key exactly
                // under the time line turns yellow.
                if (Brain.PlaybackIsStopped)
                {
                    if (axisIndex == this.CurrentAxisIndex && i == scrubKeyIndex && this.moveType == MoveType.KeyMark)
                        keyMarkPen.Color = scrubKeyFrameColor;
                    else if (Global.FEqual(keyMark.Location.X, timeLinePos))
                        keyMarkPen.Color = highlightedKeyFrameColor;
                }

                var keyMarkX = LeftMargin + keyMark.Location.X;
                var keyMarkY = graphBottom - keyMark.Location.Y;

                // The plus sign is KeyFrameWidth wide and tall, centred on the mark.
                var left = keyMarkX - graphGlobal.KeyFrameWidth / 2.0f;
                var top = keyMarkY - graphGlobal.KeyFrameWidth / 2.0f;

                g.DrawLine(keyMarkPen, left, keyMarkY, left + graphGlobal.KeyFrameWidth, keyMarkY);
                g.DrawLine(keyMarkPen, keyMarkX, top, keyMarkX, top + graphGlobal.KeyFrameWidth);
            }

            // Key frames get the same colour rules as key marks, using MoveType.KeyFrame for the
            // green bump-panel match.
            for (int i = 0; i < axis.KeyFrames.Count; i++)
            {
                var keyFrame = axis.KeyFrames[i];

                keyFrameBrush.Color = (axisIndex == this.CurrentAxisIndex) ? selectedKeyFrameColor : keyFrameColor;

                if (Brain.PlaybackIsStopped)
                {
                    if (axisIndex == this.CurrentAxisIndex && i == scrubKeyIndex && this.moveType == MoveType.KeyFrame)
                        keyFrameBrush.Color = scrubKeyFrameColor;
                    else if (Global.FEqual(keyFrame.Point.X, timeLinePos))
                        keyFrameBrush.Color = highlightedKeyFrameColor;
                }

                var keyFrameX = LeftMargin + keyFrame.Point.X;
                var keyFrameY = graphBottom - keyFrame.Point.Y;
                var keyFrameWidth = graphGlobal.KeyFrameWidth;

                g.FillEllipse(keyFrameBrush, new RectangleF(keyFrameX - keyFrameWidth / 2.0f, keyFrameY - keyFrameWidth / 2.0f, keyFrameWidth, keyFrameWidth));
            }


        }

        /// <summary>
        /// The current axis is drawn last so that it lies over the others; when
        /// DisplaySelectedAxisOnly is set, it is the only axis drawn.
        /// </summary>
        void DrawAxes(Graphics g)
        {
            if (!graphOptions.DisplaySelectedAxisOnly)
            {
                for (int i = 0; i < axisList.Count; i++)
                    if (i != this.CurrentAxisIndex)
                        DrawOneAxis(g, i);
            }
            DrawOneAxis(g, this.CurrentAxisIndex);
        }

        /// <summary>
        /// Paint order matters: background, time labels, waveform, time line, then the axes, so
        /// curves and keys cover the waveform and the time line.
        /// </summary>
        void GraphPaint(object sender, PaintEventArgs e)
        {
            if (DesignMode || inDesignMode) return;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            DrawBackground(e.Graphics);

            // A disabled graph shows only the grid and border.
            if (!graphEnabled) return;

            DrawTimeIntervals(e.Graphics);
            // WaveHeight is a percentage of the plot height, centred vertically. With graphHeight
            // 103 and WaveHeight 50, half the band is 25 px, the top is 35 + 51 - 25 = 61 and the
            // height is 50.
            var wavePixelHeight = (int)(graphHeight * (GraphGlobal.Instance.WaveHeight / 100f) / 2f);
            var waveBounds = new Rectangle(LeftMargin, TopMargin + ((int)graphHeight / 2) - wavePixelHeight, (int)graphWidth, (wavePixelHeight * 2));
            AudioWavePainter.Instance.PaintWaveForm(e.Graphics, waveBounds);
            DrawCurrentTimeLine(e.Graphics);
            DrawAxes(e.Graphics);
        }

        #endregion

        #region Popup View Handling

        /// <summary>
        /// Adds the label to popupView, so popupView must already exist when this is called.
        /// </summary>
        Label CreatePopupLabelWithFrame(Rectangle frame)
        {
            var l = new Label();
            l.Bounds = frame;
            l.BackColor = Color.White;
            l.ForeColor = Color.Black;
            l.TextAlign = ContentAlignment.MiddleCenter;
            popupView.Controls.Add(l);
            return l;
        }

        /// <summary>
        /// Builds the 76x36 popup with the time label above the position label and adds it to this
        /// control.
        /// </summary>
        void CreatePopupView()
        {
            this.popupView = new Panel();
            this.popupView.Size = new Size(PopupViewWidth, PopupViewHeight);
            this.popupTimeLabel = CreatePopupLabelWithFrame(new Rectangle(0, 0, PopupViewWidth, 18));
            this.popupPositionLabel = CreatePopupLabelWithFrame(new Rectangle(0, 18, PopupViewWidth, 18));

            this.Controls.Add(popupView);

            this.popupDeltaX = -(this.popupView.Width + PopupViewOffset);
            this.popupDeltaY = -(this.popupView.Height + PopupViewOffset);
        }

        /// <summary>
        /// Relative time takes precedence over frames, and frames over the plain interval string.
        /// timePosition is normalized, so on a 60 s run a key at 0.5 reads as 30 s.
        /// </summary>
        string PopupViewTimeString(float timePosition)
        {
            float timeLineAdj = (float)(Brain.CurrentRunTime.TotalSeconds * timePosition);
            if (GUIGlobal.RelativeTimeEnabled) return Global.TimeString(GUIGlobal.RelativeTime + (int)Math.Round(timeLineAdj), true);
            if (GUIGlobal.ShowFrames)
                return graphGlobal.FrameString(timePosition, true);
            return Global.MoveTimeIntervalString(TimeSpan.FromSeconds(timeLineAdj), true, true);
        }

        /// <summary>
        /// Handle drags show no popup. While the bump panel is open (scrubKeyIndex &gt; -1) the
        /// text goes into its labels; otherwise the floating popup is created if needed and moved
        /// near the key. selKeyIndex must be valid for moveType here.
        /// </summary>
        void UpdatePopupView()
        {
            if (this.moveType == MoveType.Handle) return;

            KeyBase keyFrame;
            if (moveType == MoveType.KeyFrame)
                keyFrame = this.CurrentAxis.KeyFrames[selKeyIndex];
            else
                keyFrame = this.CurrentAxis.KeyMarks[selKeyIndex];
            float time = keyFrame.Time;
            var position = keyFrame.Position;
            var pt = this.PointFromGraphPoint(keyFrame.Location);
            var timeText = this.PopupViewTimeString(time);
            // The bump panel has its own labels, so the floating popup stays hidden while the
            // panel is open.
            if (this.scrubKeyIndex > -1)
            {

                string motorText = this.CurrentAxis.UseRangePosition ? this.CurrentAxis.RangeText(position) : this.CurrentAxis.EncoderText(position);
                this.graphBump.UpdatePositionLabels(timeText, motorText);
            }
            else
            {
                // The key's screen point is shifted up-left by the popup size plus offset, then
                // constrained to popupViewBounds so the popup stays inside the form.
                if (this.popupView == null) this.CreatePopupView();
                pt = this.MovePoint(pt, this.popupDeltaX, this.popupDeltaY);
                this.popupView.Location = this.PointFToPoint(this.graphGlobal.ConstrainPoint(pt, this.popupViewBounds));
                this.popupTimeLabel.Text = timeText;
                this.popupPositionLabel.Text = this.CurrentAxis.UseRangePosition ? this.CurrentAxis.RangeText(position) : this.CurrentAxis.EncoderText(position);
                this.popupView.Visible = true;
            }
            this.UpdateGraph();
        }

        /// <summary>
        /// Safe to call before any popup exists; it always repaints so highlight colours refresh.
        /// </summary>
        void HidePopupView()
        {
            if (popupView != null)
                popupView.Visible = false;
            this.UpdateGraph();
        }

        #endregion

        #region GraphBump

        /// <summary>
        /// Converts the point into parent-form coordinates, then tries four placements in order: 40
        /// px to the right, below, to the left, then above. Each one is centred on the other axis
        /// and constrained to the form; when none fits, the panel keeps its previous place.
        /// </summary>
        void PositionGraphBump(Point pt)
        {
            pt.X = pt.X + this.ParentForm.DisplayRectangle.Left;
            pt.Y = pt.Y + this.ParentForm.DisplayRectangle.Top;

            var height = this.ParentForm.DisplayRectangle.Height;
            var width = this.Parent.Width;

            // The right-hand placement is used when the panel plus its 40 px gap ends left of the
            // parent's width.
            if (pt.X < (width - (this.graphBump.Width + 40)))
            {
                this.graphBump.Left = pt.X + 40;
                this.graphBump.Top = Global.ConstrainValue(pt.Y - (this.graphBump.Height / 2), 0, (height - this.graphBump.Height));
                return;
            }

            if (pt.Y < (height - (this.graphBump.Height + 40)))
            {
                this.graphBump.Top = pt.Y + 40;
                this.graphBump.Left = Global.ConstrainValue(pt.X - (this.graphBump.Width / 2), 0, (width - this.graphBump.Width));
                return;
            }

            if (pt.X > (this.graphBump.Width + 40))
            {
                this.graphBump.Left = pt.X - (this.graphBump.Width + 40);
                this.graphBump.Top = Global.ConstrainValue(pt.Y - (this.graphBump.Height / 2), 0, (height - this.graphBump.Height));
                return;
            }

            if (pt.Y > (this.graphBump.Height + 40))
            {
                this.graphBump.Top = pt.Y - (this.graphBump.Height + 40);
                this.graphBump.Left = Global.ConstrainValue(pt.X - (this.graphBump.Width / 2), 0, (width - this.graphBump.Width));
                return;
            }
        }

        /// <summary>
        /// Copying selKeyIndex into scrubKeyIndex puts the panel into bump mode. That stops drags
        /// in HandleMove, keeps the selection in EndMove, and sends popup text to the panel.
        /// </summary>
        void ShowGraphBumpButtons(Point viewPt)
        {
            this.scrubKeyIndex = this.selKeyIndex;
            if (this.graphBump == null)
            {
                this.graphBump = new GraphBump(this);
                if (this.ParentForm != null)
                    this.ParentForm.Controls.Add(this.graphBump);
            }
            graphBump.KeyMarkMode = moveType == MoveType.KeyMark;
            graphBump.btnMoveToMotorPosition.Enabled = this.CurrentAxis.Calibrated;
            // Auto-lock is paused while the panel is open and restarted in HideGraphBumpButtons.
            StopGraphLockTimer();
            graphBump.HandleOpening();
            this.PositionGraphBump(viewPt);
            // The vertical position from PositionGraphBump is replaced here by this control's own
            // Top.
            graphBump.Top = this.Top;
            graphBump.BringToFront();
            graphBump.Visible = true;
            // Must come after scrubKeyIndex is set so that the text lands in the panel rather than
            // in the floating popup.
            UpdatePopupView();
        }

        /// <summary>
        /// graphBump must already exist; callers reach this only after ShowGraphBumpButtons, or
        /// with scrubKeyIndex set.
        /// </summary>
        public void HideGraphBumpButtons()
        {
            graphBump.Visible = false;
            graphBump.HandleClosing();
            StartGraphLockTimer();
            // Both indices are cleared, so any caller that wants to reopen on another key has to
            // save selKeyIndex first.
            this.scrubKeyIndex = -1;
            this.selKeyIndex = -1;
            HidePopupView();
        }

        /// <summary>
        /// The key's normalized time is converted to frames or to time for the dialog, following
        /// the current display mode; nothing changes when the dialog is cancelled.
        /// </summary>
        public void EditKeyFrameTime()
        {
            KeyBase keyFrame;
            if (moveType == MoveType.KeyFrame)
                keyFrame = this.CurrentAxis.KeyFrames[selKeyIndex];
            else
                keyFrame = this.CurrentAxis.KeyMarks[selKeyIndex];
            var timeEditor = new KeyFrameTimeEditor();

            if (GUIGlobal.ShowFrames) timeEditor.Frames = graphGlobal.FramesFromNormalTime(keyFrame.Time);
            else timeEditor.Time = graphGlobal.TimeFromNormalTime(keyFrame.Time);

            if (timeEditor.ShowDialog() == DialogResult.OK)
            {
                var normalTime = GUIGlobal.ShowFrames ? graphGlobal.NormalTimeFromFrames(timeEditor.Frames) : graphGlobal.NormalTimeFromTime(timeEditor.Time);
                // Only X changes: the new normalized time times graphWidth, with the key's Y kept
                // as it was.
                PointF pt = new PointF(normalTime * graphWidth, keyFrame.Location.Y);
                // The undo state is pushed before the move so that undo restores the old time.
                UndoManager.PushKeyFrameState(KCUndoType.MoveKeyFrame, this.CurrentAxis);
                if (moveType == MoveType.KeyFrame)
                    this.CurrentAxis.MoveKeyFrame(selKeyIndex, pt, this.graphBounds);
                else
                    this.CurrentAxis.MoveKeyMark(selKeyIndex, pt, this.graphBounds);
                this.UpdateGraph();
                this.HideGraphBumpButtons();
            }
        }

        /// <summary>
        /// Returns the key's graph-space location; an out-of-range index is reported through
        /// LogHelper before the list is read.
        /// </summary>
        PointF LocationOfKeyAtIndex(int index)
        {
            if (moveType == MoveType.KeyFrame)
            {
                if (index < 0 || index > this.CurrentAxis.KeyFrames.Count - 1)
                    LogHelper.SendError("GraphPanel.LocationOfKeyFrameAtIndex={0}", index);
                return this.CurrentAxis.KeyFrames[index].Point;
            }
            else
            {
                if (index < 0 || index > this.CurrentAxis.KeyMarks.Count - 1)
                    LogHelper.SendError("GraphPanel.LocationOfKeyMarkAtIndex={0}", index);
                return this.CurrentAxis.KeyMarks[index].Location;
            }
        }

        /// <summary>
        /// Returns the location read back after the move rather than the requested one, so callers
        /// can tell whether the axis accepted the change.
        /// </summary>
        PointF MoveKeyAtIndex(int index, PointF newPt)
        {
            if (moveType == MoveType.KeyFrame)
                this.CurrentAxis.MoveKeyFrame(index, newPt, this.graphBounds);
            else
                this.CurrentAxis.MoveKeyMark(index, newPt, this.graphBounds);
            this.UpdateGraph();
            return LocationOfKeyAtIndex(index);
        }

        /// <summary>
        /// Does nothing for an uncalibrated axis. Otherwise it drives the axis to the key frame's
        /// normalized Y, after resetting the last motor values.
        /// </summary>
        void MoveMotorToCurrentPositionOfKeyFrame(int index)
        {
            if (!CurrentAxis.Calibrated) return;

            var keyFrame = this.CurrentAxis.KeyFrames[index];
            this.CurrentAxis.ResetLastMotorValues();
            this.CurrentAxis.SetNormalPos(keyFrame.PointN.Y);
            this.UpdateGraph();
        }

        /// <summary>
        /// Nudges the bump-panel key by half a pixel in time, constrained to 0..graphWidth; for
        /// example, X 0.3 moved left lands on 0. At either edge it returns without moving, and the
        /// popup is refreshed only if X really changed.
        /// </summary>
        public void BumpTime(MoveDirection direction)
        {
            var pt = LocationOfKeyAtIndex(scrubKeyIndex);
            PointF newPt;
            if (direction == MoveDirection.Left)
            {
                if (Global.FEqualZero(pt.X)) return;
                newPt = new PointF(Math.Max(pt.X - 0.5f, 0), pt.Y);
            }
            else
            {
                if (Global.FEqual(pt.X, graphWidth)) return;
                newPt = new PointF(Math.Min(pt.X + 0.5f, graphWidth), pt.Y);
            }
            PointF newTime = MoveKeyAtIndex(scrubKeyIndex, newPt);
            if (!Global.FEqual(pt.X, newTime.X)) UpdatePopupView();
        }

        /// <summary>
        /// Same half-pixel nudge, but vertically within 0..graphHeight. When a key frame really
        /// moves, the motor is also sent to the new position.
        /// </summary>
        public void BumpPosition(MoveDirection direction)
        {
            var pt = LocationOfKeyAtIndex(scrubKeyIndex);
            PointF newPt;
            if (direction == MoveDirection.Left)
            {
                if (Global.FEqualZero(pt.Y)) return;
                newPt = new PointF(pt.X, Math.Max(pt.Y - 0.5f, 0));
            }
            else
            {
                if (Global.FEqual(pt.Y, graphHeight)) return;
                newPt = new PointF(pt.X, Math.Min(pt.Y + 0.5f, graphHeight));
            }
            PointF newPos = MoveKeyAtIndex(scrubKeyIndex, newPt);
            if (!Global.FEqual(pt.Y, newPos.Y))
            {
                if (moveType == MoveType.KeyFrame)
                    MoveMotorToCurrentPositionOfKeyFrame(scrubKeyIndex);
                UpdatePopupView();
            }
        }

        /// <summary>
        /// NormalCurrentPos times graphHeight turns the motor position into graph Y; 0.5 with a
        /// plot 103 px high gives 51.5. When the key moves, the panel is closed and reopened so
        /// that it follows the key, with selKeyIndex saved because HideGraphBumpButtons clears it.
        /// </summary>
        public void MoveToMotorPosition()
        {
            var pt = LocationOfKeyAtIndex(scrubKeyIndex);
            float position = this.CurrentAxis.NormalCurrentPos * graphHeight;
            if (!Global.FEqual(position, pt.Y))
            {
                PointF newPos = MoveKeyAtIndex(scrubKeyIndex, new PointF(pt.X, position));
                if (!Global.FEqual(newPos.Y, pt.Y))
                {
                    var oldIndex = selKeyIndex;
                    this.HideGraphBumpButtons();
                    this.selKeyIndex = oldIndex;
                    var viewPt = this.PointFToPoint(this.PointFromGraphPoint(this.LocationOfKeyAtIndex(this.selKeyIndex)));
                    this.ShowGraphBumpButtons(viewPt);
                    this.UpdateGraph();
                }
            }
        }

        /// <summary>
        /// Posts the key's X as a 0..1 fraction of the plot width, the same scale SetTimeLinePos
        /// takes.
        /// </summary>
        public void MoveTimeLineToKeyFramePosition()
        {
            var pt = LocationOfKeyAtIndex(scrubKeyIndex);
            NotificationCenterManager.Instance.PostNotification("UpdateTimeLinePosition", 
                new Notification(this, pt.X / graphWidth));
        }

        /// <summary>
        /// Removes the key at selKeyIndex from the list that matches moveType.
        /// </summary>
        public void DeleteCurrentKeyFrame()
        {
            if (moveType == MoveType.KeyFrame)
                CurrentAxis.DeleteKeyFrame(selKeyIndex);
            else
                CurrentAxis.DeleteKeyMark(selKeyIndex);
            this.UpdateGraph();
        }

        /// <summary>
        /// Clears only the kind of key (frames or marks) that matches moveType, on the current axis
        /// only.
        /// </summary>
        public void DeleteCurrentAxis()
        {
            if (moveType == MoveType.KeyFrame)
                CurrentAxis.DeleteAllKeyFrames();
            else
                CurrentAxis.DeleteAllKeyMarks();
            this.UpdateGraph();
        }

        /// <summary>
        /// Returns true only when the user confirmed. The undo group makes the deletion across all
        /// axes a single undo step.
        /// </summary>
        public bool DeleteAllAxes()
        {
            string confirmMessage;

            if (moveType == MoveType.KeyFrame)
                confirmMessage = "Are you sure you want to delete all key frames on all axes?";
            else
                confirmMessage = "Are you sure you want to delete all key marks on all axes?";

            if (ZaldaTix.DisplayConfirm(confirmMessage))
            {
                // Without the group, each axis's deletion could become a separate undo step.
                UndoManager.BeginGroup();
                if (moveType == MoveType.KeyFrame)
                    axisList.DeleteAllKeyFrames();
                else
                    axisList.DeleteAllKeyMarks();
                UndoManager.EndGroup();
                this.UpdateGraph();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reopens the bump panel on the key before the current one; the index is saved because
        /// HideGraphBumpButtons clears it.
        /// </summary>
        public void MoveToPreviousKeyFrame()
        {
            if (scrubKeyIndex > 0)
            {
                var oldIndex = this.selKeyIndex;
                this.HideGraphBumpButtons();
                this.selKeyIndex = oldIndex - 1;
                var pt = this.PointFToPoint(this.PointFromGraphPoint(this.LocationOfKeyAtIndex(this.selKeyIndex)));
                this.ShowGraphBumpButtons(pt);
            }
        }

        /// <summary>
        /// lastIndex is the count of the list that matches moveType, so the move is allowed only
        /// while scrubKeyIndex is below count - 1.
        /// </summary>
        public void MoveToNextKeyFrame()
        {
            var lastIndex = (moveType == MoveType.KeyFrame) ? CurrentAxis.KeyFrames.Count : CurrentAxis.KeyMarks.Count;
            if (scrubKeyIndex < lastIndex - 1)
            {
                var oldIndex = this.selKeyIndex;
                this.HideGraphBumpButtons();
                this.selKeyIndex = oldIndex + 1;
                var pt = this.PointFToPoint(this.PointFromGraphPoint(this.LocationOfKeyAtIndex(this.selKeyIndex)));
                this.ShowGraphBumpButtons(pt);
            }
        }

        #endregion

        #region Graph Point Conversion Stuff

        /// <summary>
        /// Control coordinates to graph space: subtract the left margin and flip Y about
        /// graphBottom. With graphBottom 138, (112, 100) becomes (100, 38).
        /// </summary>
        PointF GraphPointFromPoint(PointF pt)
        {
            pt.X = pt.X - LeftMargin;
            pt.Y = graphBottom - pt.Y;
            return pt;
        }

        /// <summary>
        /// Inverse of GraphPointFromPoint; the same flip about graphBottom serves both directions.
        /// </summary>
        PointF PointFromGraphPoint(PointF pt)
        {
            pt.X = LeftMargin + pt.X;
            pt.Y = graphBottom - pt.Y;
            return pt;
        }

        PointF MovePoint(PointF pt, float deltaX, float deltaY)
        {
            return new PointF(pt.X + deltaX, pt.Y + deltaY);
        }

        /// <summary>
        /// The casts truncate toward zero, so 12.9 becomes 12.
        /// </summary>
        Point PointFToPoint(PointF p)
        {
            return new Point((int)p.X, (int)p.Y);
        }

        #endregion

        #region Mouse Handling

        /// <summary>
        /// A double click on a key frame first clears every handle on the axis. When that key's
        /// curve status was 0, it sets bit 1 on the key and bit 2 on the key before it, so both
        /// handles around the key appear.
        /// </summary>
        void DisplayHandles(Point viewPt)
        {
            // Handles cannot be shown while the move's handles are locked.
            if (moveGraphOptions.HandlesLocked) return;

            var pt = GraphPointFromPoint(viewPt);
            pt = graphGlobal.ConstrainPoint(pt, graphBounds);
            selKeyIndex = this.CurrentAxis.CheckTouchOnKeyFrame(pt);
            if (selKeyIndex != -1)
            {
                var curveStatus = CurrentAxis.GetCurveStatus(selKeyIndex);

                this.CurrentAxis.ClearAllHandles();
                if (curveStatus == 0)
                {
                    this.CurrentAxis.SetCurveStatus(1, selKeyIndex);
                    if (selKeyIndex > 0)
                        this.CurrentAxis.SetCurveStatus(2, (selKeyIndex - 1));
                }

                this.UpdateGraph();
            }
        }

        /// <summary>
        /// Hit-testing goes key frames first, then control handles, then key marks, so a key frame
        /// wins when they overlap.
        /// </summary>
        void BeginMove(Point viewPt)
        {
            var pt = GraphPointFromPoint(viewPt);
            pt = graphGlobal.ConstrainPoint(pt, graphBounds);

            // selHandleIndex is reset so that HandleMove can use a non-zero value as the sign of a
            // handle drag.
            selHandleIndex = 0;
            selKeyIndex = this.CurrentAxis.CheckTouchOnKeyFrame(pt);
            if (selKeyIndex > -1)
                moveType = MoveType.KeyFrame;
            else
            {
                selKeyIndex = CurrentAxis.CheckTouchOnControlHandle(pt, out selHandleIndex);
                if (selKeyIndex > -1)
                    moveType = MoveType.Handle;
                else
                {
                    selKeyIndex = CurrentAxis.CheckTouchOnKeyMark(pt);
                    if (selKeyIndex > -1) moveType = MoveType.KeyMark;
                }
            }
            if (selKeyIndex > -1)
            {
                // Refreshes the popup's position and text and then hides it; the popup reappears
                // on the first drag step.
                this.UpdatePopupView();
                this.HidePopupView();
                // One undo state per drag, pushed when the drag begins.
                UndoManager.PushKeyFrameState(KCUndoType.MoveKeyFrame, this.CurrentAxis);
            }
        }

        /// <summary>
        /// Drags run only while the bump panel is closed, and each branch respects its own lock in
        /// moveGraphOptions.
        /// </summary>
        void HandleMove(Point viewPt)
        {
            if (selKeyIndex > -1 && scrubKeyIndex == -1)
            {
                var pt = GraphPointFromPoint(viewPt);
                pt = graphGlobal.ConstrainPoint(pt, graphBounds);
                if (moveType == MoveType.KeyFrame && !this.moveGraphOptions.KeyFramesLocked)
                {
                    // Moving a key frame refreshes the popup, which in turn repaints.
                    CurrentAxis.MoveKeyFrame(selKeyIndex, pt, this.graphBounds);
                    this.UpdatePopupView();
                }
                else if (selHandleIndex != 0 && !this.moveGraphOptions.HandlesLocked)
                {
                    // Handle drags repaint directly, since UpdatePopupView returns early for
                    // handles.
                    CurrentAxis.MoveHandle(selHandleIndex, selKeyIndex, pt);
                    this.UpdateGraph();
                }
                else if (moveType == MoveType.KeyMark && !this.moveGraphOptions.KeyFramesLocked)
                {
                    CurrentAxis.MoveKeyMark(selKeyIndex, pt, this.graphBounds);
                    this.UpdatePopupView();
                }
            }
        }

        /// <summary>
        /// With the bump panel closed, mouse-up ends the selection and hides the popup; with it
        /// open, the selection is kept for the panel.
        /// </summary>
        void EndMove()
        {
            if (selKeyIndex > -1)
            {
                if (scrubKeyIndex == -1)
                {
                    this.HidePopupView();
                    this.selKeyIndex = -1;
                }
                this.UpdateGraph();
            }
        }

        /// <summary>
        /// Lets the main window close the bump panel on a click anywhere outside it.
        /// </summary>
        public void HandleMainWindowMouseDown()
        {
            if (scrubKeyIndex != -1)
                this.HideGraphBumpButtons();
        }

        /// <summary>
        /// A left click while the bump panel is open only closes the panel; the next click starts a
        /// drag.
        /// </summary>
        void GraphMouseDown(object sender, MouseEventArgs e)
        {
            if (graphEnabled && Brain.MoveCanBeEdited && e.Button == MouseButtons.Left)
            {
                if (scrubKeyIndex != -1)
                    this.HideGraphBumpButtons();
                else
                    this.BeginMove(e.Location);
                LastTouched = DateTime.Now;
            }
        }

        /// <summary>
        /// Runs on every mouse move, even with no button down, so hovering alone keeps the graph
        /// from auto-locking.
        /// </summary>
        void GraphMouseMove(object sender, MouseEventArgs e)
        {
            HandleMove(e.Location);
            LastTouched = DateTime.Now;
        }

        void GraphMouseUp(object sender, MouseEventArgs e)
        {
            EndMove();
            LastTouched = DateTime.Now;
        }

        /// <summary>
        /// Returns true when a key frame or key mark under the cursor opened the bump panel, and
        /// false when nothing was hit; key frames are tested first.
        /// </summary>
        public bool HandleGraphRightMouseClick(MouseEventArgs e)
        {
            LastTouched = DateTime.Now;
            var viewPt = e.Location;
            var pt = this.GraphPointFromPoint(viewPt);
            pt = graphGlobal.ConstrainPoint(pt, graphBounds);
            selKeyIndex = this.CurrentAxis.CheckTouchOnKeyFrame(pt);
            if (selKeyIndex != -1)
            {
                moveType = MoveType.KeyFrame;
                this.ShowGraphBumpButtons(viewPt);
                return true;
            }
            selKeyIndex = CurrentAxis.CheckTouchOnKeyMark(pt);
            if (selKeyIndex != -1)
            {
                moveType = MoveType.KeyMark;
                this.ShowGraphBumpButtons(viewPt);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Double clicks obey the same enabled, editable and left-button checks as a mouse-down.
        /// </summary>
        void GraphMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (graphEnabled && Brain.MoveCanBeEdited && e.Button == MouseButtons.Left)
            {
                DisplayHandles(e.Location);
                LastTouched = DateTime.Now;
            }
        }

        #endregion

        #region Misc

        /// <summary>
        /// The brush and font created in field initializers are disposed here along with the
        /// designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            greenBrush.Dispose();
            timeFont.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the black background and the default 535x150 size, and wires Paint and the mouse
        /// events to the handlers above. The context menu and its three items are built here as
        /// well.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeleteAxis = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDelete,
            this.miDeleteAxis,
            this.miDeleteAll});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(166, 92);
            // 
            // miDelete
            // 
            this.miDelete.Name = "miDelete";
            this.miDelete.Size = new System.Drawing.Size(165, 22);
            this.miDelete.Text = "Delete Key Frame";
            // 
            // miDeleteAxis
            // 
            this.miDeleteAxis.Name = "miDeleteAxis";
            this.miDeleteAxis.Size = new System.Drawing.Size(165, 22);
            this.miDeleteAxis.Text = "Delete Axis";
            // 
            // miDeleteAll
            // 
            this.miDeleteAll.Name = "miDeleteAll";
            this.miDeleteAll.Size = new System.Drawing.Size(165, 22);
            this.miDeleteAll.Text = "Delete All Axes";
            // 
            // Graph
            // 
            this.Appearance.BackColor = System.Drawing.Color.Black;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Graph";
            this.Size = new System.Drawing.Size(535, 150);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.GraphPaint);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GraphMouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphMouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GraphMouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphMouseUp);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Fields created by InitializeComponent; components owns the context menu and is disposed
        /// in Dispose.
        /// </summary>
        ContextMenuStrip contextMenu;
        System.ComponentModel.IContainer components;
        ToolStripMenuItem miDelete;
        ToolStripMenuItem miDeleteAxis;
        ToolStripMenuItem miDeleteAll;

    }
}
