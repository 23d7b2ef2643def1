/*
 * Holds one event tile, which is either a saved set of normalized axis positions or a named move,
 * plus its DMX channel levels and photo/video turntable settings. GotoPosition and UpdatePosition
 * share scratch state: CalculateLongestMove fills each AxisPosition's NewPosition and MoveLength
 * and the tile's longestMove, MaxMoveSpeed caps speed so the longest axis finishes in the
 * requested time, and PerformMove sends every axis a speed scaled to its own distance. Axes are
 * always looked up through MoveManager.CurrentMove's axis list. Tile settings round-trip through
 * XML and JSON, and an app-wide flag skips the action, move name and move-to-start fields in both
 * formats.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using daldaDex.Annotations;
using Newtonsoft.Json.Linq;

namespace daldaDex.Shared
{
    public class EventTile
    {
        /// <summary>
        /// eventEvent must be assigned before CreateDefaultDMXChannelValues runs, because that call
        /// reads the event's DMX channel names; index is zero-based, so index 0 gets the label
        /// "Position 1".
        /// </summary>
        public EventTile(EventEvent eventEvent, int index)
        {
            this.eventEvent = eventEvent;
            this.index = index;
            MoveName = "";
            Enabled = true;
            TileLabel = "Position " + (index + 1);
            Positions = new BindingList<AxisPosition>();
            DMXChannelValues = new BindingList<DMXChannelValue>();
            CreateDefaultDMXChannelValues();
            // Any "ResetPhotoVideoProgress" notification clears this tile's photo count and
            // progress, so a global reset needs no list of tiles.
            NotificationCenterManager.Instance.AddObserver(notification =>
            {
                PhotosTaken = 0;
                PhotoVideoProgress = 0;
            }, "ResetPhotoVideoProgress");
        }

        public bool PositionMode => Action == TileAction.GotoPosition;

        public bool MoveMode => Action == TileAction.ExecuteMove;

        private int PositionCount => Positions.Count;

        public bool HasPositions => PositionCount > 0;

        [UsedImplicitly] public UInt32 PhotoModePhotos { get; set; }

        [UsedImplicitly] public float VideoModeTurntableRotations { get; set; }

        [UsedImplicitly] public float VideoModeTurntableSpeed { get; set; }

        [UsedImplicitly] public uint PhotosTaken { get; set; }

        [UsedImplicitly] public float PhotoVideoProgress { get; set; }

        [UsedImplicitly] public bool PauseAfterExecuting { get; set; }

        /// <summary>
        /// Progress is a percentage: 5 photos taken of 20 gives 5/20*100 = 25. The float cast
        /// happens before the division, so the unsigned counts are not divided as integers, which
        /// would give 0.
        /// </summary>
        public void UpdatePhotoProgress(uint photosTaken, uint photosToTake)
        {
            PhotosTaken = photosTaken;
            PhotoVideoProgress = (float) photosTaken/photosToTake*100;
        }

        /// <summary>
        /// Gives an empty label in position mode or when no move name is set. Move states other
        /// than the three listed leave state empty.
        /// </summary>
        [UsedImplicitly]
        public string MoveNameLabel
        {
            get
            {
                if (PositionMode)
                    return "";
                var state = "";
                switch (MoveState)
                {
                    case MoveState.Stopped:
                        state = $"Move: {MoveName}";
                        break;
                    case MoveState.Loaded:
                        state = $"{MoveName} (Loaded)";
                        break;
                    case MoveState.Running:
                        state = $"{MoveName} (Running)";
                        break;
                }

                return string.IsNullOrEmpty(MoveName) ? "" : state;
            }
        }

        /// <summary>
        /// Must run before PerformMove, because it fills the NewPosition and MoveLength scratch
        /// fields that PerformMove reads. Stored positions are normalized, so NewPosition =
        /// Position * CalibratedLength; for example 0.25 * 8000 = 2000, and with CurrentPos 500 the
        /// MoveLength is 1500. Axes that are missing or not online, enabled and calibrated are
        /// skipped and keep their old scratch values.
        /// </summary>
        private void CalculateLongestMove()
        {
            longestMove = 0;
            foreach (var position in Positions)
            {
                var axis = axisList.AxisWithMotorAddress(position.MotorAddr);
                if (null == axis || !axis.OnlineEnabledCalibrated)
                    continue;
                position.NewPosition = position.Position*axis.CalibratedLength;
                position.MoveLength = Math.Abs(axis.CurrentPos - position.NewPosition);
                if (position.MoveLength > longestMove)
                    longestMove = position.MoveLength;
            }
        }

        /// <summary>
        /// Converts the longest distance into a per-minute rate: longestMove / CountPerRevolution
        /// gives revolutions, dividing by the seconds and multiplying by 60 gives revolutions per
        /// minute. For example, 3 revolutions in 12 s gives 3/12*60 = 15; with maxSpeed 20 the
        /// result is 15, and with maxSpeed 10 it stays 10. A time of zero means there is no time
        /// limit, so maxSpeed is returned unchanged.
        /// </summary>
        private float MaxMoveSpeed(float time, float maxSpeed)
        {
            var newMaxSpeed = maxSpeed;
            if (!Global.FEqualZero(time))
            {
                var speed = longestMove/Motor.CountPerRevolution/time*60;
                if (speed < maxSpeed)
                    newMaxSpeed = speed;
            }

            return newMaxSpeed;
        }

        /// <summary>
        /// Each axis gets maxMoveSpeed scaled by its share of the longest move, so all axes arrive
        /// together. With a max of 15 and an axis moving half the longest distance, that axis gets
        /// 7.5. Axes with zero MoveLength are skipped, so the division by longestMove only happens
        /// when longestMove is non-zero. When update is true, damping is the axis MaxAccel instead
        /// of a value derived from dampingSec.
        /// </summary>
        private void PerformMove(float maxMoveSpeed, float dampingSec, bool update)
        {
            foreach (var position in Positions)
            {
                var axis = axisList.AxisWithMotorAddress(position.MotorAddr);
                if (null == axis || !axis.OnlineEnabledCalibrated || Global.FEqualZero(position.MoveLength))
                    continue;
                LogHelper.SendVerbose(
                    $"EventManager: Move: addr={position.MotorAddr} pos={axis.CurrentPos} newPos={position.NewPosition} len={position.MoveLength}");
                var moveSpeed = maxMoveSpeed*(position.MoveLength/longestMove);
                var damping = update
                    ? axis.MaxAccel
                    : Motor.DampingFromSeconds(dampingSec, moveSpeed);
                // For a timed move we always want to go to the position.
                axis.ResetLastMotorValues();
                axis.SetNormalPosSpeedAccel(position.Position, moveSpeed, damping);
                // A license flag adds a 200 ms pause after each axis command, so a tile with N
                // moving axes takes at least N*200 ms to issue its commands.
                if (LicenseManager.Manager.IsDorvaNia)
                {
                    // Required for DorvaNia
                    System.Threading.Thread.Sleep(200);
                }
            }
        }

        /// <summary>
        /// Recomputes distances from the axes' current positions, then moves. The time is
        /// remembered so that UpdatePosition can ignore repeated calls with the same time.
        /// </summary>
        public void GotoPosition(float time, float dampingSec, float maxSpeed)
        {
            CalculateLongestMove();
            var newMaxSpeed = MaxMoveSpeed(time, maxSpeed);
            LogHelper.SendVerbose(
                $"EventManager: GotoPos({index}): longest:{longestMove} time:{time} damping:{dampingSec} maxSpeed:{maxSpeed} newSpeed:{newMaxSpeed}");
            PerformMove(newMaxSpeed, dampingSec, false);
            lastMoveTime = time;
        }

        /// <summary>
        /// Retimes a move already started by GotoPosition. It reuses the longestMove and per-axis
        /// MoveLength from that call instead of recomputing them, so it must come after
        /// GotoPosition. If the time has not changed, it does nothing.
        /// </summary>
        public void UpdatePosition(float time, float dampingSec, float maxSpeed)
        {
            if (Global.FEqual(time, lastMoveTime))
                return;
            var newMaxSpeed = MaxMoveSpeed(time, maxSpeed);
            LogHelper.SendVerbose(
                $"EventManager: UpdatePos({index}): longest:{longestMove} time:{time} damping:{dampingSec} maxSpeed:{maxSpeed} newSpeed:{newMaxSpeed}");
            PerformMove(newMaxSpeed, dampingSec, true);
            lastMoveTime = time;
        }

        /// <summary>
        /// Replaces all stored positions with a snapshot of every online, enabled and calibrated
        /// axis, recording normalized positions so they scale with each axis's CalibratedLength
        /// when replayed.
        /// </summary>
        public void StorePosition()
        {
            Positions.Clear();
            foreach (var axis in axisList.List)
            {
                if (!axis.OnlineEnabledCalibrated)
                    continue;
                LogHelper.SendVerbose(
                    $"EventManager: StorePosition({index}): addr={axis.MotorAddr} pos={axis.CurrentPos} normPos={axis.NormalCurrentPos}");
                var p = new AxisPosition
                {
                    MotorAddr = axis.MotorAddr,
                    Position = axis.NormalCurrentPos
                };
                Positions.Add(p);
            }
        }

        /// <summary>
        /// Spreads default levels evenly from 0 to 255 across the event's channels. With 3 channels
        /// maxInt is 2, giving 0, 255*0.5 = 127.5 truncated to 127, and 255.
        /// </summary>
        public void CreateDefaultDMXChannelValues()
        {
            DMXChannelValues.Clear();
            int maxInt = eventEvent.DMXChannelNames.Count - 1;
            int i = 0;
            foreach (var channelName in eventEvent.DMXChannelNames)
            {
                var s = new DMXChannelValue();
                s.Channel = channelName.DMXChannel;
                s.ChannelName = ChannelNameForChannel(s.Channel);
                s.Value = (byte) (255*((float) i/maxInt));
                DMXChannelValues.Add(s);
                i++;
            }
        }

        /// <summary>
        /// Resets per-tile settings from the owning event and the event-mode defaults. It leaves
        /// positions, label, action and move name untouched.
        /// </summary>
        public void SetToDefaults()
        {
            PhotoModePhotos = eventEvent.PhotoModePhotos;
            VideoModeTurntableRotations = eventEvent.VideoModeTurntableRotations;
            VideoModeTurntableSpeed = eventEvent.VideoModeTurntableSpeed;
            TriggerCameraEnabled = EventMode.Manager.NewTileDefaultTriggerCameraEnabled;
            DMXControlEnabled = EventMode.Manager.NewTileDefaultDMXControlEnabled;
            MoveToStartOnLoad = false;
            PauseAfterExecuting = false;
            CreateDefaultDMXChannelValues();
        }

        /// <summary>
        /// Linear search over the event's channel names; the first match wins, and an unknown
        /// channel gives an empty string.
        /// </summary>
        public string ChannelNameForChannel(ushort channel)
        {
            foreach (var dmxChannelName in eventEvent.DMXChannelNames)
            {
                if (dmxChannelName.DMXChannel == channel)
                {
                    return dmxChannelName.ChannelName;
                }
            }
            return "";
        }

        #region file

        /// <summary>
        /// Each read passes the current value as the default, so elements missing from the XML
        /// leave properties unchanged.
        /// </summary>
        public void ReadFromXml(System.Xml.XmlNode tileNode)
        {
            TileLabel = XMLHelper.ReadXMLString(tileNode, "TileLabel", TileLabel);

            if (!AppGlobal.IsAutoCam360)
            {
                Action = (TileAction) XMLHelper.ReadXMLInt(tileNode, "TileAction", (int) Action);
                MoveName = XMLHelper.ReadXMLString(tileNode, "MoveName", MoveName);
                MoveToStartOnLoad = XMLHelper.ReadXMLBool(tileNode, "MoveToStartOnLoad", MoveToStartOnLoad);
            }

            // Positions read here are appended to whatever the list already holds, unlike
            // FromJson, which clears the list first.
            var positionsNode = tileNode.SelectSingleNode("Positions");
            if (null != positionsNode)
            {
                foreach (System.Xml.XmlNode positionNode in positionsNode.ChildNodes)
                {
                    var p = new AxisPosition();
                    p.MotorAddr = (byte) XMLHelper.ReadXMLInt(positionNode, "MotorAddress", 0);
                    // this is a bug from 4.2.1.61 which saved MotorAddress instead of MotorAddr
                    p.MotorAddr = (byte) XMLHelper.ReadXMLInt(positionNode, "MotorAddr", p.MotorAddr);
                    p.Position = XMLHelper.ReadXMLFloat(positionNode, "Position", 0);
                    Positions.Add(p);
                }
            }

            // The older TriggerCamera element is read first and then overridden by
            // TriggerCameraEnabled if present; EnableDMXControl and DMXControlEnabled below follow
            // the same pattern. Convert.ToBoolean throws on text other than a boolean string.
            TriggerCameraEnabled = Convert.ToBoolean(XMLHelper.ReadXMLString(tileNode, "TriggerCamera",
                TriggerCameraEnabled.ToString()));
            TriggerCameraEnabled = Convert.ToBoolean(XMLHelper.ReadXMLString(tileNode, "TriggerCameraEnabled",
                TriggerCameraEnabled.ToString()));

            PauseAfterExecuting = Convert.ToBoolean(XMLHelper.ReadXMLString(tileNode, "PauseAfterExecuting",
                PauseAfterExecuting.ToString()));

            DMXControlEnabled = Convert.ToBoolean(XMLHelper.ReadXMLString(tileNode, "EnableDMXControl",
                DMXControlEnabled.ToString()));

            DMXControlEnabled = Convert.ToBoolean(XMLHelper.ReadXMLString(tileNode, "DMXControlEnabled",
                DMXControlEnabled.ToString()));

            var dmxChannelValuesNode = tileNode.SelectSingleNode("DMXChannelValues");
            // When there is no DMXChannelValues element the method returns here, so the PhotoMode
            // and VideoMode elements are not read either.
            if (null == dmxChannelValuesNode)
                return;
            DMXChannelValues.Clear();
            foreach (System.Xml.XmlNode dmxChannelValueNode in dmxChannelValuesNode.ChildNodes)
            {
                // Channel names are not stored in XML, so values loaded here leave ChannelName
                // unset.
                var channelValue = new DMXChannelValue
                {
                    Enable = XMLHelper.ReadXMLBool(dmxChannelValueNode, "Enable", true),
                    Channel = (ushort) XMLHelper.ReadXMLInt(dmxChannelValueNode, "Channel", 0),
                    Value = (byte) XMLHelper.ReadXMLFloat(dmxChannelValueNode, "Value", 0)
                };

                DMXChannelValues.Add(channelValue);
            }

            var photoModeNode = tileNode.SelectSingleNode("PhotoMode");
            if (null != photoModeNode)
            {
                // Photo mode
                PhotoModePhotos = XMLHelper.ReadXMLUInt32(photoModeNode, "Photos", PhotoModePhotos);
            }

            // Video mode
            var videoModeNode = tileNode.SelectSingleNode("VideoMode");
            if (null == videoModeNode)
                return;
            VideoModeTurntableRotations = XMLHelper.ReadXMLFloat(videoModeNode, "TurntableRotations",
                VideoModeTurntableRotations);

            // Rotations below 0.1 are clamped up to 0.1, so a stored 0 loads as 0.1.
            if (VideoModeTurntableRotations < 0.1)
                VideoModeTurntableRotations = 0.1f;

            VideoModeTurntableSpeed = XMLHelper.ReadXMLFloat(videoModeNode, "TurntableSpeed", VideoModeTurntableSpeed);
        }

        /// <summary>
        /// Writes only the newer element names (MotorAddr, TriggerCameraEnabled,
        /// DMXControlEnabled), which ReadFromXml reads last. It always emits PhotoMode and
        /// VideoMode, so files it writes load fully.
        /// </summary>
        public void WriteToXML(System.Xml.XmlNode tileNode)
        {
            var xmlDoc = tileNode.OwnerDocument;

            // Tile Label
            var tileLabelNode = xmlDoc.CreateElement("TileLabel");
            tileLabelNode.InnerText = TileLabel;
            tileNode.AppendChild(tileLabelNode);

            if (!AppGlobal.IsAutoCam360)
            {
                var tileActionNode = xmlDoc.CreateElement("TileAction");
                tileActionNode.InnerText = ((int) Action).ToString();
                tileNode.AppendChild(tileActionNode);

                var moveNameNode = xmlDoc.CreateElement("MoveName");
                moveNameNode.InnerText = MoveName;
                tileNode.AppendChild(moveNameNode);

                var moveToStart = xmlDoc.CreateElement("MoveToStartOnLoad");
                moveToStart.InnerText = MoveToStartOnLoad.ToString();
                tileNode.AppendChild(moveToStart);
            }

            var positionsNode = tileNode.AppendChild(xmlDoc.CreateElement("Positions"));
            foreach (var position in Positions)
            {
                // Each entry is a Position element that holds a nested Position value element;
                // ReadFromXml relies on this shape by reading the children of the Positions node.
                var positionNode = positionsNode.AppendChild(xmlDoc.CreateElement("Position"));

                var motorAddressNode = xmlDoc.CreateElement("MotorAddr");
                motorAddressNode.InnerText = position.MotorAddr.ToString();
                positionNode.AppendChild(motorAddressNode);

                var positionValueNode = xmlDoc.CreateElement("Position");
                // Three decimals are kept, so a normalized 0.12345 is saved as "0.123"; rotations
                // below keep one decimal and speed is rounded to a whole number.
                positionValueNode.InnerText = position.Position.ToString("F3");
                positionNode.AppendChild(positionValueNode);
            }

            var triggerCamNode = xmlDoc.CreateElement("TriggerCameraEnabled");
            triggerCamNode.InnerText = TriggerCameraEnabled.ToString();
            tileNode.AppendChild(triggerCamNode);

            var pauseNode = xmlDoc.CreateElement("PauseAfterExecuting");
            pauseNode.InnerText = PauseAfterExecuting.ToString();
            tileNode.AppendChild(pauseNode);

            var dmxControlNode = xmlDoc.CreateElement("DMXControlEnabled");
            dmxControlNode.InnerText = DMXControlEnabled.ToString();
            tileNode.AppendChild(dmxControlNode);

            var dmxChannelValuesNode = tileNode.AppendChild(xmlDoc.CreateElement("DMXChannelValues"));
            foreach (var dmxChannelValue in DMXChannelValues)
            {
                var dmxChannelValueNode = dmxChannelValuesNode.AppendChild(xmlDoc.CreateElement("DMXChannelValue"));

                var enableNode = xmlDoc.CreateElement("Enable");
                enableNode.InnerText = dmxChannelValue.Enable.ToString();
                dmxChannelValueNode.AppendChild(enableNode);

                var channelNode = xmlDoc.CreateElement("Channel");
                channelNode.InnerText = dmxChannelValue.Channel.ToString();
                dmxChannelValueNode.AppendChild(channelNode);

                var valueNode = xmlDoc.CreateElement("Value");
                valueNode.InnerText = dmxChannelValue.Value.ToString();
                dmxChannelValueNode.AppendChild(valueNode);
            }

            // Photo mode
            var photoModeNode = tileNode.AppendChild(xmlDoc.CreateElement("PhotoMode"));
            var photoModePhotosNode = xmlDoc.CreateElement("Photos");
            photoModePhotosNode.InnerText = PhotoModePhotos.ToString();
            photoModeNode.AppendChild(photoModePhotosNode);

            // Video mode
            var videoModeNode = tileNode.AppendChild(xmlDoc.CreateElement("VideoMode"));
            var turntableRotationsNode = xmlDoc.CreateElement("TurntableRotations");
            turntableRotationsNode.InnerText = VideoModeTurntableRotations.ToString("F1");
            videoModeNode.AppendChild(turntableRotationsNode);

            var turntableSpeedNode = xmlDoc.CreateElement("TurntableSpeed");
            turntableSpeedNode.InnerText = VideoModeTurntableSpeed.ToString("F0");
            videoModeNode.AppendChild(turntableSpeedNode);
        }

        #endregion

        #region json

        /// <summary>
        /// Reads use the current values as fallbacks. The lists are cleared and rebuilt only when
        /// their array key is present, so omitting an array keeps the existing entries.
        /// </summary>
        public void FromJson(JObject obj)
        {
            TileLabel = Global.DecodeJson(obj, "TileLabel", TileLabel);
            if (!AppGlobal.IsAutoCam360)
            {
                Action = (TileAction) Global.DecodeJson(obj, "TileAction", (int) Action);
                MoveName = Global.DecodeJson(obj, "MoveName", MoveName);
                MoveToStartOnLoad = Global.DecodeJson(obj, "MoveToStartOnLoad", MoveToStartOnLoad);
            }
            TriggerCameraEnabled = Global.DecodeJson(obj, "TriggerCameraEnabled", TriggerCameraEnabled);
            PauseAfterExecuting = Global.DecodeJson(obj, "PauseAfterExecuting", PauseAfterExecuting);
            DMXControlEnabled = Global.DecodeJson(obj, "DMXControlEnabled", DMXControlEnabled);
            PhotoModePhotos = Global.DecodeJson(obj, "Photos", PhotoModePhotos);
            VideoModeTurntableRotations = Global.DecodeJson(obj, "TurntableRotations", VideoModeTurntableRotations);
            VideoModeTurntableSpeed = Global.DecodeJson(obj, "TurntableSpeed", VideoModeTurntableSpeed);

            var positionsNode = obj["Positions"] as JArray;
            if (null != positionsNode)
            {
                Positions.Clear();
                foreach (JObject positionNode in positionsNode)
                {
                    var p = new AxisPosition();
                    p.FromJson(positionNode);
                    Positions.Add(p);
                }
            }

            var dmxChannelValuesNode = obj["DMXChannelValues"] as JArray;
            if (null != dmxChannelValuesNode)
            {
                DMXChannelValues.Clear();
                foreach (JObject dmxChannelValueNode in dmxChannelValuesNode)
                {
                    var p = new DMXChannelValue();
                    p.FromJson(dmxChannelValueNode);
                    DMXChannelValues.Add(p);
                }
            }
        }

        /// <summary>
        /// Unlike WriteToXML, this stores photo and turntable values as flat top-level keys, and
        /// FromJson reads them under the same names.
        /// </summary>
        public JObject ToJson()
        {
            var obj = new JObject();
            obj.Add(new JProperty("TileLabel", TileLabel));
            if (!AppGlobal.IsAutoCam360)
            {
                obj.Add(new JProperty("TileAction", (int) Action));
                obj.Add(new JProperty("MoveName", MoveName));
                obj.Add(new JProperty("MoveToStartOnLoad", MoveToStartOnLoad));
            }
            obj.Add(new JProperty("TriggerCameraEnabled", TriggerCameraEnabled));
            obj.Add(new JProperty("PauseAfterExecuting", PauseAfterExecuting));
            obj.Add(new JProperty("DMXControlEnabled", DMXControlEnabled));
            obj.Add(new JProperty("Photos", PhotoModePhotos));
            obj.Add(new JProperty("TurntableRotations", VideoModeTurntableRotations));
            obj.Add(new JProperty("TurntableSpeed", VideoModeTurntableSpeed));

            var positions = new JArray();
            obj.Add(new JProperty("Positions", positions));
            foreach (var position in Positions)
                positions.Add(position.ToJson());

            var dmxValues = new JArray();
            obj.Add(new JProperty("DMXChannelValues", dmxValues));
            foreach (var value in DMXChannelValues)
                dmxValues.Add(value.ToJson());

            return obj;
        }

        #endregion

        #region props

        [UsedImplicitly]
        public string TileLabel { get; set; }

        /// <summary>
        /// Explicit backing fields are used for these properties; marking the setters
        /// UsedImplicitly means they are reached through reflection or binding rather than by name
        /// in code.
        /// </summary>
        public string MoveName
        {
            get { return moveName; }
            [UsedImplicitly] set { moveName = value; }
        }

        public bool MoveToStartOnLoad
        {
            get { return moveToStartOnLoad; }
            [UsedImplicitly] set { moveToStartOnLoad = value; }
        }

        public bool Selected { get; set; }

        public bool Enabled
        {
            [UsedImplicitly] get { return enabled; }
            set { enabled = value; }
        }

        public bool TriggerCameraEnabled { get; set; }

        public bool DMXControlEnabled { get; set; }

        public TileAction Action { get; set; }

        /// <summary>
        /// Get-only BindingLists are created once in the constructor; loaders clear and refill them
        /// rather than replacing them, so bindings keep seeing the same instances.
        /// </summary>
        public BindingList<AxisPosition> Positions { get; }

        public BindingList<DMXChannelValue> DMXChannelValues { get; }

        public MoveState MoveState
        {
            [UsedImplicitly] get { return moveState; }
            set { moveState = value; }
        }

        /// <summary>
        /// Resolved on every access, so lookups always use whichever move is current at call time,
        /// not the one current when the tile was created.
        /// </summary>
        private AxisList axisList => MoveManager.CurrentMove.AxisList;

        #endregion

        #region fields

        private string moveName;
        private bool moveToStartOnLoad, enabled;
        private MoveState moveState;
        private readonly int index;
        /// <summary>
        /// longestMove is the scratch maximum from CalculateLongestMove, shared by MaxMoveSpeed and
        /// PerformMove; lastMoveTime is the last time passed to GotoPosition or UpdatePosition.
        /// </summary>
        private float longestMove, lastMoveTime;
        private readonly EventEvent eventEvent;

        #endregion
    }

    /// <summary>
    /// One DMX channel level for a tile; only Enable, Channel and Value are serialized, and
    /// ChannelName is filled from the event's names when defaults are created.
    /// </summary>
    public class DMXChannelValue
    {
        #region ctor

        /// <summary>
        /// These defaults are also the fallbacks in FromJson when a key is missing.
        /// </summary>
        public DMXChannelValue()
        {
            Enable = true;
            Channel = 1;
        }

        #endregion

        #region props

        [UsedImplicitly]
        public bool Enable { get; set; }

        [UsedImplicitly]
        public ushort Channel { get; set; }

        [UsedImplicitly]
        public string ChannelName { get; set; }

        [UsedImplicitly]
        public byte Value { get; set; }

        #endregion

        #region json

        public void FromJson(JObject obj)
        {
            Enable = Global.DecodeJson(obj, "Enable", Enable);
            Channel = Global.DecodeJson(obj, "Channel", Channel);
            Value = Global.DecodeJson(obj, "Value", Value);
        }

        public JObject ToJson()
        {
            var obj = new JObject();
            obj.Add(new JProperty("Enable", Enable));
            obj.Add(new JProperty("Channel", Channel));
            obj.Add(new JProperty("Value", Value));
            return obj;
        }

        #endregion
    }

    /// <summary>
    /// Position is a normalized value that is persisted. NewPosition and MoveLength are transient
    /// scratch values written by EventTile.CalculateLongestMove and never serialized.
    /// </summary>
    public class AxisPosition
    {
        #region props

        public byte MotorAddr;
        public float Position { get; set; }
        public float NewPosition;
        public float MoveLength;

        private AxisList axisList => MoveManager.CurrentMove.AxisList;

        /// <summary>
        /// Falls back to "Unknown Axis: " plus the address, for example "Unknown Axis: 7", when the
        /// current move has no axis at that motor address.
        /// </summary>
        [UsedImplicitly]
        public string AxisName
        {
            get
            {
                var axis = axisList.AxisWithMotorAddress(MotorAddr);
                if (null != axis)
                    return axis.AxisName;
                return "Unknown Axis: " + MotorAddr;
            }
        }

        #endregion

        #region json

        /// <summary>
        /// Missing keys keep the current values; for a new AxisPosition these are address 0 and
        /// position 0.
        /// </summary>
        public void FromJson(JObject obj)
        {
            MotorAddr = Global.DecodeJson(obj, "MotorAddr", MotorAddr);
            Position = Global.DecodeJson(obj, "Position", Position);
        }

        public JObject ToJson()
        {
            var obj = new JObject();
            obj.Add(new JProperty("MotorAddr", MotorAddr));
            obj.Add(new JProperty("Position", Position));
            return obj;
        }

        #endregion
    }
}
