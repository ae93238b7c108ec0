// Stand-in for Aumplib's Aumpel (Arbingersys.Audio.Aumplib): WAV to MP3 through LAME's libmp3lame.so.0, MP3 to WAV through NLayer.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using NLayer;

namespace Arbingersys.Audio.Aumplib
{
    public class Aumpel
    {
        public enum soundFormat { WAV_PCM, MP3 }

        public delegate void Reporter(int totalBytes, int processedBytes, Aumpel obj);

        private const string Lame = "libmp3lame.so.0";
        [DllImport(Lame)] private static extern IntPtr lame_init();
        [DllImport(Lame)] private static extern int lame_set_num_channels(IntPtr gf, int channels);
        [DllImport(Lame)] private static extern int lame_set_in_samplerate(IntPtr gf, int rate);
        [DllImport(Lame)] private static extern int lame_init_params(IntPtr gf);
        [DllImport(Lame)] private static extern int lame_encode_buffer(IntPtr gf, short[] left, short[] right, int samples, byte[] mp3buf, int size);
        [DllImport(Lame)] private static extern int lame_encode_flush(IntPtr gf, byte[] mp3buf, int size);
        [DllImport(Lame)] private static extern int lame_get_lametag_frame(IntPtr gf, byte[] buffer, int size);
        [DllImport(Lame)] private static extern int lame_close(IntPtr gf);

