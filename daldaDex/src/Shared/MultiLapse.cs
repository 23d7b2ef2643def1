/*
 * Holds the single shared MultiLapse setup. This is a set of photo counts, a delay and an exposure
 * that all moves share, plus a fixed list of move slots whose moves are loaded from move files by
 * name. Edits to slots, loading and saving lead into CalculateMoves. It rebuilds each enabled
 * move's curve points, finds the shortest delay the axes allow (raising Delay if needed), and then
 * works out the move and total times. SendMoves rereads and recalculates the enabled moves, then
 * copies the shared settings onto each one before sending its trajectory. The first enabled slot
 * supplies the settings that count for the whole run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using daldaDex.Annotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace daldaDex.Shared
{
    internal class MultiLapse
    {
        /// <summary>
        /// Created on the first read of Instance. The private constructor runs SetToDefault, which
        /// can write blank move files to disk.
        /// </summary>
        private static MultiLapse instance;

        /// <summary>
        /// Fixed number of move slots. SetToDefault creates exactly this many, and the photo sorter
        /// reads this many folder names.
        /// </summary>
        public const int kMaxMultiLapseMoves = 3;

        public static MultiLapse Instance
        {
            get { return instance ?? (instance = new MultiLapse()); }
        }

        /// <summary>
        /// Slot order matters: the delay calculation visits enabled moves in this order, and saved
        /// slot data is matched back to slots by position.
        /// </summary>
        public List<MultiLapseMove> MultiLapseMoves { get; } = new List<MultiLapseMove>();

        /// <summary>
        /// One slot: a move file name, an on/off flag and the move loaded from that file. Only
        /// Enabled and MoveName are saved to XML and JSON; the move itself is reread from its file.
        /// </summary>
        internal class MultiLapseMove
        {
            public MultiLapseMove()
            {
                MoveName = "";
                Enabled = true;
            }

            public bool Enabled { get; set; }
            public string MoveName { get; set; }
            private KCMove move;
            // Read on first use: the slots start enabled, and a fresh start (no settings file) reads none of them.
            public KCMove Move { get { if (move == null) ReadMove(); return move; } private set { move = value; } }

            /// <summary>
            /// Reading this loads the move on first use. It lists the motor address of every axis
            /// in this move that is online, enabled, calibrated and has key frames.
            /// </summary>
            public List<byte> UsedMotorAddrs
            {
                get
                {
                    List<byte> usedAddrs = new List<byte>();
                    foreach (Axis axis in Move.AxisList.List)
                    {
                        if (axis.OnlineEnabledCalibratedWithKeyFrames)
                        {
                            usedAddrs.Add(axis.MotorAddr);
                        }
                    }
                    return usedAddrs;
                }
            }

            /// <summary>
            /// Returns true when some motor used by any enabled move (the union from
            /// MultiLapse.UsedMotorAddrs) has no usable axis in this move. For example, if moves
            /// use motors {1,2} and {1}, the second move reports a missing axis.
            /// </summary>
            public bool CheckMissingAxes()
            {
                foreach (byte motorAddr in MultiLapse.Instance.UsedMotorAddrs)
                {
                    Axis axis = Move.AxisList.AxisWithMotorAddress(motorAddr);
                    if (axis == null || !axis.OnlineEnabledCalibratedWithKeyFrames)
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Builds the curve points from the shared MovePhotos count. CalculateShortestDelay
            /// later requires each axis to have exactly that many points.
            /// </summary>
            public void CreateMultLapseCurvePoints()
            {
                Move.AxisList.CreateMultiLapseCurvePoints((int) MultiLapse.Instance.MovePhotos);
            }

            /// <summary>
            /// Replaces any loaded move with a fresh copy read from the file named by MoveName, so
            /// unsaved changes to the old KCMove object are dropped.
            /// </summary>
            public void ReadMove()
            {
                Move = new KCMove();
                Move.ReadFromMoveXML(MoveName);
                CreateMultLapseCurvePoints();
            }

            /// <summary>
            /// Copies the shared photo counts, delay and exposure onto this move and forces
            /// shoot-move-shoot mode. The trigger setting comes from the first enabled slot, so all
            /// sent moves agree on it.
            /// </summary>
            private void SyncMove()
            {
                Move.PlaybackMode = KCPlaybackMode.TimeLapseShootMoveShoot;
                Move.TimeLapseMode = KCTimeLapseMode.ShootMoveShoot;
                Move.TimeLapseMovePhotos = MultiLapse.Instance.MovePhotos;
                Move.TimeLapsePreMovePhotos = MultiLapse.Instance.PreMovePhotos;
                Move.TimeLapsePostMovePhotos = MultiLapse.Instance.PostMovePhotos;
                Move.TimeLapseDelay = MultiLapse.Instance.Delay;
                Move.TimeLapseExposure = MultiLapse.Instance.Exposure;
                Move.TimeLapseExternalIntervalometer = false;
                KCMove firstMove = MultiLapse.instance.enabledMultiLapseMoves[0].Move;
                Move.UseExternalTrigger = firstMove.UseExternalTrigger;
            }

            /// <summary>
            /// SyncMove runs first so the trajectory data is sent with the shared MultiLapse
            /// settings rather than the move's own.
            /// </summary>
            public void SendMove()
            {
                SyncMove();
                Move.SendTrajectoryData();
            }

            /// <summary>
            /// A missing element keeps the current value, because the current value is passed as
            /// the default.
            /// </summary>
            public void FromXML(XmlNode moveNode)
            {
                Enabled = XMLHelper.ReadXMLBool(moveNode, "Enabled", Enabled);
                MoveName = XMLHelper.ReadXMLString(moveNode, "MoveName", MoveName);
            }

            public void ToXML(XmlDocument doc, XmlNode rootNode)
            {
                XmlNode multiLapseMoveNode = rootNode.AppendChild(doc.CreateElement("MultiLapseMove"));
                XMLHelper.AppendBool(multiLapseMoveNode, "Enabled", Enabled);
                XMLHelper.AppendString(multiLapseMoveNode, "MoveName", MoveName);
            }

            /// <summary>
            /// Works like FromXML: a missing key keeps the current value.
            /// </summary>
            public void FromJson(JObject obj)
            {
                Enabled = Global.DecodeJson<bool>(obj, "Enabled", Enabled);
                MoveName = Global.DecodeJson<string>(obj, "MoveName", MoveName);
            }

            public JObject ToJson()
            {
                JObject obj = new JObject();
                obj.Add(new JProperty("Enabled", Enabled));
                obj.Add(new JProperty("MoveName", MoveName));
                return obj;
            }
        }

        #region General Methods

        private MultiLapse()
        {
            SetToDefault();
        }

        /// <summary>
        /// Restores the built-in defaults and rebuilds all slots, named "MultiLapse 1" to
        /// "MultiLapse 3" (for a slot count of 3).
        /// </summary>
        private void SetToDefault()
        {
            // Defaults atm.
            MovePhotos = 100;
            PreMovePhotos = 0;
            PostMovePhotos = 0;
            Delay = TimeSpan.FromSeconds(1);
            Exposure = TimeSpan.FromSeconds(2);

            MultiLapseMoves.Clear();
            for (int i = 0; i < kMaxMultiLapseMoves; i++)
            {
                string moveName = "MultiLapse " + (i + 1);
                MultiLapseMoves.Add(new MultiLapseMove() {MoveName = moveName});
                string movePath = MoveManager.FileNameFromMoveName(moveName);
                // When no file exists for a slot's name, a blank move is written under that name
                // so the slot has a file to read later.
                if (!File.Exists(movePath))
                {
                    KCMove blankMove = new KCMove() {MoveName = moveName};
                    blankMove.WriteToMoveXML();
                }
            }

            // The derived times stay zero until CalculateMoves runs.
            ShortestDelay = TimeSpan.Zero;
            MoveTime = TimeSpan.Zero;
            TotalTime = TimeSpan.Zero;
        }

        #endregion

        #region Basic Properties

        // To avoid conflicting with TimeLapse class, Delay and Exposure cannot be static. Instance Delay and
        // Exposure reimplemented here.

        public UInt32 MovePhotos { get; set; }
        public UInt32 PreMovePhotos { get; set; }
        public UInt32 PostMovePhotos { get; set; }
        
        // Delay between each frame
        public TimeSpan Delay { get; set; }
        // Time the shutter is open for each photo
        public TimeSpan Exposure { get; set; }
        // Shortest delay time allowed by any of the moves to avoid exceeding vehicle speed.
        public TimeSpan ShortestDelay { [UsedImplicitly] get; private set; }
        // Time to accomplish just the move.
        public TimeSpan MoveTime { [UsedImplicitly] get; private set; }
        // Time to accomplish complete MultiLapse.
        public TimeSpan TotalTime { [UsedImplicitly] get; private set; }

        #endregion

        #region Derived Properties

        // List of all MultiLapseMove names.
        public List<string> MultiLapseMoveList
        {
            get
            {
                // Includes disabled slots, in slot order.
                return MultiLapseMoves.Select(multiLapseMove => multiLapseMove.MoveName).ToList();
            }
        }

        private List<MultiLapseMove> enabledMultiLapseMoves
        {
            get
            {
                // Builds a new list on each read, so callers that use it more than once in a loop
                // keep a local copy.
                return MultiLapseMoves.Where(multiLapseMove => multiLapseMove.Enabled).ToList();
            }
        }

        public int EnabledMoveCount
        {
            get
            {
                return MultiLapseMoves.Count(multiLapseMove => multiLapseMove.Enabled);
            }
        }

        public MultiLapseMove FirstEnabledMLMove
        {
            // First() throws InvalidOperationException when no slot is enabled, so every gateway
            // property below needs at least one enabled slot.
            get { return MultiLapseMoves.First(multiLapseMove => multiLapseMove.Enabled); }
        }

        /* Use "gateway" functions for the MLMove.Move parameters.  The KCPlaybackMode for sub-moves
         * has no meaning since played back in MultiLapse mode.  The MultiLapse mode overrides the sub-moves
         * so use the properties from first enabled move for these global parameters.
         */
        public bool DelayByTimeEnabled { get { return FirstEnabledMLMove.Move.DelayByTimeEnabled; } }
        public TimeSpan DelayByTime { get { return FirstEnabledMLMove.Move.DelayByTime; } }
        public bool DelayToDateEnabled { get { return FirstEnabledMLMove.Move.DelayToDateEnabled; } }
        public DateTime DelayToDate { get { return FirstEnabledMLMove.Move.DelayToDate; } }
        public bool FlashMarkEnabled { get {return FirstEnabledMLMove.Move.FlashMarkEnabled; } }
        public KCFlashMarkType FlashMarkType { get { return FirstEnabledMLMove.Move.FlashMarkType; } }
        public TimeSpan FlashMarkPostDelay { get { return FirstEnabledMLMove.Move.FlashMarkPostDelay; } }
        public byte UseExternalTrigger { get { return FirstEnabledMLMove.Move.UseExternalTrigger; } }

        /// <summary>
        /// Runs the first enabled move's own delay check.
        /// </summary>
        public void ValidateDelay()
        {
            FirstEnabledMLMove.Move.ValidateDelay();
        }

        #endregion

        #region Move Methods

        public bool MoveIsEnabled(int index)
        {
            // An index past the end of the list counts as enabled.
            return index >= MultiLapseMoves.Count || MultiLapseMoves[index].Enabled;
        }

        /// <summary>
        /// The move is reread only when enabling, so its curve points are current before
        /// CalculateMoves.
        /// </summary>
        public void EnableMove(int index, bool enable)
        {
            MultiLapseMoves[index].Enabled = enable;
            if (enable)
            {
                MultiLapseMoves[index].ReadMove();
            }
            CalculateMoves();
        }

        /// <summary>
        /// Only the name changes. The loaded move stays until the next ReadMove, and nothing is
        /// recalculated.
        /// </summary>
        public void RenameMove(int index, string newName)
        {
            MultiLapseMoves[index].MoveName = newName;
        }

        public void ResetMove(int index)
        {
            MultiLapseMoves[index].ReadMove();
        }

        /// <summary>
        /// Points the slot at another move file, loads it and recalculates everything with the new
        /// move included.
        /// </summary>
        public void ImportMove(int index, string newName)
        {
            MultiLapseMoves[index].MoveName = newName;
            MultiLapseMoves[index].ReadMove();
            CalculateMoves();
        }

        /// <summary>
        /// Swaps the two slots rather than shifting the others. For [A,B,C], MoveMove(0,2) gives
        /// [C,B,A].
        /// </summary>
        public void MoveMove(int fromIndex, int toIndex)
        {
            MultiLapseMove move = MultiLapseMoves[toIndex];
            MultiLapseMoves[toIndex] = MultiLapseMoves[fromIndex];
            MultiLapseMoves[fromIndex] = move;
            CalculateMoves();
        }
       
        #endregion

        #region Total Photos, Delay & Time Calculations

        /// <summary>
        /// Each count is per move, so it is multiplied by the number of enabled moves: 100 move
        /// photos with 3 enabled moves gives 300.
        /// </summary>
        public uint TotalMovePhotos { get { return (uint) (MovePhotos*EnabledMoveCount); } }
        public uint TotalPreMovePhotos { get { return (uint)(PreMovePhotos * EnabledMoveCount); } }
        public uint TotalPostMovePhotos { get { return (uint)(PostMovePhotos * EnabledMoveCount); } }

        // List of motor addrs used by all moves excluding disabled moves.
        private List<byte> UsedMotorAddrs
        {
            get
            {
                // Builds the union of usable motor addresses across enabled moves, without
                // duplicates, keeping first-seen order.
                List<byte> usedAddrs = new List<byte>();
                foreach (MultiLapseMove multiLapseMove1 in enabledMultiLapseMoves)
                {
                    foreach (byte usedMotorAddr in multiLapseMove1.UsedMotorAddrs)
                    {
                        if (!usedAddrs.Contains(usedMotorAddr))
                        {
                            usedAddrs.Add(usedMotorAddr);
                        }
                    }
                }
                return usedAddrs;
            }
        }

        /* Calculate the shortest delay time that each axis can move to it's next position based on the
         * longest time of all the axes.
         */
        private void CalculateShortestDelay()
        {
            // Visits photos interleaved across moves: photo 0 of every move, then photo 1 of every
            // move, and so on. For each motor it measures the distance of each step.
            List<MultiLapseMove> moves = enabledMultiLapseMoves;
            List<byte> usedAddrs = UsedMotorAddrs;
            LogHelper.SendVerbose(string.Format("MultiLapse.CalculateShortestDelay moves={0} usedAddr={1} photos={2}", moves.Count, usedAddrs.Count, MovePhotos));
            ShortestDelay = TimeSpan.Zero;
            // With nothing to measure, ShortestDelay stays zero, and Delay and the times below are
            // left unchanged.
            if (moves.Count == 0 || usedAddrs.Count == 0)
            {
                return;
            }
            float maxTime = 0;
            foreach (byte motorAddr in usedAddrs)
            {
                int photoIndex = 0;
                int moveIndex = 0;
                // With 2 moves and 3 photos the steps are P0/M0→P0/M1, P0/M1→P1/M0, P1/M0→P1/M1,
                // P1/M1→P2/M0 and P2/M0→P2/M1. That is photos × moves − 1 steps, stopping at the
                // last photo of the last move.
                while (photoIndex < MovePhotos && moveIndex < moves.Count)
                {
                    // Handle the last move and last photo.
                    bool lastPhoto = photoIndex == MovePhotos - 1;
                    bool lastMove = moveIndex == moves.Count - 1;
                    if (lastPhoto && lastMove)
                    {
                        break;
                    }

                    // Get these values before overwriting them with the modulo of themselves.
                    int nextPhotoIndex = lastMove ? photoIndex + 1 : photoIndex;
                    int nextMoveIndex = lastMove ? 0 : moveIndex + 1;

                    Axis startAxis = moves[moveIndex].Move.AxisList.AxisWithMotorAddress(motorAddr);
                    // An axis that is absent or has a curve point count other than MovePhotos
                    // stops this motor's walk. Steps measured before the stop still count toward
                    // maxTime.
                    if (startAxis == null || startAxis.CurvePoints.Count != MovePhotos)
                    {
                        LogHelper.SendError(string.Format("MultiLapse.CalculateShortestDelay axis1.curvePoints=0 addr={0} photo=P{1}/M{2}-P{3}/M{4}", motorAddr,
                            photoIndex, moveIndex, nextPhotoIndex, nextMoveIndex));
                        break;
                    }
                    // A curve point position is multiplied by the calibrated length, which puts
                    // both ends of the step on the same scale before taking the distance.
                    float startPosition = startAxis.CurvePoints[photoIndex].Position*startAxis.CalibratedLength;

                    Axis endAxis = moves[nextMoveIndex].Move.AxisList.AxisWithMotorAddress(motorAddr);
                    if (endAxis == null || endAxis.CurvePoints.Count != MovePhotos)
                    {
                        LogHelper.SendError(string.Format("MultiLapse.CalculateShortestDelay axis2.curvePoints=0 addr={0} photo=P{1}/M{2}-P{3}/M{4}", motorAddr,
                            photoIndex, moveIndex, nextPhotoIndex, nextMoveIndex));
                        break;
                    }
                    float endPosition = endAxis.CurvePoints[nextPhotoIndex].Position*endAxis.CalibratedLength;
                    float moveDist = Math.Abs(endPosition - startPosition);
                    // The travel time comes from the starting axis.
                    float seconds = startAxis.TimeToMove(moveDist, true);
                    LogHelper.SendVerbose(string.Format("MultiLapse.CalculateShortestDelay addr={0} photo=P{1}/M{2}-P{3}/M{4} secs={5:0.00}", motorAddr,
                        photoIndex, moveIndex, nextPhotoIndex, nextMoveIndex, seconds));

                    // Keeps the slowest step across all motors and photos.
                    maxTime = seconds > maxTime ? seconds : maxTime;

                    photoIndex = nextPhotoIndex;
                    moveIndex = nextMoveIndex;
                }
            }
            // Convert to time rounded up to the next second.
            maxTime = (float) Math.Ceiling(maxTime) + 1;
            // Takes the ceiling and adds one second. A slowest step of 2.3 s gives 4 s, and if no
            // step was measured the result is 1 s.
            ShortestDelay = TimeSpan.FromSeconds(maxTime);
            LogHelper.SendVerbose(string.Format("MultiLapse.CalculateShortestDelay={0} photos={1}", ShortestDelay, MovePhotos));

            // Delay is only ever raised here, never lowered.
            if (Delay < ShortestDelay)
            {
                Delay = ShortestDelay;
            }
        }

        private TimeSpan CalculateTime(uint photos)
        {
            int moveCount = enabledMultiLapseMoves.Count;
            double exposureSeconds = Exposure.TotalSeconds;
            double delaySeconds = Delay.TotalSeconds;
            // A uint times an int gives a long, so the product cannot wrap.
            long totalPhotos = photos*moveCount;
            // Each photo has one exposure, and there is a delay between photos. For 100 photos, 3
            // moves, a 2 s exposure and a 1 s delay: 300 photos give 600 + 299 = 899 s.
            return TimeSpan.FromSeconds(exposureSeconds*totalPhotos + delaySeconds*(totalPhotos - 1));
        }

        private void CalculateMoveTimes()
        {
            // Both times use the enabled move count and the current Delay, so they must be
            // computed after CalculateShortestDelay may have raised Delay.
            MoveTime = CalculateTime(MovePhotos);
            TotalTime = CalculateTime(MovePhotos + PreMovePhotos + PostMovePhotos);
        }

        #endregion

        #region Read & Send Moves

        private void CreateMultiLapseCurvePoints()
        {
            foreach (MultiLapseMove multiLapseMove in enabledMultiLapseMoves)
            {
                multiLapseMove.CreateMultLapseCurvePoints();
            }
        }

        /// <summary>
        /// The order matters: the curve points must exist before the shortest delay checks their
        /// counts, and the delay must be final before the times are computed.
        /// </summary>
        public void CalculateMoves()
        {
            CreateMultiLapseCurvePoints();
            CalculateShortestDelay();
            CalculateMoveTimes();
        }

        /// <summary>
        /// Reloads only enabled slots from their files; disabled slots keep whatever was loaded
        /// before.
        /// </summary>
        public void ReadMoves()
        {
            foreach (MultiLapseMove multiLapseMove in enabledMultiLapseMoves)
            {
                multiLapseMove.ReadMove();
            }
        }

        private void ReadAndCalculateMoves()
        {
            ReadMoves();
            CalculateMoves();
        }

        /// <summary>
        /// Rereads and recalculates first, so each move is sent with fresh curve points and the
        /// clamped Delay.
        /// </summary>
        public void SendMoves()
        {
            ReadAndCalculateMoves();
            foreach (MultiLapseMove multiLapseMove in enabledMultiLapseMoves)
            {
                multiLapseMove.SendMove();
            }
        }

        #endregion

        #region Event Handling

        // Apply the enable/disable change made to an axis on one sub-move to the same axis on other sub-moves.
        public void OnAxisEnabledChanged(Axis changedAxis)
        {
            // Does nothing unless playback is in MultiLapse mode.
            if (!Brain.PlaybackIsMultiLapse)
            {
                return;
            }
            foreach (MultiLapseMove multiLapseMove in MultiLapseMoves)
            {
                // Slots are matched by move name, so a slot whose name matches the current move is
                // skipped as the source of the change.
                if (multiLapseMove.MoveName != MoveManager.CurrentMove.MoveName)
                {
                    // Reaching Move loads the slot's move if it is not loaded yet, disabled slots
                    // included. The move file is rewritten only when the enabled state actually
                    // differs.
                    Axis axis = multiLapseMove.Move.AxisList.AxisWithMotorAddress(changedAxis.MotorAddr);
                    if (axis != null && axis.Enabled != changedAxis.Enabled)
                    {
                        axis.Enabled = changedAxis.Enabled;
                        multiLapseMove.Move.WriteToMoveXML();
                    }
                }
            }
        }

        #endregion

        #region MultiLapse Validation

        /// <summary>
        /// Set only when validation fails; it is not cleared on success.
        /// </summary>
        public string LastErrorMsg { get; private set; }

        /// <summary>
        /// Reads the enabled moves and checks that they form a valid multilapse.
        /// </summary>
        /// <returns>True if the moves are valid, false if not.</returns>
        public bool IsValidMultiLapse
        {
            get
            {
                // This getter rereads all enabled moves from their files, replacing their loaded
                // state, before checking them.
                ReadMoves();
                if (enabledMultiLapseMoves.Count == 0)
                {
                    LastErrorMsg = "At least one move must be enabled.";
                    return false;
                }
                foreach (MultiLapseMove multiLapseMove in enabledMultiLapseMoves)
                {
                    if (!multiLapseMove.Move.AxisList.TrajectoryAxesExist)
                    {
                        LastErrorMsg = "All enabled moves must have at least one axis enabled and calibrated with key frames configured.";
                        return false;
                    }
                    if (multiLapseMove.CheckMissingAxes())
                    {
                        LastErrorMsg = "The same axes must be configured on all enabled moves.";
                        return false;
                    }
                }
                return true;
            }
        }

        #endregion

        #region Save/Load file

        /// <summary>
        /// Values missing from the file keep their current values.
        /// </summary>
        public void FromXML(System.Xml.XmlNode rootNode)
        {
            XmlNode multiLapseNode = rootNode.SelectSingleNode("MultiLapse");
            if (multiLapseNode != null)
            {
                MovePhotos = XMLHelper.ReadXMLUInt32(multiLapseNode, "MovePhotos", MovePhotos);
                PreMovePhotos = XMLHelper.ReadXMLUInt32(multiLapseNode, "PreMovePhotos", PreMovePhotos);
                PostMovePhotos = XMLHelper.ReadXMLUInt32(multiLapseNode, "PostMovePhotos", PostMovePhotos);
                Delay = XMLHelper.ReadXMLTimeSpan(multiLapseNode, "Delay", Delay);
                Exposure = XMLHelper.ReadXMLTimeSpan(multiLapseNode, "Exposure", Exposure);

                XmlNode multiLapseMovesNode = multiLapseNode.SelectSingleNode("MultiLapseMoves");
                if (multiLapseMovesNode != null)
                {
                    int index = 0;
                    // Child nodes are assigned to slots by position; the first node fills slot 0.
                    foreach (XmlNode multiLapseMoveNode in multiLapseMovesNode.ChildNodes)
                    {
                        MultiLapseMoves[index].FromXML(multiLapseMoveNode);
                        index++;
                    }
                }
            }
            // Runs even when there is no MultiLapse node, so moves are always reloaded and the
            // derived times updated after a load.
            ReadAndCalculateMoves();
        }

        public void ToXML(System.Xml.XmlNode rootNode)
        {
            XmlDocument doc = rootNode.OwnerDocument;
            // An XmlDocument node has a null OwnerDocument, so passing the document itself rather
            // than an element writes nothing.
            if (doc == null)
            {
                return;
            }
            XmlNode multiLapseNode = rootNode.AppendChild(doc.CreateElement("MultiLapse"));

            XMLHelper.AppendString(multiLapseNode, "MovePhotos", MovePhotos.ToString());
            XMLHelper.AppendString(multiLapseNode, "PreMovePhotos", PreMovePhotos.ToString());
            XMLHelper.AppendString(multiLapseNode, "PostMovePhotos", PostMovePhotos.ToString());
            // The times are stored as seconds with two decimals, so finer precision is lost on a
            // round trip.
            XMLHelper.AppendString(multiLapseNode, "Delay", Delay.TotalSeconds.ToString("F2"));
            XMLHelper.AppendString(multiLapseNode, "Exposure", Exposure.TotalSeconds.ToString("F2"));

            XmlNode multiLapseMovesNode = multiLapseNode.AppendChild(doc.CreateElement("MultiLapseMoves"));
            foreach (MultiLapseMove multiLapseMove in MultiLapseMoves)
            {
                multiLapseMove.ToXML(doc, multiLapseMovesNode);
            }
        }

        /// <summary>
        /// Unlike FromXML, this neither rereads the moves nor recalculates the derived times.
        /// </summary>
        public void FromJson(JObject obj)
        {
            MovePhotos = Global.DecodeJson(obj, "MovePhotos", MovePhotos);
            PreMovePhotos = Global.DecodeJson(obj, "PreMovePhotos", PreMovePhotos);
            PostMovePhotos = Global.DecodeJson(obj, "PostMovePhotos", PostMovePhotos);
            Delay = Global.DecodeJson(obj, "Delay", Delay);
            Exposure = Global.DecodeJson(obj, "Exposure", Exposure);
            // A missing or non-array "Moves" leaves the slots unchanged. Otherwise entries fill
            // slots by position.
            JArray arr = obj["Moves"] as JArray;
            if (arr != null)
            {
                int index = 0;
                foreach (JObject move in arr)
                {
                    MultiLapseMoves[index].FromJson(move);
                    index++;
                }
            }
        }

        /// <summary>
        /// Delay and Exposure are written as total seconds. Slots are written in order with only
        /// their enabled flag and name.
        /// </summary>
        public JObject ToJson()
        {
            JObject obj = new JObject
            {
                {"MovePhotos", MovePhotos},
                {"PreMovePhotos", PreMovePhotos},
                {"PostMovePhotos", PostMovePhotos},
                {"Delay", Delay.TotalSeconds},
                {"Exposure", Exposure.TotalSeconds},
            };
            JArray moves = new JArray();
            obj.Add(new JProperty("Moves", moves));
            foreach (MultiLapseMove move in MultiLapseMoves)
            {
                moves.Add(move.ToJson());
            }
            return obj;
        }

        #endregion
    }
}
