// Stand-in for Aumplib's MadlldlibWrapper (the madlldlib MP3 decoder's callback types), used by Aumpel's MP3 to WAV conversion.
namespace Arbingersys.Audio.Aumplib
{
    public class MadlldlibWrapper
    {
        /// <summary>The header of the frames being decoded.</summary>
        public struct mad_header
        {
            /// <summary>
            /// Only samplerate is kept; libmad's header has more fields.
            /// </summary>
            public uint samplerate;
        }

        /// <summary>Called as frames are decoded, with the frames decoded and the PCM bytes written so far; false stops.</summary>
        public delegate bool Callback(uint frameCount, uint byteCount, ref mad_header mh);
    }
}
