/*
 * Assigns each title banner screen an integer index. The values run from 0 for the email box to 19
 * for after ending, each one distinct and consecutive, so they can serve directly as positions in
 * a twenty-entry table.
 */
namespace Mystic.Config.Constants
{
    public static class TITLE_BANNER
    {
        // Email
        public static readonly int EMAIL_BOX = 0;

        public static readonly int DAY_LIST = 1;

        public static readonly int CHATROOM_LIST = 2;

        public static readonly int PHOTO_ALBUM = 3;

        public static readonly int SOUND_ALBUM = 4;

        public static readonly int MEMBERS = 5;

        public static readonly int TEXT_MESSAGE = 6;

        public static readonly int GUEST_LIST = 7;

        public static readonly int SETTING = 8;

        public static readonly int ITEM_SHOP = 9;

        public static readonly int NETWORKS = 10;

        public static readonly int CALL = 11;

        public static readonly int PROFILE = 12;

        public static readonly int SAVE = 13;

        public static readonly int LOAD = 14;

        public static readonly int MODE_SELECT = 15;

        public static readonly int EXTRA = 16;

        public static readonly int CHAT_HISTORY = 17;

        /// <summary>
        /// CALL_HISTORY at 18 and AFTER_ENDING at 19 close the run, so the twenty values cover 0
        /// through 19 with no gaps.
        /// </summary>
        public static readonly int CALL_HISTORY = 18;

        // after ending
        public static readonly int AFTER_ENDING = 19;
    }
}
