// Stand-in for a BASS file stream: the whole file decoded to floats, played on a silent device whose clock runs in real time.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using NLayer;

namespace Un4seen.Bass
{
    internal class Channel
    {
        public int Freq, Chans;
        public bool Float;
        public readonly List<Dsp> Dsps = new List<Dsp>();
        public readonly Dictionary<int, object> Fx = new Dictionary<int, object>();
        private float[] _samples;
        private long _startFrame;
        /// <summary>
        /// The position comes only from this stopwatch and Freq, and no sound is produced, unlike
        /// BASS, which plays the decoded audio through the output device.
        /// </summary>
        private readonly Stopwatch _clock = new Stopwatch();
        private bool _paused;

        public int SampleSize
        {
            get { return Float ? 4 : 2; }
        }

        public int BlockAlign
        {
            get { return Chans * SampleSize; }
        }

        public long Frames
        {
            get { return _samples.Length / Chans; }
        }

        public long Frame
        {
            get { return Math.Min(Frames, _startFrame + (long)(_clock.Elapsed.TotalSeconds * Freq)); }
            set
            {
                _startFrame = value;
                if (_clock.IsRunning)
                    _clock.Restart();
                else
                    _clock.Reset();
            }
        }

        public BASSActive State
        {
            get
            {
                if (_clock.IsRunning && Frame < Frames)
                    return BASSActive.BASS_ACTIVE_PLAYING;
                return _paused ? BASSActive.BASS_ACTIVE_PAUSED : BASSActive.BASS_ACTIVE_STOPPED;
            }
        }

        public static Channel Decode(string file, bool asFloat)
        {
            Channel channel;
            try
            {
                byte[] bytes = File.ReadAllBytes(file);
                // The whole file is read and decoded up front, only PCM or float WAV is recognised
                // and anything else is tried as MP3; BASS decodes a stream as it plays and also
                // opens formats such as OGG and AIFF.
                channel = bytes.Length >= 12 && BitConverter.ToInt32(bytes, 0) == 0x46464952 && BitConverter.ToInt32(bytes, 8) == 0x45564157
                    ? DecodeWav(bytes) : DecodeMp3(file);
            }
            catch (Exception)
            {
                return null;
            }
            if (channel != null)
                channel.Float = asFloat;
            return channel;
        }

        private static Channel DecodeWav(byte[] bytes)
        {
            int format = 0, chans = 0, freq = 0, bits = 0;
            for (int at = 12; at + 8 <= bytes.Length; )
            {
                int id = BitConverter.ToInt32(bytes, at), size = BitConverter.ToInt32(bytes, at + 4);
                at += 8;
                if (id == 0x20746d66)
                {
                    format = BitConverter.ToUInt16(bytes, at);
                    chans = BitConverter.ToInt16(bytes, at + 2);
                    freq = BitConverter.ToInt32(bytes, at + 4);
                    bits = BitConverter.ToInt16(bytes, at + 14);
                    if (format == 0xFFFE)
                        format = BitConverter.ToUInt16(bytes, at + 24);
                }
                else if (id == 0x61746164 && chans > 0)
                {
                    int width = bits / 8;
                    if ((format != 1 && format != 3) || (format == 3 && bits != 32) || width < 1 || width > 4)
                        return null;
                    int count = (int)Math.Min((uint)size, (uint)(bytes.Length - at)) / (width * chans) * chans;
                    float[] samples = new float[count];
                    for (int i = 0; i < count; i++, at += width)
                    {
                        if (format == 3)
                            samples[i] = BitConverter.ToSingle(bytes, at);
                        else if (width == 1)
                            samples[i] = (bytes[at] - 128) / 128f;
                        else
                        {
                            int v = 0;
                            for (int b = 0; b < width; b++)
                                v |= bytes[at + b] << (8 * (b + 4 - width));
                            samples[i] = v / 2147483648f;
                        }
                    }
                    return new Channel { Freq = freq, Chans = chans, _samples = samples };
                }
                at = (int)Math.Min(bytes.Length, at + (long)(uint)size + (size & 1));
            }
            return null;
        }

        private static Channel DecodeMp3(string file)
        {
            using (MpegFile mp3 = new MpegFile(file))
            {
                float[] samples = new float[mp3.Length / sizeof(float)];
                int count = 0, read;
                while (count < samples.Length && (read = mp3.ReadSamples(samples, count, samples.Length - count)) > 0)
                    count += read;
                if (count == 0)
                    return null;
                Array.Resize(ref samples, count);
                return new Channel { Freq = mp3.SampleRate, Chans = mp3.Channels, _samples = samples };
            }
        }

        public void Play(bool restart)
        {
            if (restart || Frame >= Frames)
                Frame = 0;
            _clock.Start();
            _paused = false;
        }

        public bool Pause()
        {
            if (State != BASSActive.BASS_ACTIVE_PLAYING)
                return false;
            Stop();
            _paused = true;
            return true;
        }

        public void Stop()
        {
            long frame = Frame;
            _clock.Stop();
            Frame = frame;
            _paused = false;
        }

        public int GetData(int handle, IntPtr buffer, int length)
        {
            long first = Frame * Chans;
            int count = (int)Math.Min(length / SampleSize, _samples.Length - first);
            if (Float)
                Marshal.Copy(_samples, (int)first, buffer, count);
            else
            {
                short[] pcm = new short[count];
                for (int i = 0; i < count; i++)
                    pcm[i] = (short)Math.Max(-32768, Math.Min(32767, Math.Round(_samples[first + i] * 32768)));
                Marshal.Copy(pcm, 0, buffer, count);
            }
            int bytes = count * SampleSize;
            foreach (Dsp dsp in Dsps)
                dsp.Proc(dsp.Handle, handle, buffer, bytes, dsp.User);
            return bytes;
        }
    }

    internal class Dsp
    {
        public int Handle, User, Priority;
        public DSPPROC Proc;
    }
}
