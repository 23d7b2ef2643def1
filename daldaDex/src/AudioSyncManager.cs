/*
 * Holds the audio-sync settings and plays the trimmed clip through NAudio. The settings are the
 * source file, start and end trim, an offset delay, looping and a playback rate. Setting
 * SourceName opens the file through CreateWaveStream and resets the trim to the whole file. Most
 * changes post a NotificationCenterManager notification so listeners can refresh. PrepareAudioSync
 * must run before StartAudioSync, because it builds the sample chain and output device.
 * StopAudioSync disposes the output, so each new run needs preparing again. ReadFromXml and
 * WriteToXML persist the settings.
 */
using System;
using System.IO;
using daldaDex.Annotations;
using daldaDex.Shared;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;

namespace daldaDex
{
    public class AudioSyncManager : IDisposable
    {
        public const string kAudioPlaybackStarted = "AudioPlaybackStarted";
        public const string kAudioPlaybackStopped = "AudioPlaybackStopped";
        public const string kAudioSyncEnabledChanged = "AudioSyncEnabledChanged";
        public const string kAudioSyncTimeChanged = "AudioSyncTimeChanged";
        public const string kAudioSyncSourceNameChanged = "AudioSyncSourceNameChanged";
        
        /// <summary>
        /// PlaybackRates and PlaybackRateStrs are parallel arrays: index i of one matches index i
        /// of the other, so both must keep the same length and order.
        /// </summary>
        private static readonly float[] PlaybackRates = {0.5f, 0.75f, 1f, 1.5f, 2f};
        public static readonly string[] PlaybackRateStrs = {"0.5x", "0.75x", "1x", "1.5x", "2x"};

        private bool enabled;

        private string sourceName;

        private TimeSpan moveOffset;
        private TimeSpan audioStart;
        private TimeSpan audioEnd;
        private bool loopAudio;

        /// <summary>
        /// WaveStream is null whenever no readable file is open; ValidWaveFile and PrepareAudioSync
        /// test for that.
        /// </summary>
        private MediaFoundationReader WaveStream { get; set; }
        private WaveOutEvent waveOut;
        private OffsetSampleProvider offsetter;
        private ISampleProvider sample;

        /// <summary>
        /// playing spans StartAudioSync to StopAudioSync; paused makes the next StartAudioSync
        /// resume instead of starting over.
        /// </summary>
        private bool playing;
        private bool paused;

        public AudioSyncManager()
        {
            SetToDefault();
        }

        public void SetToDefault()
        {
            Enabled = false;
            sourceName = "";
            audioStart = TimeSpan.Zero;
            audioEnd = TimeSpan.Zero;
            moveOffset = TimeSpan.Zero;
            PlaybackRate = 1;
            loopAudio = false;
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                // The equality guard means the notification fires only on a real change.
                if (value == enabled)
                    return;

                enabled = value;
                NotificationCenterManager.Instance.PostNotification(kAudioSyncEnabledChanged);
            }
        }

        public string SourceName
        {
            get { return sourceName; }
            set
            {
                if (sourceName == value)
                    return;

                var oldSourceName = sourceName;
                sourceName = value;

                // Choosing a file when none was set turns sync on; switching from one file to
                // another leaves Enabled as it was.
                if (oldSourceName.Length == 0)
                    Enabled = true;

                CreateWaveStream();
                // Start is reset before end on purpose. With an old trim of 10s–20s and a new 5s
                // file, AudioStart=0 is accepted (0 < 20), then AudioEnd=5 is accepted (5 > 0). In
                // the reverse order, AudioEnd=5 would be rejected because 5 <= 10.
                if (WaveStream != null)
                {
                    AudioStart = TimeSpan.Zero;
                    AudioEnd = WaveStream.TotalTime;
                }

                NotificationCenterManager.Instance.PostNotification(kAudioSyncSourceNameChanged);
            }
        }

        public string NowPlayingName
        {
            get { return "Now Playing: " + Path.GetFileName(sourceName); }
        }