        /// <summary>The format of the file, from its header.</summary>
        public soundFormat CheckSoundFormat(string file)
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(file)))
            {
                byte[] head = reader.ReadBytes(4);
                if (Encoding.ASCII.GetString(head) == "RIFF")
                {
                    int channels, rate, bits;
                    ReadWavHeader(reader, out channels, out rate, out bits);
                    return soundFormat.WAV_PCM;
                }
                if (head.Length == 4 && (Encoding.ASCII.GetString(head, 0, 3) == "ID3" || (head[0] == 0xFF && (head[1] & 0xE0) == 0xE0)))
                    return soundFormat.MP3;
                throw new InvalidDataException(file + " is neither a PCM WAV nor an MP3 file.");
            }
        }

        /// <summary>Encodes a 16-bit PCM WAV to MP3 at the WAV's rate and channels.</summary>
        public void Convert(string inFile, int inFormat, string outFile, int outFormat, Reporter reporter)
        {
            if (inFormat != (int)soundFormat.WAV_PCM || outFormat != (int)soundFormat.MP3)
                throw new NotSupportedException("Only WAV to MP3 is converted here.");
            using (BinaryReader reader = new BinaryReader(File.OpenRead(inFile)))
            using (FileStream output = File.Create(outFile))
            {
                reader.ReadBytes(4);
                int channels, rate, bits;
                int total = ReadWavHeader(reader, out channels, out rate, out bits);
                if (bits != 16)
                    throw new NotSupportedException("Only 16-bit PCM is encoded.");
                IntPtr gf = lame_init();
                try
                {
                    lame_set_num_channels(gf, channels);
                    lame_set_in_samplerate(gf, rate);
                    if (lame_init_params(gf) < 0)
                        throw new InvalidOperationException("LAME refused " + rate + " Hz, " + channels + " channels.");
                    int frames = 4096, done = 0;
                    short[] left = new short[frames], right = new short[frames];
                    byte[] mp3 = new byte[frames * 5 / 4 + 7200];
                    while (done < total)
                    {
                        byte[] pcm = reader.ReadBytes(Math.Min(frames * 2 * channels, total - done));
                        int n = pcm.Length / (2 * channels);
                        if (n == 0)
                            break;
                        for (int i = 0; i < n; i++)
                        {
                            left[i] = BitConverter.ToInt16(pcm, 2 * i * channels);
                            right[i] = BitConverter.ToInt16(pcm, 2 * (i * channels + channels - 1));
                        }
                        output.Write(mp3, 0, Check(lame_encode_buffer(gf, left, right, n, mp3, mp3.Length)));
                        done += pcm.Length;
                        reporter(total, done, this);
                    }
                    output.Write(mp3, 0, Check(lame_encode_flush(gf, mp3, mp3.Length)));
                    output.Position = 0;
                    output.Write(mp3, 0, lame_get_lametag_frame(gf, mp3, mp3.Length));
                }
                finally
                {
                    lame_close(gf);
                }
            }
        }

        /// <summary>Decodes an MP3 to a 16-bit PCM WAV, through NLayer.</summary>
        public void Convert(string inFile, string outFile, soundFormat outFormat, MadlldlibWrapper.Callback callback)
        {
            if (outFormat != soundFormat.WAV_PCM || CheckSoundFormat(inFile) != soundFormat.MP3)
                throw new NotSupportedException("Only MP3 to WAV is converted here.");
            using (MpegFile mp3 = new MpegFile(inFile))
            using (BinaryWriter writer = new BinaryWriter(File.Create(outFile)))
            {
                writer.Seek(44, SeekOrigin.Begin);
                float[] samples = new float[1152 * mp3.Channels];
                MadlldlibWrapper.mad_header header = new MadlldlibWrapper.mad_header { samplerate = (uint)mp3.SampleRate };
                uint frames = 0;
                int read;
                while ((read = mp3.ReadSamples(samples, 0, samples.Length)) > 0)
                {
                    for (int i = 0; i < read; i++)
                        writer.Write((short)Math.Round(Math.Max(-1f, Math.Min(1f, samples[i])) * short.MaxValue));
                    if (!callback(++frames, (uint)writer.BaseStream.Position - 44, ref header))
                        break;
                }
                int dataLength = (int)writer.BaseStream.Length - 44;
                if (dataLength == 0)
                    throw new InvalidDataException("No MP3 sound could be decoded from " + inFile + ".");
                writer.Seek(0, SeekOrigin.Begin);
                WriteWavHeader(writer, mp3.Channels, mp3.SampleRate, dataLength);
            }
        }

        /// <summary>Takes the WAV an MP3 was just made from; the program reads nothing back.</summary>
        public void SetMP3(string file)
        {
        }

        private static int Check(int lameResult)
        {
            if (lameResult < 0)
                throw new InvalidOperationException("LAME failed with code " + lameResult + ".");
            return lameResult;
        }

        /// <summary>Reads a WAV's chunks after "RIFF" up to its data, which it returns the length of.</summary>
        private static int ReadWavHeader(BinaryReader reader, out int channels, out int rate, out int bits)
        {
            reader.ReadInt32();
            if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "WAVE")
                throw new InvalidDataException("Not a WAV file.");
            channels = rate = bits = 0;
            while (true)
            {
                string id = Encoding.ASCII.GetString(reader.ReadBytes(4));
                int size = reader.ReadInt32();
                if (id == "data")
                    return size;
                byte[] chunk = reader.ReadBytes(size + (size & 1));
                if (id == "fmt ")
                {
                    if (BitConverter.ToInt16(chunk, 0) != 1)
                        throw new InvalidDataException("Not a PCM WAV file.");
                    channels = BitConverter.ToInt16(chunk, 2);
                    rate = BitConverter.ToInt32(chunk, 4);
                    bits = BitConverter.ToInt16(chunk, 14);
                }
            }
        }

        private static void WriteWavHeader(BinaryWriter writer, int channels, int rate, int dataLength)
        {
            writer.Write(Encoding.ASCII.GetBytes("RIFF"));
            writer.Write(36 + dataLength);
            writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            writer.Write(16);
            writer.Write((short)1);
            writer.Write((short)channels);
            writer.Write(rate);
            writer.Write(rate * channels * 2);
            writer.Write((short)(channels * 2));
            writer.Write((short)16);
            writer.Write(Encoding.ASCII.GetBytes("data"));
            writer.Write(dataLength);
        }
    }
}
