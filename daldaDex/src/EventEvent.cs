/*
 * Holds one event's ordered tiles plus its transition-time, sequencer, photo-mode, video-mode and
 * DMX channel-name settings, and loads or saves them as XML files in the app data folder. The
 * constructor runs SetToDefaults, and InitializeEventTile copies the event-wide photo and video
 * values into tiles. Transition time is kept in seconds but is also exposed as a fraction of the
 * min..max range, and changing either bound keeps that fraction. SequenceLength returns a stored
 * duration, or an estimate built from tiles, delays and photo or video time when none is stored.
 * ImportEvent and ExportEvent map an event name to a file and call ReadFromXML or WriteToXML.
 */
using System;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using System.IO;
using System.Xml;
using Dropbox.Api;
using System.ComponentModel;
using daldaDex.Annotations;

namespace daldaDex
{
    // Represents open Events as documents, e.g. one model can be opened in multiple controllers / views
    public class EventEvent
    {
        // Video mode
        private const float kVideoModeDefaultTurntableSpeed = 6000;                     // degrees / minute
        private const float kVideoModeMaxTurntableSpeed = 10000;                        // degrees / minute - If modified, skins must be changed too
        /// <summary>
        /// Falls back to the 6000 degrees/minute constant only when no turntable axis exists;
        /// otherwise it uses that axis's MaxSetupSpeed, so the default follows the connected
        /// hardware.
        /// </summary>
        private static float VideoModeDefaultTurntableSpeed
        {
            get
            {
                return AxisList.TurntableAxis == null ? kVideoModeDefaultTurntableSpeed : AxisList.TurntableAxis.MaxSetupSpeed;
            }
        }
        /// <summary>
        /// Same fallback pattern as the default speed: the 10000 constant without a turntable axis,
        /// else the axis's MaxMaxRunSpeed.
        /// </summary>
        public static float VideoModeMaxTurntableSpeed
        {
            get
            {
                return AxisList.TurntableAxis == null ? kVideoModeMaxTurntableSpeed : AxisList.TurntableAxis.MaxMaxRunSpeed;
            }
        }

        private const float kEventModeDefaultMinTransitionTime = 0;                     // seconds
        private const float kEventModeDefaultMaxTransitionTime = 30;                    // seconds
        float minTransitionTime;
        /// <summary>
        /// Set to 30 before the constructor body runs, so the first TransitionTimePct read (made by
        /// the MinTransitionTime setter inside SetToDefaults) computes 0 / 30 rather than dividing
        /// by a zero range.
        /// </summary>
        float maxTransitionTime = kEventModeDefaultMaxTransitionTime;

        // Photo mode
        private const uint kPhotoModeDefaultPhotos = 24;
        public const float kPhotoModeMinExposure = 1;                                   // seconds
        public const float kPhotoModeMaxExposure = 99;                                  // seconds - If modified, skins must be changed too
        private const float kPhotoModeDefaultExposure = 1;                              // seconds

        // Video mode
        private const uint kVideoModeDefaultTurntableRotations = 1;                     // revolutions
        public const float kVideoModeMinTurntableRotations = 0.1f;                      // revolutions
        public const float kVideoModeMaxTurntableRotationsCD = 999;                     // revolutions (DorvaNia or higher license)
        public const float kVideoModeMaxTurntableRotationsSS = 5;                       // revolutions (StarterKit license)

        public const string kEventFileExtension = ".keve";

        // Modes
        private EventMode eventMode{ get{ return EventMode.Manager; } }

        // Live
        private bool liveMode;

        public BindingList<EventTile> EventTiles { get; } = new BindingList<EventTile>();

        public BindingList<DMXChannelName> DMXChannelNames { get; } = new BindingList<DMXChannelName>();

        /// <summary>
        /// AddEventTile and ClearSequenceLength reset this to zero; ReadFromXML and WriteToXML
        /// never touch it, so it is not kept in the event file.
        /// </summary>
        TimeSpan sequenceLength = TimeSpan.Zero;
        public EventEvent()
        {
            SetToDefaults();
        }

