/*
 * Holds reward amounts for joining and for the Android and iOS events, together with each
 * platform's event date string.
 */
namespace Mystic.Config.Constants
{
    public static class REWARD
    {
        public static readonly int JOIN = 30;

        public static readonly int EVENT_ANDROID = 50;

        public static readonly int EVENT_IOS = 50;

        // DATE_EVENT : yy/mm/dd
        public static readonly string DATE_EVENT_ANDROID = "16/07/11";

        public static readonly string DATE_EVENT_IOS = "00/00/00";
    }
}
