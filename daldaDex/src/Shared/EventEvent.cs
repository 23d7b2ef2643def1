namespace daldaDex.Shared
{
using daldaDex.Annotations;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.IO;
using System.Xml;

/// <summary>
/// A single movement event.
/// </summary>
public class EventEvent
{
    /// <summary>
    /// The event list.
    /// </summary>
    [NotNull]
    public BindingList<EventTile> EventTiles { get; } = new BindingList<EventTile>();

    /// <summary>
    /// The DMX channel names used to display the DMX channel in the right column of the Event Maker UI.
    /// </summary>
    [NotNull]
    public BindingList<DMXChannelName> DMXChannelNames { get; } = new BindingList<DMXChannelName>();

    /// <summary>
    /// Event mode.
    /// </summary>
    [NotNull]
    private EventMode eventMode => EventMode.Manager;

    /// <summary>
    /// Motors communication system.
    /// </summary>
    [NotNull]
    private AxisList axisList => MoveManager.CurrentMove.AxisList;

    /// <summary>
    /// Defaults.
    /// </summary>

    private const float kEventModeDefaultMinTransitionTime = 0F;
    private const float kEventModeDefaultMaxTransitionTime = 30F;

    private const uint kPhotoModeDefaultPhotos = 24;
    public const float kPhotoModeMinExposure = 1F;
    public const float kPhotoModeMaxExposure = 99F;
    private const float kPhotoModeDefaultExposure = kPhotoModeMinExposure;

    private const uint kVideoModeDefaultTurntableRotations = 1;
    public const float kVideoModeMinTurntableRotations = 0.1F;
    public const float kVideoModeMaxTurntableRotationsCD = 999F;
    public const float kVideoModeMaxTurntableRotationsSS = 5F;
    private const float kVideoModeDefaultTurntableSpeed = 6000F;
    private const float kVideoModeMaxTurntableSpeed = 10000F;

    /// <summary>
    /// Constructor.
    /// </summary>
    public EventEvent()
    {
        // Every setting starts at its default here, and any tiles that already exist get the new
        // photo and video values.
        SetToDefaults();
    }

    /// <summary>
    /// The name of the event
    /// </summary>
    [NotNull]
    public string EventName { get; set; }

    /// <summary>
    /// Tile count.
    /// </summary>
    public int TileCount => EventTiles.Count;

    /// <summary>
    /// Check if event has all position tiles.
    /// </summary>
    /// <returns>True if the event had at least one tile all can have positions.</returns>
    [Pure]
    public bool HasAllPositionTiles()
    {
        // An empty list never counts as all-position. Any tile whose action is ExecuteMove makes
        // the result false, and the loop keeps going after the first match.
        bool hasAllPositionTiles = EventTiles.Count > 0;
        foreach (EventTile eventTile in EventTiles)
        {
            if (eventTile.Action == TileAction.ExecuteMove)
            {
                hasAllPositionTiles = false;
            }
        }

        return hasAllPositionTiles;
    }

    /// <summary>
    /// The index/row of the selected tile in the tile table. Ranges from 0 to TileCount-1
    /// </summary>
    public int SelectedTileIndex { get; set; }
    /// <summary>
    /// The selected tile from the tile table. 
    /// </summary>
    [CanBeNull]
    public EventTile SelectedTile => SelectedTileIndex == -1 || EventTiles.Count == 0 || SelectedTileIndex >= EventTiles.Count 
                                             ? null
                                             : EventTiles[SelectedTileIndex];

    /// <summary>
    /// Clears the <see cref="SelectedTileIndex"/> to indicate no tiles are selected.
    /// </summary>
    public void ClearSelectedTileIndex()
    {
        // -1 is the "no selection" marker. SelectedTile returns null for it, and also for an index
        // at or past the end of the list.
        SelectedTileIndex = -1;
    }

    private void InitializeEventTile([NotNull] EventTile eventTile)
    {
        // New tiles copy the event-wide photo and video values, so tiles added later follow
        // whatever the user has set at event level.
        eventTile.PhotoModePhotos = PhotoModePhotos;
        eventTile.VideoModeTurntableRotations = VideoModeTurntableRotations;
        eventTile.VideoModeTurntableSpeed = VideoModeTurntableSpeed;
        eventTile.TriggerCameraEnabled = eventMode.NewTileDefaultTriggerCameraEnabled;
        eventTile.DMXControlEnabled = eventMode.NewTileDefaultDMXControlEnabled;
    }
    /// <summary>
    /// Create and add a new tile.
    /// </summary>
    public void AddEventTile()
    {
        var newTile = new EventTile(this, EventTiles.Count);
        InitializeEventTile(newTile);
        EventTiles.Add(newTile);
        // The tile is added to the list before its position is stored, and it gets the index it
        // will occupy (the count before adding).
        newTile.StorePosition();

        // Sequence length has changed.
        SequenceLength = TimeSpan.Zero;
    }

    /// <summary>Minimum event transition time ("speed") expressed as the minimum time to reach the next event.</summary>
    [UsedImplicitly]
    public float MinTransitionTime
    {
        get { return minTransitionTime; }
        set
        {
            // The percentage is read before the bound changes and applied again afterwards. This
            // keeps the slider position and moves TransitionTime instead. Example: with min 0, max
            // 30 and time 15 (50%), raising max to 40 gives time 20.
            float pct = TransitionTimePct;
            minTransitionTime = value;
            TransitionTimePct = pct;
        }
    }
    private float minTransitionTime;

    /// <summary>Maximum event transition time ("speed") expressed as the maximum time to reach the next event.</summary>
    [UsedImplicitly]
    public float MaxTransitionTime
    {
        get { return maxTransitionTime; }
        set
        {
            float pct = TransitionTimePct;
            maxTransitionTime = value;
            TransitionTimePct = pct;
        }
    }
    private float maxTransitionTime = kEventModeDefaultMaxTransitionTime;

    /// <summary>Event transition time ("speed").</summary>
    public float TransitionTime { get; set; }
    /// <summary>Event transition time ("speed") expressed as a percentage in terms of the minimum and maximum speed directly accessible to the user.</summary>
    public float TransitionTimePct
    {
        // Divides by (max - min). When both bounds are equal, the result is NaN or infinite.
        get => (TransitionTime - minTransitionTime) / (maxTransitionTime - minTransitionTime);

        set
        {
            // Example: min 0, max 30 and pct 0.5 give a TransitionTime of 15 seconds.
            TransitionTime = minTransitionTime + (maxTransitionTime - minTransitionTime) * value;

            // During motion this updates the selected tile, if there is one.
            if (axisList.AxesInMotion)
            {
                /* Changed speed during move. Set the new speed. */
                SelectedTile?.UpdatePosition(TransitionTime, eventMode.DampingSeconds, eventMode.MaxSpeed);
            }
        }
    }

    /// <summary>The Default Wait Sequencer Delay. (Only used for sequencer.)</summary>
    public float DefaultSequencerDelay { get; set; }

    /// <summary>Repeat playing the event list continuously?</summary>
    [UsedImplicitly]
    public bool RepeatContinuously { get; set; }

    /// <summary>Is photo mode enabled?</summary>
    [UsedImplicitly]
    public bool PhotoModeEnabled { get; set; }

    /// <summary>The Photo Mode user options Photos.</summary>
    [UsedImplicitly]
    public uint PhotoModePhotos { get; set; }

    /// <summary>The Photo Mode user options Exposure. The time to wait before capturing the image at each frame.</summary>
    [UsedImplicitly]
    public TimeSpan PhotoModeExposure { get; set; }
    
    /// <summary>Is video mode enabled?</summary>
    [UsedImplicitly]
    public bool VideoModeEnabled { get; set; }

    /// <summary>The Video Mode user options Turntable Rotations.</summary>
    [UsedImplicitly]
    public float VideoModeTurntableRotations { get; set; }

    /// <summary>The Video Mode user options Turntable Speed.</summary>
    [UsedImplicitly]
    public float VideoModeTurntableSpeed { get; set; }

    /// <summary>The Video Mode user options Reverse Direction.</summary>
    [UsedImplicitly]
    public bool VideoModeReverseDirection { get; set; }
    
    /// <summary>
    /// When there is no turntable axis, this falls back to the constant default speed.
    /// </summary>
    private float VideoModeDefaultTurntableSpeed => axisList.TurntableAxis?.MaxSetupSpeed ?? kVideoModeDefaultTurntableSpeed;
    public float VideoModeMaxTurntableSpeed => axisList.TurntableAxis?.MaxMaxMoveSpeed ?? kVideoModeMaxTurntableSpeed;

    public bool PhotoOrVideoModeEnabled => PhotoModeEnabled || VideoModeEnabled;

    public void DidSetLiveMode()
    {
        // Turning live mode on hands the motors to live control. Turning it off disables motor
        // control.
        Brain.MotorControlMode = LiveMode ? MotorControlMode.LiveMode : MotorControlMode.Disabled;

        NotificationCenterManager.Instance.PostNotification("EventModeLiveModeChanged");
        if (LiveMode)
        {
            // Photo and video progress is reset only when entering live mode, never when leaving
            // it.
            NotificationCenterManager.Instance.PostNotification("ResetPhotoVideoProgress");
        }
    }
    /// <summary>Is event mode live mode?</summary>
    public bool LiveMode
    {
        get => liveMode;
        set
        {
            liveMode = value;
            DidSetLiveMode();
        }
    }
    private bool liveMode;
    /// <summary>The length of THIS sequence.</summary>
    public TimeSpan SequenceLength {
        // Zero is the "not measured" marker. While the stored length is zero, the getter
        // recalculates the estimate on every read.
        get => sequenceLength == TimeSpan.Zero ? EstimatedSequenceLength : sequenceLength;
        set
        {
            sequenceLength = value;
            LogHelper.SendVerbose($"EventManager: SequenceLength = {value}");
        }
    }
    private TimeSpan sequenceLength = TimeSpan.Zero;

    /// <summary>
    /// Clear the <see cref="SequenceLength"/> if the <paramref name="previousTime"/> is not the current <see cref="EstimatedSequenceLength"/>.
    /// </summary>
    /// <param name="previousTime">The previous value from <see cref="EstimatedSequenceLength"/></param>
    public void ClearSequenceLength(TimeSpan previousTime)
    {
        if (EstimatedSequenceLength != previousTime)
        {
            // The stored length is cleared only when the estimate has changed, so a measured
            // length survives edits that do not affect the estimate.
            SequenceLength = TimeSpan.Zero;
        }
    }
    /// <summary>
    /// The estimated (latest) length of THIS sequence. Sums up the estimated transition time, sequencer delay, photo exposure, and video transition time
    /// of each tile. 
    /// </summary>
    public TimeSpan EstimatedSequenceLength
    {
        get
        {
            double confDelay = 1.0;
            double safetyMarginSeconds = 0.25;
            double transitionTimes = 2.5;
            double storeTimeMSeconds = 1.5;
            // One fixed 2.5 s transition is counted between each pair of neighbouring tiles. With
            // zero tiles this term is -2.5 s, although the delay term adds nothing in that case.
            double seconds = (EventTiles.Count - 1) * transitionTimes;
            seconds += (EventTiles.Count) * DefaultSequencerDelay;
            foreach (var eventTile in EventTiles)
            {
                // Photo mode takes priority over video mode, and trigger-camera time is counted
                // only when neither mode is on. Example: 24 photos with a 1 s exposure add 24 × (1
                // + 0.25 + 1.5) = 66 s per tile.
                if (PhotoModeEnabled)
                {
                    seconds += eventTile.PhotoModePhotos * (PhotoModeExposure.TotalSeconds + safetyMarginSeconds + storeTimeMSeconds);
                }
                else if (VideoModeEnabled)
                {
                    float distance = eventMode.TurntableRotationDistance * eventTile.VideoModeTurntableRotations;
                    // Video mode requires a turntable axis. Unlike the speed properties, this line
                    // has no null fallback.
                    var video = axisList.TurntableAxis.TimeToMove(distance, VideoModeTurntableSpeed, true);
                    LogHelper.SendVerbose($"EstimatedSequenceLength={video:0.00}");
                    seconds += video;
                }
                else if (eventTile.TriggerCameraEnabled)
                {
                    seconds += confDelay + safetyMarginSeconds;
                }

            }

            LogHelper.SendVerbose($"EstimatedSequenceLength={seconds:0.00}");
            return TimeSpan.FromSeconds(seconds);
        }
    }


    /// <summary>The number of photos this sequence will take.</summary>
    public uint SequencePhotos
    {
        get
        {
            uint photos = 0;
            foreach (var eventTile in EventTiles)
            {
                if (PhotoModeEnabled)
                {
                    // In photo mode every tile adds its own photo count. In video mode no photos
                    // are counted at all.
                    photos += eventTile.PhotoModePhotos;
                }
                else if (!VideoModeEnabled && eventTile.TriggerCameraEnabled)
                {
                    ++photos;
                }
            }

            return photos;
        }
    }

    /// <summary>
    /// Sets the event model parameters to the model defaults.
    /// </summary>
    public void SetToDefaults()
    {
        // The min and max bounds are set before the percentage. Setting TransitionTimePct to 0
        // then puts TransitionTime at the minimum.
        MinTransitionTime = kEventModeDefaultMinTransitionTime;
        MaxTransitionTime = kEventModeDefaultMaxTransitionTime;
        TransitionTimePct = 0.0F;
        DefaultSequencerDelay = 1.0F;
        RepeatContinuously = false;

        DMXChannelNames.Clear();
        // Sixteen channel names are created, numbered 1 to 16, and the list is cleared first so
        // repeated calls do not add duplicates.
        for (int dmxChannel = 1; dmxChannel <= 16; dmxChannel++)
        {
            var dmxChannelName = new DMXChannelName
            {
                DMXChannel = (ushort)dmxChannel,
                ChannelName = $"Channel {dmxChannel}"
            };
            DMXChannelNames.Add(dmxChannelName);
        }

        PhotoModeEnabled = false;
        PhotoModePhotos = kPhotoModeDefaultPhotos;
        PhotoModeExposure = TimeSpan.FromSeconds(kPhotoModeDefaultExposure);

        VideoModeEnabled = false;
        VideoModeTurntableRotations = kVideoModeDefaultTurntableRotations;
        // The default speed is taken from the turntable axis's setup speed when an axis exists.
        VideoModeTurntableSpeed = VideoModeDefaultTurntableSpeed;
        VideoModeReverseDirection = false;

        foreach (var eventTile in EventTiles)
        {
            InitializeEventTile(eventTile);
        }
    }

    /// <summary>
    /// Reads the event model parameters from an XML node.
    /// </summary>
    /// <param name="eventNode">XML node.</param>
    public void ReadFromXML([NotNull] XmlNode eventNode)
    {
        EventName = XMLHelper.ReadXMLString(eventNode, "EventName", EventName);

        var transitionTimeNode = eventNode.SelectSingleNode("TransitionTime");
        if (transitionTimeNode != null)
        {
            // These go through the bound setters, which keep the old percentage. TransitionTime is
            // read last so its saved value overrides that.
            MinTransitionTime = XMLHelper.ReadXMLFloat(transitionTimeNode, "MinTransitionTime", MinTransitionTime);
            MaxTransitionTime = XMLHelper.ReadXMLFloat(transitionTimeNode, "MaxTransitionTime", MaxTransitionTime);
            TransitionTime = XMLHelper.ReadXMLFloat(transitionTimeNode, "TransitionTime", TransitionTime);
        }

        var sequencerNode = eventNode.SelectSingleNode("Sequencer");
        if (sequencerNode != null)
        {
            DefaultSequencerDelay = XMLHelper.ReadXMLFloat(sequencerNode, "DefaultDelay", DefaultSequencerDelay);
            RepeatContinuously = XMLHelper.ReadXMLBool(sequencerNode, "RepeatContinuously", RepeatContinuously);
        }

        var eventTilesNode = eventNode.SelectSingleNode("EventTiles");
        if (eventTilesNode != null)
        {
            // The tiles are replaced only when the EventTiles node is present. A file without it
            // keeps the current tiles.
            EventTiles.Clear();
            foreach (XmlNode eventTileNode in eventTilesNode.ChildNodes)
            {
                // Each tile gets its position index from the count at the moment it is created, so
                // the indices follow document order.
                var eventTile = new EventTile(this, TileCount);
                eventTile.ReadFromXml(eventTileNode);
                EventTiles.Add(eventTile);
            }
        }

        var dmxChannelNamesNode = eventNode.SelectSingleNode("DMXChannelNames");
        if (dmxChannelNamesNode != null)
        {
            DMXChannelNames.Clear();
            foreach (XmlNode dmxChannelNameNode in dmxChannelNamesNode.ChildNodes)
            {
                var dmxChannelName = new DMXChannelName();
                // Each missing field falls back to the value of a freshly created DMXChannelName,
                // not to the previous entry.
                dmxChannelName.DMXChannel = (ushort)(XMLHelper.ReadXMLInt(dmxChannelNameNode, "DMXChannel", dmxChannelName.DMXChannel));
                dmxChannelName.ChannelName = XMLHelper.ReadXMLString(dmxChannelNameNode, "ChannelName", dmxChannelName.ChannelName);
                DMXChannelNames.Add(dmxChannelName);
            }
        }

        var photoModeNode = eventNode.SelectSingleNode("PhotoMode");
        if (photoModeNode != null)
        {
            PhotoModeEnabled = XMLHelper.ReadXMLBool(photoModeNode, "Enabled", PhotoModeEnabled);
            PhotoModePhotos = XMLHelper.ReadXMLUInt32(photoModeNode, "Photos", PhotoModePhotos);
            PhotoModeExposure = TimeSpan.FromSeconds(XMLHelper.ReadXMLFloat(photoModeNode, "Exposure", (float)PhotoModeExposure.TotalSeconds));
        }

        var videoModeNode = eventNode.SelectSingleNode("VideoMode");
        if (videoModeNode != null)
        {
            VideoModeEnabled = XMLHelper.ReadXMLBool(videoModeNode, "Enabled", VideoModeEnabled);
            VideoModeTurntableRotations = XMLHelper.ReadXMLFloat(videoModeNode, "TurntableRotations", VideoModeTurntableRotations);
            VideoModeTurntableSpeed = XMLHelper.ReadXMLFloat(videoModeNode, "TurntableSpeed", VideoModeTurntableSpeed);
            VideoModeReverseDirection = XMLHelper.ReadXMLBool(videoModeNode, "ReverseDirection", VideoModeReverseDirection);
        }
    }

    /// <summary>
    /// Writes the event model parameters to an XML node.
    /// </summary>
    /// <param name="eventNode">XML node.</param>
    public void WriteToXML([NotNull] XmlNode eventNode)
    {
        XmlDocument doc = eventNode.OwnerDocument;
        eventNode.AppendChild(doc.CreateElement("EventName")).InnerText = EventName;

        var transitionTimeNode = eventNode.AppendChild(doc.CreateElement("TransitionTime"));
        // The transition values are written with "F0", so fractions are rounded to whole seconds
        // when saved.
        transitionTimeNode.AppendChild(doc.CreateElement("MinTransitionTime")).InnerText = minTransitionTime.ToString("F0");
        transitionTimeNode.AppendChild(doc.CreateElement("MaxTransitionTime")).InnerText = maxTransitionTime.ToString("F0");
        transitionTimeNode.AppendChild(doc.CreateElement("TransitionTime")).InnerText = TransitionTime.ToString("F0");

        var sequencerNode = eventNode.AppendChild(doc.CreateElement("Sequencer"));
        sequencerNode.AppendChild(doc.CreateElement("DefaultDelay")).InnerText = DefaultSequencerDelay.ToString("F1");
        sequencerNode.AppendChild(doc.CreateElement("RepeatContinuously")).InnerText = RepeatContinuously.ToString();

        var eventTilesNode = eventNode.AppendChild(doc.CreateElement("EventTiles"));
        foreach (var eventTile in EventTiles)
        {
            var eventTileNode = eventTilesNode.AppendChild(doc.CreateElement("EventTile"));
            eventTile.WriteToXML(eventTileNode);
        }

        var dmxChannelNamesNode = eventNode.AppendChild(doc.CreateElement("DMXChannelNames"));
        foreach (var dmxChannelName in DMXChannelNames)
        {
            var dmxChannelNameNode = dmxChannelNamesNode.AppendChild(doc.CreateElement("DMXChannelName"));
            dmxChannelNameNode.AppendChild(doc.CreateElement("DMXChannel")).InnerText = dmxChannelName.DMXChannel.ToString();
            dmxChannelNameNode.AppendChild(doc.CreateElement("ChannelName")).InnerText = dmxChannelName.ChannelName;
        }

        var photoModeNode = eventNode.AppendChild(doc.CreateElement("PhotoMode"));
        photoModeNode.AppendChild(doc.CreateElement("Enabled")).InnerText = PhotoModeEnabled.ToString();
        photoModeNode.AppendChild(doc.CreateElement("Photos")).InnerText = PhotoModePhotos.ToString();
        // The exposure is saved as whole seconds, so a fractional exposure is rounded.
        photoModeNode.AppendChild(doc.CreateElement("Exposure")).InnerText = PhotoModeExposure.TotalSeconds.ToString("F0");

        var videoModeNode = eventNode.AppendChild(doc.CreateElement("VideoMode"));
        videoModeNode.AppendChild(doc.CreateElement("Enabled")).InnerText = VideoModeEnabled.ToString();
        videoModeNode.AppendChild(doc.CreateElement("TurntableRotations")).InnerText = VideoModeTurntableRotations.ToString("F1");
        videoModeNode.AppendChild(doc.CreateElement("TurntableSpeed")).InnerText = VideoModeTurntableSpeed.ToString("F0");
        videoModeNode.AppendChild(doc.CreateElement("ReverseDirection")).InnerText = VideoModeReverseDirection.ToString();
    }

    /// <summary>
    /// Decodes a JSON object.
    /// </summary>
    /// <param name="obj">JSON object to decode.</param>
    public void FromJson(JObject obj)
    {
        // The bounds are assigned to their fields directly, which skips the setters that rescale
        // TransitionTime.
        minTransitionTime = Global.DecodeJson(obj, "MinTransitionTime", minTransitionTime);
        maxTransitionTime = Global.DecodeJson(obj, "MaxTransitionTime", maxTransitionTime);
        TransitionTime = Global.DecodeJson(obj, "TransitionTime", TransitionTime);
        DefaultSequencerDelay = Global.DecodeJson(obj, "DefaultDelay", DefaultSequencerDelay);
        RepeatContinuously = Global.DecodeJson(obj, "RepeatContinuously", RepeatContinuously);
        PhotoModeEnabled = Global.DecodeJson(obj, "PhotoModeEnabled", PhotoModeEnabled);
        PhotoModePhotos = Global.DecodeJson(obj, "Photos", PhotoModePhotos);
        // ToJson writes the exposure as a number of seconds, and here it is decoded straight back
        // into a TimeSpan.
        PhotoModeExposure = Global.DecodeJson(obj, "Exposure", PhotoModeExposure);
        VideoModeEnabled = Global.DecodeJson(obj, "VideoModeEnabled", VideoModeEnabled);
        VideoModeTurntableRotations = Global.DecodeJson(obj, "TurntableRotations", VideoModeTurntableRotations);
        VideoModeTurntableSpeed = Global.DecodeJson(obj, "TurntableSpeed", VideoModeTurntableSpeed);
        VideoModeReverseDirection = Global.DecodeJson(obj, "ReverseDirection", VideoModeReverseDirection);

        var eventTilesArray = obj["EventTiles"] as JArray;
        if (eventTilesArray != null)
        {
            EventTiles.Clear();
            // Each array element is cast to JObject, so an element that is not an object throws.
            foreach (JObject jsonEventTile in eventTilesArray)
            {
                var eventTile = new EventTile(this, TileCount);
                eventTile.FromJson(jsonEventTile);
                EventTiles.Add(eventTile);
            }
        }

        var dmxChannelNamesArray = obj["DMXChannelNames"] as JArray;
        if (dmxChannelNamesArray != null)
        {
            DMXChannelNames.Clear();
            foreach (JObject jsonDMXChannelName in dmxChannelNamesArray)
            {
                var dmxChannelName = new DMXChannelName();
                dmxChannelName.FromJson(jsonDMXChannelName);
                DMXChannelNames.Add(dmxChannelName);
            }
        }
    }

    /// <summary>
    /// Encodes a JSON object.
    /// </summary>
    /// <returns>JSON object.</returns>
    public JObject ToJson()
    {
        var obj = new JObject();
        obj.Add(new JProperty("MinTransitionTime", minTransitionTime));
        obj.Add(new JProperty("MaxTransitionTime", maxTransitionTime));
        obj.Add(new JProperty("TransitionTime", TransitionTime));
        obj.Add(new JProperty("DefaultDelay", DefaultSequencerDelay));
        obj.Add(new JProperty("RepeatContinuously", RepeatContinuously));
        obj.Add(new JProperty("PhotoModeEnabled", PhotoModeEnabled));
        obj.Add(new JProperty("Photos", PhotoModePhotos));
        obj.Add(new JProperty("Exposure", PhotoModeExposure.TotalSeconds));
        obj.Add(new JProperty("VideoModeEnabled", VideoModeEnabled));
        obj.Add(new JProperty("TurntableRotations", VideoModeTurntableRotations));
        obj.Add(new JProperty("TurntableSpeed", VideoModeTurntableSpeed));
        obj.Add(new JProperty("ReverseDirection", VideoModeReverseDirection));

        var eventTilesArray = new JArray();
        obj.Add(new JProperty("EventTiles", eventTilesArray));
        foreach (var eventTile in EventTiles)
        {
            eventTilesArray.Add(eventTile.ToJson());
        }

        var dmxChannelNamesArray = new JArray();
        obj.Add(new JProperty("DMXChannelNames", dmxChannelNamesArray));
        foreach (var dmxChannelName in DMXChannelNames)
        {
            dmxChannelNamesArray.Add(dmxChannelName.ToJson());
        }
        return obj;
    }

    [Pure]
    [NotNull]
    private string FileNameFromEventName(string eventName)
    {
        // .keve is appended to the whole name, and the file goes in the app data folder.
        string eventFileName = eventName + kEventFileExtension;
        return Path.Combine(Platform.AppDataPath, eventFileName);
    }
    /// <summary>
    /// Reads an event from an XML file.
    /// </summary>
    /// <param name="eventName">Event name.</param>
    /// <returns>Returns true on sucesss; false othewise.</returns>
    public bool ImportEvent([NotNull] string eventName)
    {
        string eventFilePath = FileNameFromEventName(eventName);

        XmlNode eventNode = XMLHelper.OpenXMLDoc(eventFilePath);
        if (eventNode != null)
        {
            LogHelper.SendMsg($"EventManager event imported: {eventName} ({Path.GetFileName(eventFilePath)})");
            ReadFromXML(eventNode);

            // The name passed in takes priority over the EventName stored in the file.
            EventName = eventName;

            return true;
        }        
        return false;
    }

    /// <summary>
    /// Writes an event to an XML file.
    /// </summary>
    /// <param name="eventName">Event name.</param>
    /// <returns>Returns true on sucesss; false othewise.</returns>
    public bool ExportEvent([NotNull] string eventName)
    {
        // The name may be changed to make it unique, and the file is named after the unique name.
        // The log line still shows the requested name.
        EventName = EventMode.UniqueEventName(eventName);
        string eventFilePath = FileNameFromEventName(EventName);

        LogHelper.SendMsg($"EventManager event exported: {eventName} ({Path.GetFileName(eventFilePath)})");
        XmlDocument xmlEventFile = XMLHelper.CreateXMLDoc("Event");
        // Index 1 assumes the root element comes after one other node, such as the XML declaration
        // made by CreateXMLDoc.
        XmlNode eventNode = xmlEventFile.ChildNodes[1]; // root node

        WriteToXML(eventNode);

        return XMLHelper.SaveXmlDoc(xmlEventFile, eventFilePath);
    }

    // ReSharper disable once InconsistentNaming
    /// <summary>The extension to give Event XML files.</summary>
    public const string kEventFileExtension = ".keve";
}
}