        public string EventName { get; set; }

        public int TileCount
        {
            get { return EventTiles.Count; }
        }

        /// <summary>
        /// True only when there is at least one tile and no tile has Action ExecuteMove; an empty
        /// list returns false.
        /// </summary>
        public bool HasAllPositionTiles()
        {
            var allPosition = EventTiles.Count > 0;
            foreach (EventTile eventTile in EventTiles)
            {
                if (eventTile.Action == TileAction.ExecuteMove) allPosition = false;
            }
            return allPosition;
        }

        /// <summary>
        /// -1 means no selection; the setter does no range check, and SelectedTile returns null for
        /// -1 or any index at or past the end of the list.
        /// </summary>
        public int SelectedTileIndex { get; set; }
        public EventTile SelectedTile
        {
            get { return SelectedTileIndex != -1 && SelectedTileIndex < EventTiles.Count ? EventTiles[SelectedTileIndex] : null; }
        }
        public void ClearSelectedTileIndex()
        {
            SelectedTileIndex = -1;
        }

        /// <summary>
        /// Copies the event-wide photo count, rotations and turntable speed onto the tile, and
        /// takes the camera-trigger and DMX defaults from the event mode, overwriting whatever the
        /// tile held before.
        /// </summary>
        private void InitializeEventTile(EventTile eventTile)
        {
            eventTile.PhotoModePhotos = PhotoModePhotos;
            eventTile.VideoModeTurntableRotations = VideoModeTurntableRotations;
            eventTile.VideoModeTurntableSpeed = VideoModeTurntableSpeed;
            eventTile.TriggerCameraEnabled = eventMode.NewTileDefaultTriggerCameraEnabled;
            eventTile.DMXControlEnabled = eventMode.NewTileDefaultDMXControlEnabled;
        }

        /// <summary>
        /// Appends a tile configured from the current event settings; its index is the count before
        /// the add, e.g. 0 for the first tile.
        /// </summary>
        public void AddEventTile()
        {
            var eventTile = new EventTile(this, EventTiles.Count);
            InitializeEventTile(eventTile);

            EventTiles.Add(eventTile);

            eventTile.StorePosition();

            // Since we changed the event, mark the sequence length as invalid
            SequenceLength = TimeSpan.Zero;
        }

        /// <summary>
        /// Changing a bound keeps the current fraction and moves TransitionTime: with 0..30 and 15
        /// s (fraction 0.5), setting the minimum to 10 gives 10 + 20 * 0.5 = 20 s.
        /// </summary>
        [UsedImplicitly]
        public float MinTransitionTime
        {
            get { return minTransitionTime; }
            set
            {
                var transitionTimePct = TransitionTimePct;
                minTransitionTime = value;
                TransitionTimePct = transitionTimePct;
            }
        }

        /// <summary>
        /// Same fraction-keeping rule as the minimum: with 0..30 and 15 s, raising the maximum to
        /// 60 gives 0 + 60 * 0.5 = 30 s.
        /// </summary>
        [UsedImplicitly]
        public float MaxTransitionTime
        {
            get { return maxTransitionTime; }
            set
            {
                var transitionTimePct = TransitionTimePct;
                maxTransitionTime = value;
                TransitionTimePct = transitionTimePct;
            }
        }

        /// <summary>
        /// Plain seconds; assigning it directly, as ReadFromXML does, skips both the fraction
        /// recompute and the selected-tile update that TransitionTimePct performs.
        /// </summary>
        public float TransitionTime { get; set; }

        public float TransitionTimePct
        {
            get
            {
                // Fraction of the range, e.g. 20 s over 10..30 gives 0.5; equal bounds make the
                // divisor zero, which in float arithmetic yields NaN or infinity and does not
                // throw.
                return (TransitionTime - minTransitionTime) / (maxTransitionTime - minTransitionTime);
            }
            set
            {
                // Example: 0.5 over 0..30 gives 15 seconds. Moving axes update the selected tile,
                // if one is selected.
                TransitionTime = minTransitionTime + (maxTransitionTime - minTransitionTime) * value;
                // Passes the new seconds with the event mode's DampingSeconds and MaxSpeed; this
                // path is also reached through the min and max setters.
                if (AxisList.AxesInMotion) SelectedTile?.UpdatePosition(TransitionTime, eventMode.DampingSeconds, eventMode.MaxSpeed);
            }
        }

