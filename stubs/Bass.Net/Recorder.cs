// Stand-in for a BASS recording channel: no microphone is read; a background thread hands the RECORDPROC,
// about every 100 ms and in real time, 16-bit PCM (8-bit unsigned with BASS_SAMPLE_8BITS) of a steady 440 Hz tone at half scale.
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace Un4seen.Bass
{
    internal class Recorder
    {
        private volatile bool _stopped;

        public Recorder(int handle, int freq, int chans, bool eightBits, RECORDPROC proc, int user)
        {
            new Thread(() => Run(handle, freq, chans, eightBits, proc, user)) { IsBackground = true }.Start();
        }

        public bool Running
        {
            get { return !_stopped; }
        }

        public void Stop()
        {
            _stopped = true;
        }

        private void Run(int handle, int freq, int chans, bool eightBits, RECORDPROC proc, int user)
        {
            Stopwatch clock = Stopwatch.StartNew();
            long sent = 0;
            while (!_stopped)
            {
                Thread.Sleep(100);
                long due = (long)(clock.Elapsed.TotalSeconds * freq);
                short[] pcm = new short[(due - sent) * chans];
                for (int i = 0; i < pcm.Length; i++)
                    pcm[i] = (short)(16384 * Math.Sin(2 * Math.PI * 440 * (sent + i / chans) / freq));
                sent = due;
                Array data = eightBits ? (Array)Array.ConvertAll(pcm, s => (byte)(128 + (s >> 8))) : pcm;
                GCHandle pin = GCHandle.Alloc(data, GCHandleType.Pinned);
                try
                {
                    if (!_stopped && !proc(handle, pin.AddrOfPinnedObject(), Buffer.ByteLength(data), user))
                        _stopped = true;
                }
                finally
                {
                    pin.Free();
                }
            }
        }
    }
}