        [UsedImplicitly]
        public TimeSpan AudioStart
        {
            get { return audioStart; }
            set
            {
                if (value == audioStart)
                    return;

                // Start must stay strictly below end; an out-of-range value is dropped silently
                // with no notification.
                if (value >= audioEnd)
                    return;

                audioStart = value;
                NotificationCenterManager.Instance.PostNotification(kAudioSyncTimeChanged);
            }
        }

        [UsedImplicitly]
        public TimeSpan AudioEnd
        {
            get { return audioEnd; }
            set
            {
                if (value == audioEnd)
                    return;

                // End must stay strictly above start; otherwise the value is ignored.
                if (value <= audioStart)
                    return;

                audioEnd = value;
                NotificationCenterManager.Instance.PostNotification(kAudioSyncTimeChanged);
            }
        }

        public void ResetStartEndTimes()
        {
            // The fields are written directly, skipping the setters' ordering checks, so the reset
            // always succeeds. With no file open, the end becomes zero, giving an empty range.
            audioStart = TimeSpan.Zero;
            audioEnd = ValidWaveFile ? WaveStream.TotalTime : TimeSpan.Zero;
            NotificationCenterManager.Instance.PostNotification(kAudioSyncTimeChanged);
        }

        [UsedImplicitly]
        public TimeSpan MoveOffset
        {
            get { return moveOffset; }
            set
            {
                if (value == moveOffset)
                    return;

                moveOffset = value;
                NotificationCenterManager.Instance.PostNotification(kAudioSyncTimeChanged);
            }
        }

        [UsedImplicitly]
        public bool LoopAudio
        {
            get { return loopAudio; }
            set
            {
                if (value == loopAudio)
                    return;

                loopAudio = value;
                NotificationCenterManager.Instance.PostNotification(kAudioSyncTimeChanged);
            }
        }

        private float PlaybackRate { get; set; }

        [UsedImplicitly]
        public string PlaybackRateStr
        {
            get
            {
                // The scan compares with Global.FEqual to tolerate float error. A rate matching no
                // entry, such as 1.25 read from XML, is shown as "1x" while PlaybackRate itself
                // stays 1.25.
                var i = 0;
                foreach (var rate in PlaybackRates)
                {
                    if (Global.FEqual(PlaybackRate, rate))
                        return PlaybackRateStrs[i];
                    ++i;
                }

                return "1x";
            }
            set
            {
                // A string not in PlaybackRateStrs leaves PlaybackRate unchanged.
                var i = 0;
                foreach (var s in PlaybackRateStrs)
                {
                    if (s.Equals(value))
                    {
                        PlaybackRate = PlaybackRates[i];
                        break;
                    }
                    ++i;
                }
            }
        }

        public TimeSpan ElapsedTime
        {
            get
            {
                if (!playing)
                    return TimeSpan.Zero;

                // Elapsed time is the reader position minus the trim start; for example, start 10s
                // and current 13s give 3s.
                return WaveStream.CurrentTime.Subtract(AudioStart);
            }
        }

        public TimeSpan RemainingTime
        {
            get
            {
                if (!playing)
                    return AudioEnd.Subtract(AudioStart);

                return AudioEnd.Subtract(AudioStart).Subtract(ElapsedTime);
            }
        }

        private int TimeSpanToSamples(TimeSpan timeSpan)
        {
            // The result is in frames per channel, because only the sample rate is applied, and
            // the cast truncates: 1.5s at 44100 Hz gives 66150. SampleRate stays 0 until a file is
            // opened, so every sample property returns 0 before that.
            return ((int) (timeSpan.TotalSeconds*SampleRate));
        }

        public int StartPositionSamples
        {
            get { return TimeSpanToSamples(AudioStart); }
        }

        public int EndPositionSamples
        {
            get { return TimeSpanToSamples(AudioEnd); }
        }

        public int MoveOffsetSamples
        {
            get { return TimeSpanToSamples(MoveOffset); }
        }

        public int MoveTimeSamples
        {
            get { return TimeSpanToSamples(Brain.CurrentRunTime); }
        }