        public float DefaultSequencerDelay { get; set; }

        [UsedImplicitly]
        public bool RepeatContinuously { get; set; }

        [UsedImplicitly]
        public bool PhotoModeEnabled { get; set; }

        [UsedImplicitly]
        public uint PhotoModePhotos { get; set; }

        [UsedImplicitly]
        public TimeSpan PhotoModeExposure { get; set; }

        [UsedImplicitly]
        public bool VideoModeEnabled { get; set; }

        [UsedImplicitly]
        public float VideoModeTurntableRotations { get; set; }

        [UsedImplicitly]
        public float VideoModeTurntableSpeed { get; set; }

        [UsedImplicitly]
        public bool VideoModeReverseDirection { get; set; }

        public bool PhotoOrVideoModeEnabled
        {
            get
            {
                return PhotoModeEnabled || VideoModeEnabled;
            }
        }

        /// <summary>
        /// Applies the current liveMode: selects LiveView or Standard motor control, posts
        /// EventModeLiveModeChanged every time, and posts ResetPhotoVideoProgress only when
        /// entering live mode.
        /// </summary>
        public void DidSetLiveMode()
        {
            Brain.MotorControlMode = liveMode ? MotorControlMode.LiveView : MotorControlMode.Standard;
            NotificationCenterManager.Instance.PostNotification("EventModeLiveModeChanged");
            if (liveMode) NotificationCenterManager.Instance.PostNotification("ResetPhotoVideoProgress");
        }

        public bool LiveMode
        {
            get { return liveMode; }
            // DidSetLiveMode runs on every assignment, even when the value is unchanged, so the
            // notifications are posted again.
            set
            {
                liveMode = value;
                DidSetLiveMode();
            }
        }

        public TimeSpan SequenceLength
        {
            get
            {
                // Estimate saved with event
                return sequenceLength == TimeSpan.Zero ? EstimatedSequenceLength : sequenceLength;
            }
            set
            {
                sequenceLength = value;
                LogHelper.SendVerbose(string.Format("EventManager: SequenceLength = {0}", value));
            }
        }

        /// <summary>
        /// Compares the current estimate with previousTime: if they differ, the stored length is
        /// cleared so SequenceLength reports the new estimate; if they are equal, the stored value
        /// stays.
        /// </summary>
        public void ClearSequenceLength(TimeSpan previousTime)
        {
            if (EstimatedSequenceLength != previousTime) SequenceLength = TimeSpan.Zero;
        }

