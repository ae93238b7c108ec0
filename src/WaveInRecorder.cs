/*
 * The constructor starts BASS capture with Recording as callback, and Recording and Dispose share
 * the buffer, its fill count and the stopped flag under one lock, so a final hand-over never
 * overlaps a callback.
 */
using System;
using System.Runtime.InteropServices;
using Un4seen.Bass;

namespace PelnoNix
{
    public delegate void BufferDoneEventHandler(IntPtr data, int size);

    /// <summary>
    /// Records from an input device in the given format through BASS's recording calls, and hands every filled
    /// buffer of bufferSize bytes to doneProc; Dispose stops it, handing over the last (partly filled) buffer.
    /// </summary>
    public class WaveInRecorder : IDisposable
    {
        private readonly object locker = new object();
        private readonly BufferDoneEventHandler doneProc;
        /// <summary>
        /// Held in a field so the delegate stays reachable while BASS keeps its native pointer;
        /// without it the collector could free it during recording.
        /// </summary>
        private readonly RECORDPROC recordProc;
        private readonly byte[] buffer;
        private int filled;
        private int handle;
        private bool stopped;

        public WaveInRecorder(int device, WaveFormat format, int bufferSize, int bufferCount, BufferDoneEventHandler doneProc)
        {
            this.doneProc = doneProc;
            buffer = new byte[bufferSize];
            recordProc = new RECORDPROC(Recording);
            Bass.BASS_RecordInit(device);
            // Only an 8-bit format changes the flags; any other bit depth records in BASS's
            // default sample format.
            handle = Bass.BASS_RecordStart(format.nSamplesPerSec, format.nChannels, format.wBitsPerSample == 8 ? BASSRecord.BASS_SAMPLE_8BITS : BASSRecord.BASS_RECORD_DEFAULT, recordProc, 0);
        }

        private bool Recording(int channel, IntPtr data, int length, int user)
        {
            lock (locker)
            {
                for (int done = 0; done < length && !stopped; )
                {
                    // A block can span buffers: with a 4096-byte buffer holding 4000 bytes and 300
                    // arriving, 96 bytes fill it and are handed over, then the remaining 204 start
                    // the next buffer.
                    int part = Math.Min(length - done, buffer.Length - filled);
                    Marshal.Copy(new IntPtr(data.ToInt64() + done), buffer, filled, part);
                    filled += part;
                    done += part;
                    if (filled == buffer.Length) HandOver();
                }
                // Returning false makes BASS stop calling back and end the recording once Dispose
                // has set stopped.
                return !stopped;
            }
        }

        private void HandOver()
        {
            // The buffer is pinned only for the handler call and refilled from offset 0
            // afterwards, so doneProc must copy the data before returning.
            GCHandle pinned = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                doneProc(pinned.AddrOfPinnedObject(), filled);
            }
            finally
            {
                pinned.Free();
            }
            filled = 0;
        }

        public void Dispose()
        {
            lock (locker)
            {
                // A second Dispose does nothing; the lock makes Dispose wait for a running
                // callback, and stopped halts its copy loop.
                if (stopped) return;
                stopped = true;
                Bass.BASS_ChannelStop(handle);
                if (filled > 0) HandOver();
            }
        }
    }
}
