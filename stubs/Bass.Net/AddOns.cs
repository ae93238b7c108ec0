// Stand-in for the BASS add-ons the program names (WMA, Tags): of WMA it asks the encoder's rates, and no WMA encoder is here.
namespace Un4seen.Bass.AddOn.Wma
{
    public enum BASSWMAEncode
    {
        BASS_WMA_ENCODE_DEFAULT = 0
    }

    public static class BassWma
    {
        public static int[] BASS_WMA_EncodeGetRates(int freq, int chans, BASSWMAEncode flags)
        {
            return null;
        }
    }
}

namespace Un4seen.Bass.AddOn.Tags
{
    public class TAG_INFO
    {
    }
}