        public TimeSpan EstimatedSequenceLength
        {
            get
            {
                const double kPhotoModeSecondsPerPhoto = 1;
                const double kPhotoModeCameraShutterSeconds = 0.25;
                const double kPhotoModeSecondsForAxisMotion = 2.5;
                const double kVideoModeSettleMs = 1.5;

                // Axis motion is counted between tiles, so n tiles add (n - 1) * 2.5 s; with no
                // tiles this term is -2.5 s and the returned span is negative.
                var length = (EventTiles.Count - 1) * kPhotoModeSecondsForAxisMotion;
                // Example with 3 tiles, a delay of 1 s, both modes off and every tile triggering
                // the camera: 5 + 3 + 3 * 1.25 = 11.75 s.
                length += EventTiles.Count * DefaultSequencerDelay;

                foreach (var eventTile in EventTiles)
                {
                    // Photo mode takes precedence over video mode: each tile adds its photo count
                    // times (exposure + 0.25 + 1.5), e.g. 24 photos at 1 s add 24 * 2.75 = 66 s.
                    if (PhotoModeEnabled)
                    {
                        length += eventTile.PhotoModePhotos * (PhotoModeExposure.TotalSeconds + kPhotoModeCameraShutterSeconds + kVideoModeSettleMs);
                        continue;
                    }

                    if (VideoModeEnabled)
                    {
                        // Example without DorvaNia: if TurntableRotationDistance were 360, one
                        // rotation at 6000 degrees/minute gives 360 / 6000 * 60 = 3.6 s; with
                        // DorvaNia the same input gives 3.6 / 2048 s.
                        var degrees = eventMode.TurntableRotationDistance * eventTile.VideoModeTurntableRotations;  // degrees
                        // With a DorvaNia license the distance is divided by 2048 before dividing
                        // by the speed.
                        var motorDegrees = LicenseManager.Manager.IsDorvaNia ? degrees / 2048 : degrees;           // Adjust for gearhead
                        length += motorDegrees / VideoModeTurntableSpeed * 60;                                      // seconds = degrees / (degrees/min) * 60 sec/min
                        continue;
                    }

                    // Reached only when both modes are off; a tile that triggers the camera adds 1
                    // + 0.25 = 1.25 s, and other tiles add nothing beyond their delay and motion.
                    if (eventTile.TriggerCameraEnabled) length += kPhotoModeSecondsPerPhoto + kPhotoModeCameraShutterSeconds;
                }
                return TimeSpan.FromSeconds(length);
            }
        }

        /// <summary>
        /// Counts the frames a run would shoot: photo mode sums each tile's PhotoModePhotos, video
        /// mode alone counts none, and otherwise each tile with TriggerCameraEnabled counts one.
        /// </summary>
        public uint SequencePhotos
        {
            get
            {
                uint photos = 0;
                foreach (var eventTile in EventTiles)
                {
                    if (PhotoModeEnabled)
                    {
                        photos += eventTile.PhotoModePhotos;
                        continue;
                    }

                    if (!VideoModeEnabled && eventTile.TriggerCameraEnabled) photos++;
                }
                return photos;
            }
        }

        public void SetToDefaults()
        {
            // Minimum and maximum are set before the fraction because each setter re-derives
            // TransitionTime from the old fraction; assigning 0 last puts TransitionTime at the
            // new minimum.
            MinTransitionTime = kEventModeDefaultMinTransitionTime;
            MaxTransitionTime = kEventModeDefaultMaxTransitionTime;
            TransitionTimePct = 0;      // Uses values just set
            DefaultSequencerDelay = 1;
            RepeatContinuously = false;

            // Rebuilds the list as channels 1 to 16, e.g. channel 3 named "Channel 3"; any custom
            // names are discarded.
            DMXChannelNames.Clear();
            for (ushort i = 1; i <= 16; i++)
            {
                var dmxChannelName = new DMXChannelName
                {
                    DMXChannel = i,
                    ChannelName = string.Format("Channel {0}", i)
                };
                DMXChannelNames.Add(dmxChannelName);
            }

            PhotoModeEnabled = false;
            PhotoModePhotos = kPhotoModeDefaultPhotos;
            PhotoModeExposure = TimeSpan.FromSeconds(kPhotoModeDefaultExposure);

            VideoModeEnabled = false;
            VideoModeTurntableRotations = kVideoModeDefaultTurntableRotations;
            VideoModeTurntableSpeed = VideoModeDefaultTurntableSpeed;
            VideoModeReverseDirection = false;

            // Existing tiles are kept but re-initialized, so their per-tile photo, video, camera
            // and DMX settings revert to the new event defaults.
            foreach (var eventTile in EventTiles)
            {
                InitializeEventTile(eventTile);
            }
        }

