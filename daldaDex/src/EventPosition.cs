#region Using

using System;
using System.ComponentModel;
using System.Xml;
using daldaDex.Annotations;

#endregion

namespace daldaDex
{
    /// <summary>
    /// Represents the positions for a DMX event
    /// </summary>
    public class EventPosition
    {
        /// <summary>
        /// Gets the label of the tile for the position.
        /// </summary>
        /// <value>
        /// The label of the tile.
        /// </value>
        public string TileLabel { get; set; }
        /// <summary>
        /// Gets the name of the move.
        /// </summary>
        /// <value>
        /// The name of the move.
        /// </value>
        public string MoveName { get; set; }
        /// <summary>
        /// Gets a value indicating whether this <see cref="EventPosition"/> is selected.
        /// </summary>
        /// <value>
        ///   <c>true</c> if selected; otherwise, <c>false</c>.
        /// </value>
        public bool Selected { get; set; }
        /// <summary>
        /// Gets a value indicating whether this <see cref="EventPosition"/> is enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if enabled; otherwise, <c>false</c>.
        /// </value>
        public bool Enabled { get; set; }
        /// <summary>
        /// Gets the action of the tile for the position.
        /// </summary>
        /// <value>
        /// The action of the tile.
        /// </value>
        public TileAction Action { get; set; }        
        /// <summary>
        /// Gets the axis positions.
        /// </summary>
        /// <value>
        /// The positions.
        /// </value>
        public BindingList<AxisPosition> Positions { get; private set; } 
        /// <summary>
        /// Stores the index of the position.
        /// </summary>
        private readonly int index;
        /// <summary>
        /// Gets or sets a value indicating whether [trigger camera].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [trigger camera]; otherwise, <c>false</c>.
        /// </value>
        public bool TriggerCamera { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [enable DMX control].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [enable DMX control]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableDMXControl { get; set; }
        /// <summary>
        /// Gets the DMX channel values.
        /// </summary>
        /// <value>
        /// The value of the DMX channel.
        /// </value>
        public BindingList<DMXChannelValue> DMXChannelValues { get; private set; } 
        /// <summary>
        /// Stores the move state
        /// </summary>
        private MoveState moveState;
        public MoveState MoveState
        {
            // The getter is marked as used implicitly, so it can be read through data binding
            // rather than direct calls.
            [UsedImplicitly]get { return moveState; }
            set { moveState = value; }
        }
        /// <summary>
        /// The longest move in all the positions
        /// </summary>
        private float longestMove;
        /// <summary>
        /// The last time we moved
        /// </summary>
        private float lastMoveTime;

        /// <summary>
        /// Initializes a new instance of the <see cref="EventPosition"/> class.
        /// </summary>
        /// <param name="index">The index.</param>
        public EventPosition(int index)
        {
            // The index only appears in log messages. The default label counts from one, so index
            // 0 gives "Position 1".
            this.index = index;
            Enabled = true;
            TileLabel = "Position " + (index + 1);
            Positions = new BindingList<AxisPosition>();
            TriggerCamera = false;
            EnableDMXControl = false;
            DMXChannelValues = new BindingList<DMXChannelValue>();
        }

#region Public Props

        /// <summary>
        /// Gets a value indicating whether this position is a goto position.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [goto position]; otherwise, <c>false</c>.
        /// </value>
        public bool PositionMode { get { return Action == TileAction.GotoPosition; } }

        /// <summary>
        /// Gets a value indicating whether this position has positions.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has at least one position; otherwise, <c>false</c>.
        /// </value>
        public bool HasPositions { get { return PositionCount > 0; } }

        /// <summary>
        /// Gets a value indicating whether this position has a move.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has a move; otherwise, <c>false</c>.
        /// </value>
        public bool MoveMode { get { return Action == TileAction.ExecuteMove; } }

        /// <summary>
        /// This is display text for the tile and is marked as used implicitly, so it is probably
        /// read through binding. A goto-position tile always shows an empty label.
        /// </summary>
        [UsedImplicitly]
        public string MoveNameLabel {
            get {
                if (PositionMode) {
                    return "";
                }

                // get the default string
                string result = "";
                // Any state other than Stopped, Loaded or Running leaves the result empty.
                switch (MoveState) {
                    case MoveState.Stopped:
                        result = string.Format("Move: {0}", MoveName);
                        break;
                    case MoveState.Loaded:
                        result = string.Format("{0} (Loaded)", MoveName);
                        break;
                    case MoveState.Running:
                        result = string.Format("{0} (Running)", MoveName);
                        break;
                }

                // An empty or null move name always produces an empty label, whatever the state,
                // so the tile shows no "Move: " text with a blank name.
                if (string.IsNullOrEmpty(MoveName)) {
                    result = "";
                }

                return result;
            }
        }

        /// <summary>
        /// Gets the position count.
        /// </summary>
        /// <value>
        /// The number of motor positions.
        /// </value>
        public int PositionCount { get { return Positions.Count; } }
        #endregion

        #region Private Methods
        /// <summary>
        /// Calculates the longest move for all motor positions
        /// </summary>
        private void CalculateLongestMove()
        {
            // This must be recomputed before every fresh move. PerformMove scales each axis by
            // MoveLength / longestMove and reuses the NewPosition and MoveLength stored here.
            longestMove = 0;
            foreach (AxisPosition position in Positions)
            {
                var axis = AxisList.AxisWithMotorAddress(position.MotorAddr);

                // Axes that are offline, disabled or uncalibrated keep their previous NewPosition
                // and MoveLength. They also do not count towards the longest move.
                if (axis == null || !axis.OnlineEnabledCalibrated)
                    continue;
                // Stored positions are normalised, so they are scaled by the calibrated length to
                // get motor units. For example, 0.25 on an axis 8000 long gives 2000.
                position.NewPosition = position.Position * axis.CalibratedLength;
                // The distance is unsigned, so the direction of travel does not affect the speed
                // split.
                position.MoveLength = Math.Abs(axis.CurrentPos - position.NewPosition);
                if (position.MoveLength > longestMove) 
                    longestMove = position.MoveLength;
            }
        }        

        /// <summary>
        /// Calculates the maximum movement speed for each motor.
        /// </summary>
        /// <param name="time">The time to travel to the position.</param>
        /// <param name="maxSpeed">The maximum speed possible</param>
        private float MaxMoveSpeed(float time, float maxSpeed)
        {
            // A zero time means "as fast as allowed", so the maximum speed is returned unchanged.
            float result = maxSpeed;
            if (!time.FEqualZero())
            {
                // This converts distance per second into per minute. With a longest move of 1000,
                // no DorvaNia and time 10, the result is 1000 / 10 * 60 = 6000. On DorvaNia the
                // distance is first divided by 2048, so 204800 over 2 s gives 100 / 2 * 60 = 3000.
                var maxMoveSpeed = longestMove / (Brain.IsDorvaNia ? 2048f : 1f) / time * 60;
                // The requested time can only slow a move down. It never pushes the speed above
                // maxSpeed.
                if (maxMoveSpeed < maxSpeed)
                {
                    result = maxMoveSpeed;
                }
            }
            return result;
        }

        /// <summary>
        /// Performs the move to the position.
        /// </summary>
        /// <param name="maxMoveSpeed">The maximum move speed.</param>
        /// <param name="dampingSec">The damping sec.</param>
        /// <param name="update">if set to <c>true</c> there is no damping. The motors stop instantaniously. Suitable for override to speed control.</param>
        private void PerformMove(float maxMoveSpeed, float dampingSec, bool update)
        {
            foreach (AxisPosition position in Positions)
            {
                var axis = AxisList.AxisWithMotorAddress(position.MotorAddr);

                // Axes with no distance to travel are skipped. This also keeps the division below
                // from running when longestMove is 0.
                if (axis == null || !axis.OnlineEnabledCalibrated || !(position.MoveLength > 0))
                    continue;
                LogHelper.SendVerbose("MovePosition({0}): addr={1} newPos={2} len={3}", index, position.MotorAddr, position.NewPosition, position.MoveLength);
                // Speed is proportional to each axis's share of the longest move, so all axes
                // arrive together. At 3000 maximum, an axis moving 500 of a 1000 longest move runs
                // at 1500.
                var moveSpeed = maxMoveSpeed * (position.MoveLength / longestMove);
                // When updating a move already underway, maximum acceleration lets the new speed
                // take effect immediately instead of ramping with the damping time.
                var damping = update ? axis.MaxAccel : Axis.DampingFromSeconds(dampingSec, moveSpeed);
                // This gives the same value as NewPosition from CalculateLongestMove, recomputed
                // from the normalised position.
                var calcPos = position.Position * axis.CalibratedLength;
                axis.SetMotorSpeedAcceleration(moveSpeed, damping);
                axis.SetMotorPosition(calcPos);
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Goes to position.
        /// </summary>
        /// <param name="time">The time to travel to the position.</param>
        /// <param name="dampingSec">The damping factor in seconds.</param>
        /// <param name="maxSpeed">The max move speed in RPM</param>
        public void GotoPosition(float time, float dampingSec, float maxSpeed)
        {
            // The step order matters. The longest move must be known before the speed can be
            // limited, and the speed before the axes are commanded.
            CalculateLongestMove();
            var speed = MaxMoveSpeed(time, maxSpeed);
            LogHelper.SendVerbose("GotoPosition({0}): time:{1} damping:{2} speed:{3} longest:{4} maxSpeed:{5}",
                index, time, dampingSec, speed, longestMove, maxSpeed);

            PerformMove(speed, dampingSec, false);

            // The notification is only posted if at least one axis actually started moving after
            // the commands were sent.
            if (AxisList.AxesInMotion)
            {
                LogHelper.SendVerbose("GotoPosition({0}): Posting motors in motion", index);
                NotificationCenterManager.Instance.PostNotification("MotorsInMotion");
            }
            // This is remembered so that UpdatePosition can ignore repeated requests with the same
            // time.
            lastMoveTime = time;
        }

        /// <summary>
        /// Updates the position with new speed
        /// </summary>
        /// <param name="time">The time to travel to the position.</param>
        /// <param name="dampingSec">The damping factor in seconds.</param>
        /// <param name="maxSpeed">The max move speed in RPM</param>
        public void UpdatePosition(float time, float dampingSec, float maxSpeed)
        {
            // An unchanged time means the speed would be identical, so no commands are re-sent.
            if (time.FEqual(lastMoveTime)) return;

            // The longest move is not recalculated here. The distances from the last GotoPosition
            // are reused, so this only re-times the move already under way.
            var speed = MaxMoveSpeed(time, maxSpeed);

            LogHelper.SendVerbose("UpdatePosition({0}): time:{1} damping:{2} speed:{3}", index, 
                time, dampingSec, speed);
            // This clears the cached motor values so the next speed and position commands are sent
            // again and not dropped as repeats.
            AxisList.ResetLastMotorValues();            

            PerformMove(speed, dampingSec, true);
            lastMoveTime = time;
        }

        /// <summary>
        /// Stores the current position for each motor
        /// </summary>
        public void StorePosition()
        {
            // Only axes that are online, enabled and calibrated at this moment are recorded, so
            // earlier entries for other axes are discarded.
            Positions.Clear();
            foreach (Axis ax in AxisList.List)
            {                
                if (!ax.OnlineEnabledCalibrated) continue;
                LogHelper.SendVerbose("StorePosition({0}): addr={1} pos={2} normPos={3}", 
                    index, ax.MotorAddress, ax.CurrentPos, ax.NormalPos);                
                var pos = new AxisPosition
                {
                    MotorAddr = ax.MotorAddress,
                    Position = ax.NormalPos
                };
                Positions.Add(pos);
            }
        }
        #endregion

        #region XML
        /// <summary>
        /// Reads the position from a XML node.
        /// </summary>
        /// <param name="node">The node.</param>
        public void ReadFromXml(XmlNode node)
        {
            // Each field falls back to its current value when the element is missing, so older
            // files keep the constructor defaults.
            TileLabel = Global.ReadXMLString(node, "TileLabel", TileLabel);
            Action = (TileAction) Global.ReadXMLInt(node, "TileAction", (int)Action);
            MoveName = Global.ReadXMLString(node, "MoveName", MoveName);            
            // Entries are appended to the lists, not used to replace them.
            var positions = node.SelectSingleNode("Positions");

            if (positions != null)            
                foreach (XmlNode posNode in positions.ChildNodes)
                {
                    var pos = new AxisPosition
                    {
                        MotorAddr = (byte)Global.ReadXMLInt(posNode, "MotorAddress", 0),
                        Position = Global.ReadXMLFloat(posNode, "Position", 0)
                    };
                    Positions.Add(pos);
                }

            // The flag is stored as text ("True"/"False") and parsed back, so the default is
            // passed in as its string form.
            TriggerCamera = Convert.ToBoolean(Global.ReadXMLString(node, "TriggerCamera", TriggerCamera.ToString()));
            EnableDMXControl = Convert.ToBoolean(Global.ReadXMLString(node, "EnableDMXControl", EnableDMXControl.ToString()));
            var channelValues = node.SelectSingleNode("DMXChannelValues");

            // Files without a DMX section stop here after the positions and flags have been read.
            if (channelValues == null)
                return;

            foreach (XmlNode channelValue in channelValues.ChildNodes)
            {
                var dmxValue = new DMXChannelValue
                {
                    Channel = (ushort)Global.ReadXMLInt(channelValue, "Channel", 0),
                    Value = (byte)Global.ReadXMLFloat(channelValue, "Value", 0)
                };
                DMXChannelValues.Add(dmxValue);
            }
        }

        /// <summary>
        /// Writes the position to a XML node.
        /// </summary>
        /// <param name="doc">The doc.</param>
        /// <param name="node">The node.</param>
        public void WriteToXML(XmlDocument doc, XmlNode node)
        {
            node.AppendChild(doc.CreateElement("TileLabel"))
                .InnerText = TileLabel;
            node.AppendChild(doc.CreateElement("TileAction"))
                .InnerText = ((int)Action).ToString(); 
            node.AppendChild(doc.CreateElement("MoveName"))
                .InnerText = MoveName;
            var posnode = node.AppendChild(doc.CreateElement("Positions"));

            foreach (AxisPosition position in Positions)
            {
                var positionNode = posnode.AppendChild(doc.CreateElement("Position"));
                positionNode.AppendChild(doc.CreateElement("MotorAddress")).InnerText =
                    position.MotorAddr.ToString();
                // Three decimals are kept, so a normalised position such as 0.12345 is saved as
                // 0.123.
                positionNode.AppendChild(doc.CreateElement("Position")).InnerText =
                    position.Position.ToString("F3");
            }
            node.AppendChild(doc.CreateElement("TriggerCamera"))
                .InnerText = TriggerCamera.ToString();
            node.AppendChild(doc.CreateElement("EnableDMXControl"))
                .InnerText = EnableDMXControl.ToString();
            // The DMX element is always written, even when empty, so it is present on the next
            // read.
            var dmxNode = node.AppendChild(doc.CreateElement("DMXChannelValues"));

            foreach (DMXChannelValue position in DMXChannelValues) {
                var positionNode = dmxNode.AppendChild(doc.CreateElement("DMXChannelValue"));
                positionNode.AppendChild(doc.CreateElement("Channel")).InnerText = position.Channel.ToString();
                positionNode.AppendChild(doc.CreateElement("Value")).InnerText = position.Value.ToString();
            }
        }
        #endregion
    }

}