        public bool ValidWaveFile
        {
            get { return WaveStream != null; }
        }

        private int SampleRate { get; set; }
        private int ChannelCount { get; set; }
        public int BytesPerSample { get; private set; }

        private void DisposeWaveStream()
        {
            if (WaveStream == null)
                return;

            WaveStream.Dispose();
            WaveStream = null;
        }

        private void PostError(string s)
        {
            NotificationCenterManager.Instance.PostNotification("PostErrorMessage", new Notification(null, s));
        }

        private void CreateWaveStream()
        {
            try
            {
                // File.Exists is false for an empty name, so clearing the source lands here and
                // disables sync without an error message. The message is posted only for a named
                // file while sync was on.
                if (!File.Exists(SourceName))
                {
                    if (SourceName != string.Empty)
                    {
                        if (Enabled)
                            PostError("The audio file selected for this move does not exist.");
                        LogHelper.SendError("Audio: source file does not exist: {0}", sourceName);
                    }
                    DisposeWaveStream();
                    Enabled = false;
                    return;
                }

                LogHelper.SendFmtMsg("Audio: begin creating wave stream for {0}", Path.GetFileName(sourceName));

                // The old reader is disposed before the new one opens, so at most one file is
                // held.
                DisposeWaveStream();
                WaveStream = new MediaFoundationReader(sourceName);
                LogHelper.SendFmtMsg("Audio: total bytes read: {0}", WaveStream.Length);

                SampleRate = WaveStream.WaveFormat.SampleRate;
                ChannelCount = WaveStream.WaveFormat.Channels;
                // This counts bytes per frame across all channels: 16-bit stereo gives (16/8)*2 =
                // 4.
                BytesPerSample = (WaveStream.WaveFormat.BitsPerSample/8)*ChannelCount;
            }
            catch (System.Exception e)
            {
                ZaldaTix.DisplayError("The audio file selected is not supported");
                LogHelper.SendError("Audio: unable to read source file: {0}", e);
                // On failure the stream is dropped and ValidWaveFile turns false, but Enabled is
                // left alone; PrepareAudioSync turns sync off later when it finds no stream.
                DisposeWaveStream();
            }
        }

        private void DisposeWaveOut()
        {
            if (waveOut == null)
                return;

            waveOut.Dispose();
            waveOut = null;
        }

        public void PrepareAudioSync()
        {
            if (!Enabled)
                return;

            LogHelper.SendMsg("Audio: preparing for audio sync...");

            try
            {
                if (WaveStream == null)
                {
                    Enabled = false;
                    return;
                }

                // The reader is rewound because a previous run may have left it at the end.
                WaveStream.Position = 0;

                sample = WaveStream.ToSampleProvider();

                // The OffsetSampleProvider first plays DelayBy of silence, then discards SkipOver
                // and passes at most Take. Start 10s, end 25s and offset 2s give 2s of silence
                // followed by the 15s from 10s to 25s.
                offsetter = new OffsetSampleProvider(sample)
                            {
                                SkipOver = AudioStart,
                                Take = AudioEnd.Subtract(AudioStart),
                                DelayBy = MoveOffset
                            };

                waveOut = new WaveOutEvent();

                waveOut.PlaybackStopped += (sender, args) =>
                                           {
                                               // PlaybackStopped also fires after waveOut.Stop;
                                               // StopAudioSync clears playing first, so a user stop
                                               // lands here and does not loop.
                                               if (!playing)
                                                   return;

                                               if (!LoopAudio)
                                               {
                                                   LogHelper.SendFmtMsg("Audio: playback stopped");
                                                   return;
                                               }

                                               WaveStream.Position = 0;
                                               // The loop rebuild leaves out DelayBy, so repeats
                                               // start at once without the offset silence.
                                               offsetter = new OffsetSampleProvider(sample)
                                                           {
                                                               SkipOver = AudioStart,
                                                               Take = AudioEnd.Subtract(AudioStart)
                                                           };
                                               waveOut.Init(offsetter);
                                               LogHelper.SendFmtMsg("Audio: restarting playback");
                                               waveOut.Play();
                                           };

                // Init only loads the chain; sound starts when StartAudioSync calls Play.
                waveOut.Init(offsetter);
            }
            catch (System.Exception e)
            {
                LogHelper.SendError("Audio: unable to initialize audio playback: {0}", e.Message);
                ZaldaTix.DisplayError("Unable to initialize audio playback");
                // Turning sync off and dropping the output makes later StartAudioSync and
                // PauseAudioSync calls return early.
                Enabled = false;
                DisposeWaveOut();
            }
        }