        public void ReadFromXML(XmlNode eventNode)     // Called to open an event file
        {
            var eventDoc = eventNode.OwnerDocument;

            // Each read passes the current value as its default argument, and a section whose node
            // is absent is skipped entirely, so a partial file leaves the other settings as they
            // were.
            EventName = XMLHelper.ReadXMLString(eventNode, "EventName", EventName);

            var transitionTimeNode = eventNode.SelectSingleNode("TransitionTime");
            if (transitionTimeNode != null)
            {
                // Min and max go through their setters, which may move TransitionTime; the
                // TransitionTime read that follows then sets the stored seconds directly.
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
                // Tiles are replaced only when the file has an EventTiles node; each child becomes
                // a tile whose index is the count before it is added, giving 0, 1, 2 in file
                // order.
                EventTiles.Clear();
                foreach (XmlNode eventTileNode in eventTilesNode.ChildNodes)
                {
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
                    // The fresh entry's own values are the read defaults, so a missing DMXChannel
                    // falls back to 0 and a missing ChannelName to null.
                    var dmxChannelName = new DMXChannelName();
                    dmxChannelName.DMXChannel     = (ushort)XMLHelper.ReadXMLInt(dmxChannelNameNode, "DMXChannel", dmxChannelName.DMXChannel);                    
                    dmxChannelName.ChannelName    = XMLHelper.ReadXMLString(dmxChannelNameNode, "ChannelName", dmxChannelName.ChannelName);
                    DMXChannelNames.Add(dmxChannelName);
                }
            }

            var photoModeNode = eventNode.SelectSingleNode("PhotoMode");
            if (photoModeNode != null)
            {
                PhotoModeEnabled  = XMLHelper.ReadXMLBool(photoModeNode, "Enabled", PhotoModeEnabled);
                PhotoModePhotos   = XMLHelper.ReadXMLUInt32(photoModeNode, "Photos", PhotoModePhotos);
                PhotoModeExposure = TimeSpan.FromSeconds(XMLHelper.ReadXMLFloat(photoModeNode, "Exposure", (float)PhotoModeExposure.TotalSeconds));
            }

            var videoModeNode = eventNode.SelectSingleNode("VideoMode");
            if (videoModeNode != null)
            {
                VideoModeEnabled           = XMLHelper.ReadXMLBool(videoModeNode, "Enabled", VideoModeEnabled);
                VideoModeTurntableRotations = XMLHelper.ReadXMLFloat(videoModeNode, "TurntableRotations", VideoModeTurntableRotations);
                VideoModeTurntableSpeed    = XMLHelper.ReadXMLFloat(videoModeNode, "TurntableSpeed", VideoModeTurntableSpeed);
                VideoModeReverseDirection  = XMLHelper.ReadXMLBool(videoModeNode, "ReverseDirection", VideoModeReverseDirection);
            }
        }

