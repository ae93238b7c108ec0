// Stand-in for Bass.Net's spectrum renderer (Un4seen.Bass.Misc.Visuals): one line per band from a plain DFT of the channel's current data.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace Un4seen.Bass.Misc
{
    public class Visuals
    {
        private const int Window = 512;
        private float[] _peaks = new float[0];
        private int[] _holds = new int[0];

        public Bitmap CreateSpectrumLinePeak(int channel, int width, int height, Color color1, Color color2, Color peakColor, Color background, int linewidth, int peakwidth, int distance, int peakdelay, bool linear, bool fullSpectrum, bool highQuality)
        {
            Channel stream = Bass.Stream(channel);
            if (stream == null || width <= 0 || height <= 0)
                return null;
            float[] samples = Mono(channel, stream);
            int bands = Math.Max(1, width / (linewidth + distance)), bins = fullSpectrum ? Window / 2 : Window / 4;
            if (_peaks.Length != bands)
            {
                _peaks = new float[bands];
                _holds = new int[bands];
            }
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Brush line = new LinearGradientBrush(new Rectangle(0, 0, width, height + 1), color2, color1, LinearGradientMode.Vertical))
            using (Brush peak = new SolidBrush(peakColor))
            {
                g.Clear(background);
                for (int b = 0; b < bands; b++)
                {
                    float level = 0;
                    int low = 1 + b * bins / bands, high = Math.Max(low, (b + 1) * bins / bands);
                    for (int k = low; k <= high; k++)
                        level = Math.Max(level, Magnitude(samples, k));
                    level = Math.Min(1, linear ? level : (float)Math.Sqrt(level));
                    if (level >= _peaks[b] || _holds[b]-- <= 0)
                    {
                        _peaks[b] = level;
                        _holds[b] = peakdelay;
                    }
                    int x = b * (linewidth + distance), h = (int)(level * height), p = (int)(_peaks[b] * height);
                    g.FillRectangle(line, x, height - h, linewidth, h);
                    g.FillRectangle(peak, x, Math.Max(0, height - p - peakwidth), linewidth, peakwidth);
                }
            }
            return bitmap;
        }

        private static float[] Mono(int channel, Channel stream)
        {
            byte[] data = new byte[Window * stream.BlockAlign];
            GCHandle pin = GCHandle.Alloc(data, GCHandleType.Pinned);
            int length;
            try
            {
                length = Math.Max(0, Bass.BASS_ChannelGetData(channel, pin.AddrOfPinnedObject(), data.Length));
            }
            finally
            {
                pin.Free();
            }
            int size = stream.SampleSize;
            float[] samples = new float[Window];
            for (int i = 0; i < length / size; i++)
                samples[i / stream.Chans] += (stream.Float ? BitConverter.ToSingle(data, i * size) : BitConverter.ToInt16(data, i * size) / 32768f) / stream.Chans;
            return samples;
        }

        private static float Magnitude(float[] samples, int k)
        {
            double re = 0, im = 0;
            for (int n = 0; n < samples.Length; n++)
            {
                re += samples[n] * Math.Cos(2 * Math.PI * k * n / samples.Length);
                im -= samples[n] * Math.Sin(2 * Math.PI * k * n / samples.Length);
            }
            return (float)(2 * Math.Sqrt(re * re + im * im) / samples.Length);
        }
    }
}
