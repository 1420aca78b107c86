/*
 * Groups small configuration values in nested static classes: accepted locale codes, file and
 * folder names for stored data, a name-to-index map for phone backgrounds, and relative paths for
 * sound and text resources. The list and the map are built from fields declared above them in the
 * same class.
 */
namespace Mystic.Config.Constants
{
    public static class LOCALE
    {
        public static readonly string KOREAN = "ko_KR";
        public static readonly string ENGLISH = "en_US";

        /// <summary>
        /// ACCEPTED is built from KOREAN and ENGLISH, which must stay declared above it. A Contains
        /// test against it accepts only these two codes.
        /// </summary>
        public static readonly System.Collections.Generic.List<string> ACCEPTED = new System.Collections.Generic.List<string>
        {
            KOREAN,
            ENGLISH,
        };
    }

    public static class STORAGE
    {
        public static readonly string TIME_STORE = "time-store.bin";

        public static class PERSISTENT
        {
            public static readonly string BASE_PATH = "persistent";
            public static readonly string TEMP_PATH = "temp";
            /// <summary>
            /// This is a composite format pattern: string.Format fills {0}, so a value of slot1
            /// gives slot1-save.
            /// </summary>
            public static readonly string SAVE_PATH = "{0}-save";

            public static readonly string TEXT_MESSAGE = "text_message.bin";
            public static readonly string PHONE_CALL = "phone_call.bin";
            public static readonly string SCRIPT = "script.bin";
            public static readonly string EMAIL = "email.bin";
            public static readonly string HEART = "heart.bin";

            public static readonly string SAVE_STATE = "save_state.bin";
            public static readonly string START_TIME = "start_time.bin";

            public static class PHOTO
            {
                public static readonly string PATH = "profile-photo";
                public static readonly string DEFAULT = "default.png";
                public static readonly int MAX_SIZE = 150;
            }

            public static class TEMP
            {
                public static readonly string FILE = "album.png";
            }
        }
    }

    public static class PHONE_BG
    {
        /// <summary>
        /// COMMON and HACKER are not readonly, so they can be reassigned. MAP copies the int values
        /// at initialization, so a later change to COMMON leaves MAP["common"] unchanged.
        /// </summary>
        public static int COMMON = 0;
        public static int HACKER = 1;

        public static System.Collections.Generic.Dictionary<string, int> MAP = new System.Collections.Generic.Dictionary<string, int>
        {
            {"common", COMMON},
            {"hacker", HACKER},
        };
    }

    public static class LOCAL_SFX
    {
        public static readonly string PATH = "Sound/Sfx/";
    }

    public static class LOCAL_TEXT
    {
        public static readonly string TIPS_KO_PATH = "TipText/tipText_ko";
        public static readonly string TIPS_EN_PATH = "TipText/tipText_en";
        public static readonly string PHONE_CALL_PATH = "PhoneConversation/phoneCallTitle_ko";
    }
}
