/*
 * Draws a min/max waveform of 16-bit audio into a rectangle, one vertical line per pixel column.
 * PaintWaveForm rebuilds the per-column peaks through UpdateWaveData only when the width differs
 * from the cached one, and UpdateWave clears that cache so the next paint recomputes. The range,
 * looping, offset and enable flag come from AudioSync, which must be set before painting. The
 * painter owns the assigned WaveStream and its pen, and releases both in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using NAudio.Wave;

namespace daldaDex
{
    internal class AudioWavePainter : IDisposable
    {
        /// <summary>
        /// Holds one entry per pixel column: the highest sample of that column's chunk, with
        /// lowData holding the lowest.
        /// </summary>
        private readonly List<short> highData = new List<short>();
        private readonly List<short> lowData = new List<short>();
        private readonly Pen forePen = new Pen(Color.White, 1);
        /// <summary>
        /// Holds the width the peak lists were built for; zero forces a rebuild on the next paint.
        /// </summary>
        private int lastWidth;
        private WaveStream waveStream;
        private static AudioWavePainter instance;
        public AudioSyncManager AudioSync { private get; set; }

        public static AudioWavePainter Instance => instance ?? (instance = new AudioWavePainter());

        public WaveStream WaveStream
        {
            private get { return this.waveStream; }
            // Disposes the previous stream, so a stream must not be used elsewhere after it is
            // replaced.
            set
            {
                this.waveStream?.Dispose();
                this.waveStream = value;
            }
        }
        private void UpdateWaveData(int width)
        {
            if (WaveStream == null) return;
            DateTime startTime = DateTime.Now;
            // Sample positions are turned into byte offsets because Position and Read work in
            // bytes.
            int startPos = this.AudioSync.StartPositionSamples * this.AudioSync.BytesPerSample;
            int endPos = this.AudioSync.EndPositionSamples * this.AudioSync.BytesPerSample;
            // Spreads the move time over the columns: 48000 samples over 800 pixels gives 60
            // samples, or 120 bytes at 2 bytes per sample.
            int sourceSamples = this.AudioSync.MoveTimeSamples / width;
            int sourceBytes = sourceSamples * this.AudioSync.BytesPerSample;
            int nullSamples = this.AudioSync.MoveOffsetSamples * this.AudioSync.BytesPerSample;
            byte[] data = new byte[sourceBytes];
            WaveStream.Position = startPos;
            this.lowData.Clear();
            this.highData.Clear();
            for (int x = 0; x < width; x++)
            {
                // Pad initial waveform with blank samples
                if (nullSamples > 0)
                {
                    // Each blank column uses up one chunk, so a 240-byte offset with 120-byte
                    // chunks gives two blank columns.
                    nullSamples -= sourceBytes;
                    this.lowData.Add(0);
                    this.highData.Add(0);
                    continue;
                }
                // Reset start position
                if (WaveStream.Position > endPos || WaveStream.Position > WaveStream.Length)
                {
                    // Past the end of the range, looping rewinds to the start; otherwise the rest
                    // of the columns stay flat.
                    if (this.AudioSync.LoopAudio)
                        WaveStream.Position = startPos;
                    else
                    {
                        this.lowData.Add(0);
                        this.highData.Add(0);
                        continue;
                    }
                }
                int read = WaveStream.Read(data, 0, sourceBytes);
                // An empty read rewinds for the next column, while this column is drawn flat.
                if (read == 0 && this.AudioSync.LoopAudio)
                    WaveStream.Position = startPos;
                // Chunk min/max values
                short low = 0;
                short high = 0;
                // Steps two bytes at a time over 16-bit values; since both peaks start at zero,
                // low stays at or below zero and high at or above it.
                for (int sample = 0; sample < read; sample += 2)
                {
                    short lowSample = BitConverter.ToInt16(data, sample);
                    if (lowSample < low) low = lowSample;
                    if (lowSample > high) high = lowSample;
                }
                this.lowData.Add(low);
                this.highData.Add(high);
            }
            TimeSpan timeSpan = DateTime.Now.Subtract(startTime);
            daldaDex.Shared.LogHelper.SendFmtMsg("Audio: updateWaveData time={0} width={1} samplesPerPixel={2} lowData={3}", timeSpan, width, sourceSamples, this.lowData.Count);
        }

        public void UpdateWave()
        {
            this.lastWidth = 0;
        }

        public void PaintWaveForm(Graphics g, Rectangle rect)
        {
            if (WaveStream == null || WaveStream.Length == 0) return;
            if (!this.AudioSync.Enabled) return;
            if (rect.Width != this.lastWidth)
            {
                this.UpdateWaveData(rect.Width);
                this.lastWidth = rect.Width;
            }
            // Turns the percent opacity into alpha, so 50 gives 127.
            this.forePen.Color = Color.FromArgb((int)(255F * (daldaDex.Shared.GraphGlobal.Instance.WaveOpacity / 100f)), Color.White);
            for (int x = 0; x < rect.Width; x++)
            {
                // Maps -32768 to 0 and 32767 to 1, so a zero sample sits near mid-height: 50 of a
                // 100-pixel rectangle.
                float highNorm = (this.highData[x] - short.MinValue) / 65535F;
                float lowNorm = (this.lowData[x] - short.MinValue) / 65535F;
                int lowPos = (int)(rect.Height * lowNorm);
                int highPos = (int)(rect.Height * highNorm);
                g.DrawLine(this.forePen, rect.X + x, rect.Top + lowPos, rect.X + x, rect.Top + highPos);
            }
        }

        public void Dispose()
        {
            this.waveStream?.Dispose();
            this.forePen.Dispose();
        }
    }
}
