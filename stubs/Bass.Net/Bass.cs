// Stand-in for the BASS audio library (Un4seen.Bass over bass.dll): files are decoded for real (WAV, MP3 through NLayer);
// the sound device and the microphone are not rebuilt: playback is silent on a real-time clock, recording hands over a tone.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Un4seen.Bass
{
    public static class Bass
    {
        private static readonly Dictionary<int, Channel> _streams = new Dictionary<int, Channel>();
        private static readonly Dictionary<int, Recorder> _recorders = new Dictionary<int, Recorder>();
        private static int _lastHandle;

        internal static Channel Stream(int handle)
        {
            lock (_streams)
            {
                Channel channel;
                _streams.TryGetValue(handle, out channel);
                return channel;
            }
        }

        private static Recorder Recording(int handle)
        {
            lock (_recorders)
            {
                Recorder recorder;
                _recorders.TryGetValue(handle, out recorder);
                return recorder;
            }
        }

        private static int NewHandle()
        {
            return Interlocked.Increment(ref _lastHandle);
        }

        public static bool BASS_Init(int device, int freq, BASSInit flags, int win, object clsid)
        {
            // Always true here; BASS itself fails when the device cannot be opened, and no sound
            // device is opened.
            return true;
        }

        public static bool BASS_Free()
        {
            lock (_streams)
                _streams.Clear();
            return true;
        }

        public static bool BASS_SetVolume(int volume)
        {
            return volume >= 0 && volume <= 100;
        }

        public static int BASS_PluginLoad(string file)
        {
            // Always 0, which BASS returns only when a plugin fails to load, so no plugin is ever
            // loaded.
            return 0;
        }

        public static int BASS_StreamCreateFile(string file, long offset, long length, BASSStream flags)
        {
            Channel channel = Channel.Decode(file, (flags & BASSStream.BASS_SAMPLE_FLOAT) != 0);
            if (channel == null)
                return 0;
            int handle = NewHandle();
            lock (_streams)
                _streams[handle] = channel;
            return handle;
        }

        public static bool BASS_StreamFree(int handle)
        {
            lock (_streams)
                return _streams.Remove(handle);
        }

        public static bool BASS_ChannelPlay(int handle, bool restart)
        {
            Channel channel = Stream(handle);
            if (channel == null)
                return false;
            channel.Play(restart);
            return true;
        }

        public static bool BASS_ChannelPause(int handle)
        {
            Channel channel = Stream(handle);
            return channel != null && channel.Pause();
        }

        public static bool BASS_ChannelStop(int handle)
        {
            Channel channel = Stream(handle);
            Recorder recorder = Recording(handle);
            if (channel != null)
                channel.Stop();
            else if (recorder != null)
                recorder.Stop();
            return channel != null || recorder != null;
        }

        public static BASSActive BASS_ChannelIsActive(int handle)
        {
            Channel channel = Stream(handle);
            Recorder recorder = Recording(handle);
            if (channel != null)
                return channel.State;
            return recorder != null && recorder.Running ? BASSActive.BASS_ACTIVE_PLAYING : BASSActive.BASS_ACTIVE_STOPPED;
        }

        public static long BASS_ChannelGetPosition(int handle)
        {
            Channel channel = Stream(handle);
            return channel == null ? -1 : channel.Frame * channel.BlockAlign;
        }

        public static long BASS_ChannelGetLength(int handle)
        {
            Channel channel = Stream(handle);
            return channel == null ? -1 : channel.Frames * channel.BlockAlign;
        }

        public static bool BASS_ChannelSetPosition(int handle, long pos)
        {
            Channel channel = Stream(handle);
            if (channel == null || pos < 0 || pos / channel.BlockAlign > channel.Frames)
                return false;
            channel.Frame = pos / channel.BlockAlign;
            return true;
        }

        public static long BASS_ChannelSeconds2Bytes(int handle, double pos)
        {
            Channel channel = Stream(handle);
            return channel == null ? -1 : (long)(pos * channel.Freq) * channel.BlockAlign;
        }

        public static float BASS_ChannelBytes2Seconds(int handle, long pos)
        {
            Channel channel = Stream(handle);
            return channel == null ? -1 : (float)pos / channel.BlockAlign / channel.Freq;
        }

        public static int BASS_ChannelGetData(int handle, IntPtr buffer, int length)
        {
            Channel channel = Stream(handle);
            return channel == null ? -1 : channel.GetData(handle, buffer, length);
        }

        public static unsafe int BASS_ChannelGetData(int handle, ref float buffer, int length)
        {
            fixed (float* data = &buffer)
                return BASS_ChannelGetData(handle, new IntPtr(data), length);
        }

        public static int BASS_ChannelSetDSP(int handle, DSPPROC proc, int user, int priority)
        {
            Channel channel = Stream(handle);
            if (channel == null)
                return 0;
            Dsp dsp = new Dsp { Handle = NewHandle(), User = user, Priority = priority, Proc = proc };
            int at = channel.Dsps.FindIndex(d => d.Priority < priority);
            channel.Dsps.Insert(at < 0 ? channel.Dsps.Count : at, dsp);
            return dsp.Handle;
        }

        public static int BASS_ChannelSetFX(int handle, BASSFXType type, int priority)
        {
            Channel channel = Stream(handle);
            if (channel == null)
                return 0;
            int fx = NewHandle();
            // The effect is only kept by its handle and never applied to the sound, unlike in
            // BASS.
            channel.Fx[fx] = null;
            return fx;
        }

        public static bool BASS_ChannelRemoveFX(int handle, int fx)
        {
            Channel channel = Stream(handle);
            return channel != null && channel.Fx.Remove(fx);
        }

        public static bool BASS_FXSetParameters(int handle, object par)
        {
            Channel channel = FxChannel(handle);
            if (channel != null)
                channel.Fx[handle] = par;
            return channel != null;
        }

        /// <summary>Copies the parameters last set on the FX into par (of the same type).</summary>
        public static bool BASS_FXGetParameters(int handle, object par)
        {
            Channel channel = FxChannel(handle);
            // Gives false until BASS_FXSetParameters has been called, where BASS returns the
            // effect's defaults.
            if (channel == null || channel.Fx[handle] == null)
                return false;
            foreach (System.Reflection.FieldInfo field in par.GetType().GetFields())
                field.SetValue(par, field.GetValue(channel.Fx[handle]));
            return true;
        }

        private static Channel FxChannel(int fx)
        {
            lock (_streams)
                foreach (Channel channel in _streams.Values)
                    if (channel.Fx.ContainsKey(fx))
                        return channel;
            return null;
        }

        public static bool BASS_RecordInit(int device)
        {
            // Always true, and no recording device is opened.
            return true;
        }

        public static int BASS_RecordStart(int freq, int chans, BASSRecord flags, RECORDPROC proc, int user)
        {
            int handle = NewHandle();
            lock (_recorders)
                _recorders[handle] = new Recorder(handle, freq, chans, (flags & BASSRecord.BASS_SAMPLE_8BITS) != 0, proc, user);
            return handle;
        }
    }
}
