/*
 * Holds preset argument strings for audio encoding; each sets -y, a bitrate with -ab and a sample
 * rate with -ar.
 */
namespace VideoEncoder
{
    public class QuickAudioEncodingCommands
    {
        public QuickAudioEncodingCommands()
        {

        }

        public static string MP3192Kbps = @"-y -ab 192k -ar 44100";

        public static string MP3128Kbps = @"-y -ab 128k -ar 44100";

        public static string MP396Kbps = @"-y -ab 96k -ar 44100";

        public static string MP364Kbps = @"-y -ab 64k -ar 44100";

        public static string MP332Kbps = @"-y -ab 32k -ar 44100";

        /// <summary>
        /// Uses a 32000 Hz sample rate instead of 44100.
        /// </summary>
        public static string MP3128MKbps = @"-y -ab 128k -ar 32000";

        /// <summary>
        /// Also uses 48000 Hz and sets two channels with -ac 2.
        /// </summary>
        public static string MP256bps = @"-y -ar 48000 -ab 256k -ac 2";

        
    }
}
