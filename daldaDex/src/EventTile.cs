/*
 * Holds one event tile, which either drives axes to a stored position or runs a named move, plus
 * its DMX channel values, camera trigger and photo or video settings. StorePosition captures the
 * normalized current position of each ready axis. GotoPosition computes per-axis travel, derives a
 * shared top speed from the requested time and issues the moves. UpdatePosition reissues the same
 * moves with a new time using the travel lengths left by the last GotoPosition. ReadFromXml and
 * WriteToXML persist the tile, and a notification observer registered in the constructor clears
 * photo progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Xml;
using daldaDex.Annotations;

namespace daldaDex
{
    /// <summary>
    /// Tile state is shared across the move methods: longestMove and each AxisPosition's
    /// NewPosition and MoveLength are written by CalculateLongestMove and read later by
    /// MaxMoveSpeed and PerformMove.
    /// </summary>
    public class EventTile
    {
        private string moveName;
        private bool isEnabled;
        private MoveState moveState;

        /// <summary>
        /// Zero-based slot number, used only for the default label and log messages.
        /// </summary>
        private readonly int index;
        /// <summary>
        /// Largest MoveLength found by the last CalculateLongestMove, in the axes' calibrated
        /// units; the reference every axis speed is scaled against.
        /// </summary>
        private float longestMove;
        /// <summary>
        /// Time of the last issued move, so UpdatePosition can skip a request that repeats it.
        /// </summary>
        private float lastMoveTime;

        private readonly EventEvent eventEvent;

        [UsedImplicitly]

        public string TileLabel { get; set; }

        public string MoveName
        {
            get => moveName;
            [UsedImplicitly]
            set => moveName = value;
        }

        public bool MoveToStartOnLoad { get; set; }

        public bool Selected { get; set; }

        public bool Enabled
        {
            [UsedImplicitly]
            get => isEnabled;
            set => isEnabled = value;
        }

        public bool TriggerCameraEnabled { get; set; }

        public bool DMXControlEnabled { get; set; }

        public TileAction Action { get; set; }

        public BindingList<AxisPosition> Positions { get; }

        public BindingList<DMXChannelValue> DMXChannelValues { get; }

        public MoveState MoveState
        {
            [UsedImplicitly]
            get => moveState;
            set => moveState = value;
        }

        /// <summary>
        /// The default label is one-based, so index 0 becomes "Position 1". DMX defaults are built
        /// from the owning event's channel names, so eventEvent must already hold them. The
        /// observer registration ties this tile to the notification center for as long as that
        /// center keeps it.
        /// </summary>
        public EventTile(EventEvent eventEvent, int index)
        {
            this.eventEvent = eventEvent;

            this.index = index;
            Enabled = true;
            TileLabel = "Position " + (index + 1);
            Positions = new BindingList<AxisPosition>();
            DMXChannelValues = new BindingList<DMXChannelValue>();

            CreateDefaultDMXChannelValues();

            NotificationCenterManager.Instance.AddObserver(ResetPhotoVideoProgress, "ResetPhotoVideoProgress");
        }

        /// <summary>
        /// Runs when a "ResetPhotoVideoProgress" notification is posted and zeroes both progress
        /// values.
        /// </summary>
        private void ResetPhotoVideoProgress(Notification notification)
        {
            PhotosTaken = 0;
            PhotoVideoProgress = 0.0f;
        }

        public bool PositionMode => Action == TileAction.GotoPosition;

        public bool MoveMode => Action == TileAction.ExecuteMove;

        private int PositionCount => Positions.Count;

        public bool HasPositions
        {
            get { return PositionCount > 0; }
        }

        [UsedImplicitly]
        public uint PhotoModePhotos { get;set; }

        [UsedImplicitly]
        public float VideoModeTurntableRotations { get; set; }

        [UsedImplicitly]
        public float VideoModeTurntableSpeed { get; set; }

        [UsedImplicitly]
        public uint PhotosTaken { get; set; }

        [UsedImplicitly]
        public float PhotoVideoProgress { get; set; }

        [UsedImplicitly]
        public bool PauseAfterExecuting { get; set; }

        /// <summary>
        /// Progress is a percentage, so 3 of 12 photos gives 3 / 12 * 100 = 25.
        /// </summary>
        public void UpdatePhotoProgress(uint photosTaken, uint photosToTake)
        {
            PhotosTaken = photosTaken;
            PhotoVideoProgress = photosTaken / (float)photosToTake * 100.0f;
        }

        [UsedImplicitly]
        public string MoveNameLabel
        {
            // Returns empty in position mode or when MoveName is null or empty. Otherwise it adds
            // a suffix for Running or Loaded, or a "Move:" prefix for Stopped. Any other state
            // leaves the label empty.
            get
            {
                if (PositionMode)
                {
                    return "";
                }

                var label = "";

                switch(MoveState)
                {
                    case MoveState.Running:
                        label = $"{MoveName} (Running)";
                        break;
                    case MoveState.Loaded:
                        label = $"{MoveName} (Loaded)";
                        break;
                    case MoveState.Stopped:
                        label = $"Move: {MoveName}";
                        break;
                }

                return String.IsNullOrEmpty(MoveName) ? "" : label;
            }
        }

        /// <summary>
        /// Converts each stored normalized position to calibrated units and measures how far the
        /// axis must travel. For example, Position 0.5 on an axis with CalibratedLength 1000 at
        /// CurrentPos 200 gives NewPosition 500 and MoveLength 300. Axes that are missing or not
        /// online, enabled and calibrated are skipped and keep their earlier values, but
        /// PerformMove applies the same check and does not move them.
        /// </summary>
        private void CalculateLongestMove()
        {
            longestMove = 0.0f;

            foreach (var axisPos in Positions)
            {
                var axis = AxisList.AxisWithMotorAddress(axisPos.MotorAddr);
                if (axis != null && axis.OnlineEnabledCalibrated)
                {
                    axisPos.NewPosition = axisPos.Position * axis.CalibratedLength;

                    axisPos.MoveLength = Math.Abs(axis.CurrentPos - axisPos.NewPosition);

                    if (axisPos.MoveLength > longestMove)
                    {
                        longestMove = axisPos.MoveLength;
                    }
                }
            }
        }

        /// <summary>
        /// A zero time means "as fast as allowed" and returns maxSpeed unchanged. Otherwise the
        /// speed needed to cover longestMove in time seconds, scaled by 60, is used only if it is
        /// below maxSpeed. For example, longestMove 300 over 10 s gives 1800, which is kept when
        /// maxSpeed is 2000 but capped to 1000 when maxSpeed is 1000.
        /// </summary>
        private float MaxMoveSpeed(float time, float maxSpeed)
        {
            var newSpeed = maxSpeed;
            if (!Global.FEqualZero(time))
            {
                // Compute speed so start/end of move synchronised
                var calcSpeed = longestMove / (Brain.IsDorvaNia ? 2048.0f : 1.0f) / time * 60.0f;

                if (calcSpeed < maxSpeed)
                {
                    newSpeed = calcSpeed;
                }
            }

            return newSpeed;
        }

        /// <summary>
        /// Each axis gets a share of maxMoveSpeed in proportion to its travel, so all axes start
        /// and finish together. For example, with longestMove 300 and speed 1800, an axis with 150
        /// to travel runs at 900. Axes with zero MoveLength are skipped, which also keeps the
        /// division from seeing a zero longestMove.
        /// </summary>
        private void PerformMove(float maxMoveSpeed, float dampingSec, bool update)
        {
            foreach (var axisPos in Positions)
            {
                var axis = AxisList.AxisWithMotorAddress(axisPos.MotorAddr);
                if (axis != null && axis.OnlineEnabledCalibrated && !Global.FEqualZero(axisPos.MoveLength))
                {
                    LogHelper.SendVerbose($@"EventManager: Move: addr={axisPos.MotorAddr} pos={axis.CurrentPos} newPos={axisPos.NewPosition} len={axisPos.MoveLength}");

                    var moveSpeed = maxMoveSpeed * (axisPos.MoveLength / longestMove);
                    // An update uses the axis's maximum acceleration; a fresh move turns the
                    // requested damping seconds into an acceleration for this axis's speed.
                    var damping = update ? axis.MaxAccel : Axis.DampingFromSeconds(dampingSec, moveSpeed);

                    axis.ResetLastMotorValues();
                    // The normalized Position is sent, not NewPosition; NewPosition only feeds the
                    // length calculation.
                    axis.SetNormalPosSpeedAccel(axisPos.Position, moveSpeed, damping);

                    // On DorvaNia the commands are spaced 200 ms apart per moving axis, so a tile
                    // with several axes blocks the caller for that long.
                    if (LicenseManager.Manager.IsDorvaNia)
                    {
                        Thread.Sleep(200);
                    }
                }
            }
        }

        /// <summary>
        /// Must run before UpdatePosition, because it is the only caller of CalculateLongestMove
        /// and so sets the travel lengths that UpdatePosition reuses.
        /// </summary>
        public void GotoPosition(float time, float dampingSec, float maxSpeed)
        {
            CalculateLongestMove();

            // Compute speed so start/end of move synchronised
            var newSpeed = MaxMoveSpeed(time, maxSpeed);

            LogHelper.SendVerbose($@"EventManager: GotoPos({index}): longest:{longestMove} time:{time} damping:{dampingSec} maxSpeed:{maxSpeed} newSpeed:{newSpeed}");

            PerformMove(newSpeed, dampingSec, false);

            lastMoveTime = time;
        }

        /// <summary>
        /// Does not measure travel again; it rescales the speeds from the lengths computed by the
        /// last GotoPosition. A time equal to the last one returns early, so repeated calls with
        /// the same time send no commands.
        /// </summary>
        public void UpdatePosition(float time, float dampingSec, float maxSpeed)
        {
            if (Global.FEqual(time, lastMoveTime)) return;

            // Compute speed so start/end of move synchronised
            var newSpeed = MaxMoveSpeed(time, maxSpeed);

            LogHelper.SendVerbose($@"EventManager: UpdatePos({index}): longest:{longestMove} time:{time} damping:{dampingSec} maxSpeed:{maxSpeed} newSpeed:{newSpeed}");

            PerformMove(newSpeed, dampingSec, true);

            lastMoveTime = time;
        }

        /// <summary>
        /// Replaces all stored positions with the normalized current position of each axis that is
        /// online, enabled and calibrated. Other axes are left out and will not move on
        /// GotoPosition.
        /// </summary>
        public void StorePosition()
        {
            Positions.Clear();

            foreach(var axis in AxisList.List)
            {
                if (axis.OnlineEnabledCalibrated)
                {
                    LogHelper.SendVerbose($@"EventManager: StorePosition({index}): addr={axis.MotorAddress} pos={axis.CurrentPos} normPos={axis.NormalCurrentPos}");
                    var axisPos = new AxisPosition { MotorAddr = axis.MotorAddress, Position = axis.NormalCurrentPos };
                    Positions.Add(axisPos);
                }
            }
        }

        /// <summary>
        /// Builds one value per channel name on the owning event and spreads the values evenly from
        /// 0 to 255. With three channels, total is 2, giving 0, 127 (255 * 0.5 truncated by the
        /// byte cast) and 255.
        /// </summary>
        public void CreateDefaultDMXChannelValues()
        {
            DMXChannelValues.Clear();

            var total = eventEvent.DMXChannelNames.Count - 1;
            var i = 0;
            foreach (var name in eventEvent.DMXChannelNames)
            {
                var channel = new DMXChannelValue { Channel = name.DMXChannel };
                channel.ChannelName = ChannelNameForChannel(channel.Channel);
                channel.Value = (byte)(255 * ((float)i / total));
                DMXChannelValues.Add(channel);
                i++;
            }
        }

        /// <summary>
        /// Linear search that returns the first matching name, or an empty string when no entry has
        /// this channel.
        /// </summary>
        public String ChannelNameForChannel(ushort channel)
        {
            foreach (var name in eventEvent.DMXChannelNames)
            {
                if (name.DMXChannel == channel)
                {
                    return name.ChannelName;
                }
            }

            return "";
        }

        /// <summary>
        /// Each read falls back to the tile's current value when the element is absent, so defaults
        /// set by the constructor survive in older files.
        /// </summary>
        public void ReadFromXml(XmlNode tileNode)
        {
            TileLabel = XMLHelper.ReadXMLString(tileNode, "TileLabel", TileLabel);

            Action = (TileAction)XMLHelper.ReadXMLInt(tileNode, "TileAction", (int)Action);

            MoveName = XMLHelper.ReadXMLString(tileNode, "MoveName", MoveName);

            MoveToStartOnLoad = XMLHelper.ReadXMLBool(tileNode, "MoveToStartOnLoad", MoveToStartOnLoad);

            // Each child element becomes an AxisPosition added to Positions; missing fields
            // default to motor address 0 and position 0.
            var positionsNode = tileNode.SelectSingleNode("Positions");
            if (positionsNode != null)
                foreach (XmlNode node in positionsNode.ChildNodes)
                {
                    var axisPos = new AxisPosition
                    {
                        MotorAddr = (byte)XMLHelper.ReadXMLInt(node, "MotorAddress", 0),
                        Position = XMLHelper.ReadXMLFloat(node, "Position", 0.0f)
                    };

                    Positions.Add(axisPos);
                }

            // The older element name is read first and then used as the fallback for the newer
            // one, so the newer name wins when both are present.
            TriggerCameraEnabled = Convert.ToBoolean(XMLHelper.ReadXMLString(tileNode, "TriggerCamera", TriggerCameraEnabled.ToString())); // for backwards compatibility
            TriggerCameraEnabled = Convert.ToBoolean(XMLHelper.ReadXMLString(tileNode, "TriggerCameraEnabled", TriggerCameraEnabled.ToString()));

            PauseAfterExecuting = Convert.ToBoolean(XMLHelper.ReadXMLString(tileNode, "PauseAfterExecuting", PauseAfterExecuting.ToString()));

            DMXControlEnabled = Convert.ToBoolean(XMLHelper.ReadXMLString(tileNode, "EnableDMXControl", DMXControlEnabled.ToString())); // backwards compat
            DMXControlEnabled = Convert.ToBoolean(XMLHelper.ReadXMLString(tileNode, "DMXControlEnabled", DMXControlEnabled.ToString()));
            var dmxChannelsNode = tileNode.SelectSingleNode("DMXChannelValues");
            // Without a DMXChannelValues element the method returns here, so the DMX defaults stay
            // in place and PhotoMode and VideoMode are left unread.
            if (dmxChannelsNode == null) return;

            DMXChannelValues.Clear();

            foreach( XmlNode node in dmxChannelsNode.ChildNodes)

            {
                // Value is read as a float and truncated to a byte. ChannelName is not read from
                // the file and stays unset.
                var dmxChannel = new DMXChannelValue
                {
                    Enable = XMLHelper.ReadXMLBool(node, "Enable", true),
                    Channel = (ushort) XMLHelper.ReadXMLInt(node, "Channel", 0),
                    Value = (byte)XMLHelper.ReadXMLFloat(node, "Value", 0)
                };

                DMXChannelValues.Add(dmxChannel);
            }

            var photoModeNode = tileNode.SelectSingleNode("PhotoMode");
            if(photoModeNode != null)
            {
                PhotoModePhotos = XMLHelper.ReadXMLUInt32(photoModeNode, "Photos", PhotoModePhotos);
            }

            var videoModeNode = tileNode.SelectSingleNode("VideoMode");
            if (videoModeNode != null)
            {
                VideoModeTurntableRotations = XMLHelper.ReadXMLFloat(videoModeNode, "TurntableRotations", VideoModeTurntableRotations);
                // Rotations below 0.1 are raised to 0.1, including a stored 0 or a negative
                // number.
                if (VideoModeTurntableRotations < 0.1f) VideoModeTurntableRotations = 0.1f;
                VideoModeTurntableSpeed = XMLHelper.ReadXMLFloat(videoModeNode, "TurntableSpeed", VideoModeTurntableSpeed);
            }
        }

        /// <summary>
        /// Appends child elements to tileNode, so the caller should pass an empty node. Only the
        /// newer element names are written, and the format matches what ReadFromXml expects.
        /// </summary>
        public void WriteToXML(XmlNode tileNode)
        {
            var xmlDoc = tileNode.OwnerDocument;

            var labelNode = (XmlElement)tileNode.AppendChild(xmlDoc.CreateElement("TileLabel"));
            labelNode.InnerText = TileLabel;

            var tileActionNode = (XmlElement)tileNode.AppendChild(xmlDoc.CreateElement("TileAction"));
            tileActionNode.InnerText = ((int)Action).ToString();

            var moveNode = (XmlElement)tileNode.AppendChild(xmlDoc.CreateElement("MoveName"));
            moveNode.InnerText = MoveName;

            var moveStartNode = (XmlElement)tileNode.AppendChild(xmlDoc.CreateElement("MoveToStartOnLoad"));
            moveStartNode.InnerText = MoveToStartOnLoad.ToString();

            var positionsNode = (XmlElement)tileNode.AppendChild(xmlDoc.CreateElement("Positions"));
            foreach (var axisPos in Positions)
            {
                var posNode = (XmlElement)positionsNode.AppendChild(xmlDoc.CreateElement("Position"));

                var motorNode = (XmlElement)posNode.AppendChild(xmlDoc.CreateElement("MotorAddress"));
                motorNode.InnerText = axisPos.MotorAddr.ToString();

                var positionValueNode = (XmlElement)posNode.AppendChild(xmlDoc.CreateElement("Position"));
                // Three decimals are stored, so a normalized position read back may differ from
                // the value in memory by up to 0.0005.
                positionValueNode.InnerText = axisPos.Position.ToString("F3");
            }

            var triggerCameraEnabledNode = (XmlElement)tileNode.AppendChild(xmlDoc.CreateElement("TriggerCameraEnabled"));
            triggerCameraEnabledNode.InnerText = TriggerCameraEnabled.ToString();

            var pauseAfterExecutingNode = (XmlElement)tileNode.AppendChild(xmlDoc.CreateElement("PauseAfterExecuting"));
            pauseAfterExecutingNode.InnerText = PauseAfterExecuting.ToString();

            var dmxControlEnabledNode = (XmlElement)tileNode.AppendChild(xmlDoc.CreateElement("DMXControlEnabled"));
            dmxControlEnabledNode.InnerText = DMXControlEnabled.ToString();

            var dmxChannelValuesNode = (XmlElement)tileNode.AppendChild(xmlDoc.CreateElement("DMXChannelValues"));
            foreach(var dmxChannelValue in DMXChannelValues)
            {
                var dmxChannelNode = (XmlElement)dmxChannelValuesNode.AppendChild(xmlDoc.CreateElement("DMXChannelValue"));

                var enableNode = (XmlElement) dmxChannelNode.AppendChild(xmlDoc.CreateElement("Enable"));
                enableNode.InnerText = dmxChannelValue.Enable.ToString();

                var dmxChannelNameNode = (XmlElement)dmxChannelNode.AppendChild(xmlDoc.CreateElement("Channel"));
                dmxChannelNameNode.InnerText = dmxChannelValue.Channel.ToString();

                var dmxChannelValueNode = (XmlElement)dmxChannelNode.AppendChild(xmlDoc.CreateElement("Value"));
                dmxChannelValueNode.InnerText = dmxChannelValue.Value.ToString();
            }

            var photoModeNode = (XmlElement)tileNode.AppendChild(xmlDoc.CreateElement("PhotoMode"));

            var photosNode = (XmlElement)photoModeNode.AppendChild(xmlDoc.CreateElement("Photos"));
            photosNode.InnerText = PhotoModePhotos.ToString();

            var videoModeNode = (XmlElement)tileNode.AppendChild(xmlDoc.CreateElement("VideoMode"));

            // Rotations are written with one decimal and speed with none, so fractional speeds are
            // rounded when saved.
            var turntableRotationsNode = (XmlElement)videoModeNode.AppendChild(xmlDoc.CreateElement("TurntableRotations"));
            turntableRotationsNode.InnerText = VideoModeTurntableRotations.ToString("F1");

            var turntableSpeedNode = (XmlElement)videoModeNode.AppendChild(xmlDoc.CreateElement("TurntableSpeed"));
            turntableSpeedNode.InnerText = VideoModeTurntableSpeed.ToString("F0");
        }
    }

    /// <summary>
    /// One DMX channel setting for a tile. A new instance is enabled on channel 1 with value 0 and
    /// no name until a caller assigns one.
    /// </summary>
    public class DMXChannelValue
    {
        public DMXChannelValue()
        {
            Enable = true;
            Channel = 1;
        }

        [UsedImplicitly]
        public bool Enable { get; set; }

        [UsedImplicitly]
        public ushort Channel { get; set; }

        [UsedImplicitly]
        public String ChannelName { get; set; }

        [UsedImplicitly]
        public byte Value { get; set; }
    }

    /// <summary>
    /// A stored target for one motor. Position is the normalized value that is persisted, while
    /// NewPosition and MoveLength are working values filled by CalculateLongestMove and never
    /// saved.
    /// </summary>
    public class AxisPosition
    {
        public byte MotorAddr;

        public float Position { get; set; }

        public float NewPosition;

        public float MoveLength;

        [UsedImplicitly]
        public String AxisName
        {
            // Looks up the axis by motor address each time it is read, and shows "Unknown Axis: "
            // with the address when no axis has that address.
            get
            {
                var axis = AxisList.AxisWithMotorAddress(MotorAddr);
                return (axis != null) ? axis.AxisName : ("Unknown Axis: " + MotorAddr);
            }
        }
    }
}
