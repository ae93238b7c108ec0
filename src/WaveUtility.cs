using System;
using System.IO;

namespace PelnoNix
{
    /// <summary>
    /// Copies the samples of a wave to a destination, hiding a message in the lowest bit of the samples that a key chooses.
    /// </summary>
    public class WaveUtility
    {
        private WaveStream sourceStream;
        private Stream destinationStream;
        private int bytesPerSample;

        public WaveUtility(WaveStream sourceStream, Stream destinationStream)
        {
            this.sourceStream = sourceStream;
            this.destinationStream = destinationStream;
            bytesPerSample = sourceStream.Format.wBitsPerSample / 8;
        }

        /// <summary>
        /// Copies every sample of the source; the message's bits, lowest first, go into the lowest bit of the samples
        /// that the key chooses: each key byte (the key read round and round) is the number of samples passed over
        /// before the one that carries the next bit. A message longer than the wave can carry is cut where the wave ends.
        /// </summary>
        public void Hide(Stream messageStream, Stream keyStream)
        {
            byte[] sample = new byte[bytesPerSample];
            int message;
            bool waveLeft = true;
            while (waveLeft && (message = messageStream.ReadByte()) >= 0)
            {
                for (int bit = 0; bit < 8 && waveLeft; bit++)
                {
                    for (int skip = NextKey(keyStream); skip > 0 && waveLeft; skip--)
                    {
                        waveLeft = CopySample(sample);
                    }
                    if (waveLeft && (waveLeft = ReadSample(sample)))
                    {
                        sample[0] = (byte)((sample[0] & 0xFE) | ((message >> bit) & 1));
                        destinationStream.Write(sample, 0, sample.Length);
                    }
                }
            }
            while (waveLeft)
            {
                waveLeft = CopySample(sample);
            }
        }

        /// <summary>How many samples hiding messageLength bytes with this key needs; the key is left at position 0.</summary>
        public static long CheckKeyForMessage(Stream keyStream, long messageLength)
        {
            long samples = 0;
            for (long bit = 0; bit < messageLength * 8; bit++)
            {
                samples += NextKey(keyStream) + 1;
            }
            keyStream.Seek(0, SeekOrigin.Begin);
            return samples;
        }

        private static int NextKey(Stream keyStream)
        {
            int key = keyStream.ReadByte();
            if (key < 0)
            {
                keyStream.Seek(0, SeekOrigin.Begin);
                key = keyStream.ReadByte();
            }
            return key;
        }

        private bool ReadSample(byte[] sample)
        {
            return sourceStream.Read(sample, 0, sample.Length) == sample.Length;
        }

        private bool CopySample(byte[] sample)
        {
            if (!ReadSample(sample)) return false;
            destinationStream.Write(sample, 0, sample.Length);
            return true;
        }
    }
}
