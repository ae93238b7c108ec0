// Stand-in for the BASS audio library (Un4seen.Bass): the flags, states, callbacks and effect parameters the program names.
using System;

namespace Un4seen.Bass
{
    [Flags]
    public enum BASSInit
    {
        BASS_DEVICE_DEFAULT = 0,
        BASS_DEVICE_LATENCY = 0x100
    }

    [Flags]
    public enum BASSStream
    {
        BASS_SAMPLE_SOFTWARE = 0x10,
        BASS_SAMPLE_FX = 0x80,
        BASS_SAMPLE_FLOAT = 0x100
    }

    /// <summary>
    /// Numbered 0 to 5 in a row here, whereas BASS numbers its DX8 effects chorus 0, echo 3,
    /// flanger 4, gargle 5, parameq 7 and reverb 8.
    /// </summary>
    public enum BASSFXType
    {
        BASS_FX_CHORUS,
        BASS_FX_ECHO,
        BASS_FX_FLANGER,
        BASS_FX_GARGLE,
        BASS_FX_PARAMEQ,
        BASS_FX_REVERB
    }

    /// <summary>
    /// No stalled state here and paused is 2, whereas BASS has stalled as 2 and paused as 3.
    /// </summary>
    public enum BASSActive
    {
        BASS_ACTIVE_STOPPED,
        BASS_ACTIVE_PLAYING,
        BASS_ACTIVE_PAUSED
    }

    public enum BASSRecord
    {
        BASS_RECORD_DEFAULT = 0,
        BASS_SAMPLE_8BITS = 1
    }

    public enum BASSFXPhase
    {
        BASS_FX_PHASE_NEG_90 = 1
    }

    public delegate void DSPPROC(int handle, int channel, IntPtr buffer, int length, int user);

    public delegate bool RECORDPROC(int handle, IntPtr buffer, int length, int user);

    public delegate void DOWNLOADPROC(IntPtr buffer, int length, int user);

    public delegate void SYNCPROC(int handle, int channel, int data, int user);

    public class BASS_FXCHORUS
    {
        public float fWetDryMix, fDepth, fFeedback, fFrequency, fDelay;
        public int lWaveform;
        public BASSFXPhase lPhase;

        public BASS_FXCHORUS(float wetDryMix, float depth, float feedback, float frequency, int waveform, float delay, BASSFXPhase phase)
        {
            fWetDryMix = wetDryMix;
            fDepth = depth;
            fFeedback = feedback;
            fFrequency = frequency;
            lWaveform = waveform;
            fDelay = delay;
            lPhase = phase;
        }
    }

    public class BASS_FXFLANGER
    {
        public float fWetDryMix, fDepth, fFeedback, fFrequency, fDelay;
        public int lWaveform;
        public BASSFXPhase lPhase;

        public BASS_FXFLANGER(float wetDryMix, float depth, float feedback, float frequency, int waveform, float delay, BASSFXPhase phase)
        {
            fWetDryMix = wetDryMix;
            fDepth = depth;
            fFeedback = feedback;
            fFrequency = frequency;
            lWaveform = waveform;
            fDelay = delay;
            lPhase = phase;
        }
    }

    public class BASS_FXECHO
    {
        public float fWetDryMix, fFeedback, fLeftDelay, fRightDelay;
        public bool lPanDelay;

        public BASS_FXECHO(float wetDryMix, float feedback, float leftDelay, float rightDelay, bool panDelay)
        {
            fWetDryMix = wetDryMix;
            fFeedback = feedback;
            fLeftDelay = leftDelay;
            fRightDelay = rightDelay;
            lPanDelay = panDelay;
        }
    }

    public class BASS_FXREVERB
    {
        public float fInGain, fReverbMix, fReverbTime, fHighFreqRTRatio;

        public BASS_FXREVERB(float inGain, float reverbMix, float reverbTime, float highFreqRTRatio)
        {
            fInGain = inGain;
            fReverbMix = reverbMix;
            fReverbTime = reverbTime;
            fHighFreqRTRatio = highFreqRTRatio;
        }
    }

    public class BASS_FXGARGLE
    {
        public int dwRateHz, dwWaveShape;

        public BASS_FXGARGLE(int rateHz, int waveShape)
        {
            dwRateHz = rateHz;
            dwWaveShape = waveShape;
        }
    }

    public class BASS_FXPARAMEQ
    {
        public float fCenter, fBandwidth, fGain;

        public BASS_FXPARAMEQ(float center, float bandwidth, float gain)
        {
            fCenter = center;
            fBandwidth = bandwidth;
            fGain = gain;
        }
    }
}