        /// <summary>
        /// Appends elements named as ReadFromXML expects; existing children are not removed, so
        /// writing twice into one node produces duplicate sections.
        /// </summary>
        public void WriteToXML(XmlNode eventNode)       // Called to save an event file
        {
            var eventDoc = eventNode.OwnerDocument;

            eventNode.AppendChild(eventDoc.CreateElement("EventName")).InnerText = EventName;

            var transitionTimeNode = eventNode.AppendChild(eventDoc.CreateElement("TransitionTime"));
            // F0 rounds to whole seconds, so a transition time of 12.6 s is saved as "13".
            transitionTimeNode.AppendChild(eventDoc.CreateElement("MinTransitionTime")).InnerText = minTransitionTime.ToString("F0");
            transitionTimeNode.AppendChild(eventDoc.CreateElement("MaxTransitionTime")).InnerText = maxTransitionTime.ToString("F0");
            transitionTimeNode.AppendChild(eventDoc.CreateElement("TransitionTime")).InnerText    = TransitionTime.ToString("F0");

            var sequencerNode = eventNode.AppendChild(eventDoc.CreateElement("Sequencer"));
            // One decimal place here and for rotations, e.g. 2.53 is saved as "2.5"; exposure and
            // turntable speed use F0.
            sequencerNode.AppendChild(eventDoc.CreateElement("DefaultDelay")).InnerText = DefaultSequencerDelay.ToString("F1");
            sequencerNode.AppendChild(eventDoc.CreateElement("RepeatContinuously")).InnerText = RepeatContinuously.ToString();

            var eventTilesNode = eventNode.AppendChild(eventDoc.CreateElement("EventTiles"));
            foreach (var eventTile in EventTiles)
            {
                var eventTileNode = eventTilesNode.AppendChild(eventDoc.CreateElement("EventTile"));
                // Each tile writes its own fields into an EventTile element in list order, and
                // ReadFromXML turns that order back into indices.
                eventTile.WriteToXML(eventTileNode);
            }

            var dmxChannelNamesNode = eventNode.AppendChild(eventDoc.CreateElement("DMXChannelNames"));
            foreach (var channelName in DMXChannelNames)
            {
                var dmxChannelNameNode = dmxChannelNamesNode.AppendChild(eventDoc.CreateElement("DMXChannelName"));
                dmxChannelNameNode.AppendChild(eventDoc.CreateElement("DMXChannel")).InnerText = channelName.DMXChannel.ToString();
                dmxChannelNameNode.AppendChild(eventDoc.CreateElement("ChannelName")).InnerText = channelName.ChannelName;
            }

            var photoModeNode = eventNode.AppendChild(eventDoc.CreateElement("PhotoMode"));
            photoModeNode.AppendChild(eventDoc.CreateElement("Enabled")).InnerText  = PhotoModeEnabled.ToString();
            photoModeNode.AppendChild(eventDoc.CreateElement("Photos")).InnerText   = PhotoModePhotos.ToString();
            photoModeNode.AppendChild(eventDoc.CreateElement("Exposure")).InnerText = PhotoModeExposure.TotalSeconds.ToString("F0");

            var videoModeNode = eventNode.AppendChild(eventDoc.CreateElement("VideoMode"));
            videoModeNode.AppendChild(eventDoc.CreateElement("Enabled")).InnerText             = VideoModeEnabled.ToString();
            videoModeNode.AppendChild(eventDoc.CreateElement("TurntableRotations")).InnerText = VideoModeTurntableRotations.ToString("F1");
            videoModeNode.AppendChild(eventDoc.CreateElement("TurntableSpeed")).InnerText    = VideoModeTurntableSpeed.ToString("F0");
            videoModeNode.AppendChild(eventDoc.CreateElement("ReverseDirection")).InnerText  = VideoModeReverseDirection.ToString();
        }

        /// <summary>
        /// The extension is appended to the whole name.
        /// </summary>
        private string FileNameFromEventName(string eventName)
        {
            // e.g. the event name Gala gives Gala.keve inside Global.AppDataPath.
            var fileName = eventName + kEventFileExtension;
            return Path.Combine(Global.AppDataPath, fileName);
        }

        /// <summary>
        /// Returns false and changes nothing when OpenXMLDoc returns null; on success the loaded
        /// settings are applied and EventName is set to the requested name, overriding the name
        /// stored in the file.
        /// </summary>
        public bool ImportEvent(string eventName)
        {
            var fileName = FileNameFromEventName(eventName);
            var eventDocNode = XMLHelper.OpenXMLDoc(fileName);
            if (eventDocNode != null)
            {
                LogHelper.SendMsg(string.Format("EventManager event imported: {0} ({1})", eventName, Path.GetFileName(fileName)));
                ReadFromXML(eventDocNode);
                EventName = eventName;
                return true;
            }
            return false;
        }

        public bool ExportEvent(string eventName)
        {
            // The requested name goes through EventMode.UniqueEventName, and that result becomes
            // both EventName and the file name; the log line still shows the requested name.
            EventName = EventMode.UniqueEventName(eventName);
            var fileName = FileNameFromEventName(EventName);
            LogHelper.SendMsg(string.Format("EventManager event exported: {0} ({1})", eventName, Path.GetFileName(fileName)));

            var eventDoc = XMLHelper.CreateXMLDoc("Event");
            // Writes into the node at index 1 of the created document and returns SaveXmlDoc's
            // result as the success flag.
            WriteToXML(eventDoc.ChildNodes[1]);
            return XMLHelper.SaveXmlDoc(eventDoc, fileName);
        }
    }
}
