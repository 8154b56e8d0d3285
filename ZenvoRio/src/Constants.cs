/*
 * Length limits for chat voice and video recordings.
 */
namespace ZenvoRio
{
    public static class Constants
    {
        public static int MIN_CHAT_VOICE_SECONDS = 1;
        public static double MIN_CHAT_VIDEO_SECONDS = 1;
        public static int MAX_CHAT_VOICE_SECONDS = 300;
        /// <summary>
        /// 300 seconds become 300500: milliseconds plus 500.
        /// </summary>
        public static int MAX_CHAT_VOICE_LENGTH = MAX_CHAT_VOICE_SECONDS * 1000 + 500;
    }
}