        public void StartAudioSync()
        {
            if (!Enabled)
                return;

            if (waveOut == null)
                return;

            // Resume is checked before the playing guard, so a paused output continues from its
            // position without posting the started notification again.
            if (paused)
            {
                LogHelper.SendFmtMsg("Audio: resuming audio sync...");
                paused = false;
                waveOut.Play();
                return;
            }

            if (playing)
                return;

            LogHelper.SendFmtMsg("Audio: starting audio sync...");

            playing = true;
            waveOut.Play();

            NotificationCenterManager.Instance.PostNotification(kAudioPlaybackStarted);
        }

        public void PauseAudioSync()
        {
            if (!Enabled || waveOut == null)
                return;

            LogHelper.SendMsg("Audio: pausing audio sync...");
            // Pausing does not check playing, so it also works on a prepared output that has not
            // started yet.
            paused = true;
            waveOut.Pause();
        }

        public void StopAudioSync()
        {
            if (!Enabled || !playing)
                return;

            LogHelper.SendMsg("Audio: stopping audio sync...");

            playing = false;
            paused = false;
            waveOut.Stop();

            NotificationCenterManager.Instance.PostNotification(kAudioPlaybackStopped);

            // The output is disposed here, so the next run must call PrepareAudioSync again.
            DisposeWaveOut();
        }

        public void ReadFromXml(System.Xml.XmlNode node)
        {
            // Settings go straight into the fields, skipping the setters' range checks and
            // per-field notifications. Missing elements keep their current values as defaults. One
            // CreateWaveStream then reopens the file, which turns sync off if the file is missing,
            // and one source-changed notification follows.
            var audioNode = node.SelectSingleNode("AudioSync");
            if (audioNode != null)
            {
                Enabled = audioNode.ReadXMLBool("Enabled", Enabled);
                sourceName = audioNode.ReadXMLString("SourceName", sourceName);
                audioStart = audioNode.ReadXMLTimeSpan("AudioStart", AudioStart);
                audioEnd = audioNode.ReadXMLTimeSpan("AudioEnd", AudioEnd);
                moveOffset = audioNode.ReadXMLTimeSpan("MoveOffset", MoveOffset);
                PlaybackRate = audioNode.ReadXMLFloat("PlaybackRate", PlaybackRate);
                loopAudio = audioNode.ReadXMLBool("LoopAudio", LoopAudio);
            }

            CreateWaveStream();
            NotificationCenterManager.Instance.PostNotification(kAudioSyncSourceNameChanged);
        }

        public void WriteToXML(System.Xml.XmlDocument doc, System.Xml.XmlNode node)
        {
            var mdSettingsNode = node.AppendChild(doc.CreateElement("AudioSync"));
            mdSettingsNode.AppendBool("Enabled", Enabled);
            mdSettingsNode.AppendString("SourceName", SourceName);
            mdSettingsNode.AppendTimeSpan("AudioStart", AudioStart, "F3");
            mdSettingsNode.AppendTimeSpan("AudioEnd", AudioEnd, "F3");
            mdSettingsNode.AppendTimeSpan("MoveOffset", MoveOffset, "F0");
            mdSettingsNode.AppendFloat("PlaybackRate", PlaybackRate, "F2");
            mdSettingsNode.AppendBool("LoopAudio", LoopAudio);
        }

        public void Dispose()
        {
            // The output is disposed before the stream it reads from.
            DisposeWaveOut();
            DisposeWaveStream();
        }
    }
}
