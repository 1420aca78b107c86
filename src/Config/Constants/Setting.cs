/*
 * Defines preference key strings, the values they start at and ringtone sound names. PREFS holds
 * the dotted keys, DEFAULT mirrors many of them by name with starting values, and PUSH lists sound
 * folders and file names. Some PUSH lists are built by prefixing the shared *_CLEAR names, which
 * makes declaration order matter.
 */
using System.Collections.Generic;

namespace Mystic.Config.Constants
{
    public static class SETTING
    {
        /// <summary>
        /// The key is the string value, not the field name. Editing a value, spelling included,
        /// means reads through this field no longer find data stored under the old string.
        /// </summary>
        public static class PREFS
        {
            public static readonly string TRY_BUY_NEXT_DAY = "prefs.buy_next_day";
			public static readonly string TWITTER_NOTICE = "prefs.twitter_notice";

			public static readonly string LOCALE = "prefs.locale";

            public static readonly string REFERRING_LEVEL = "prefs.referring_level";
            public static readonly string DEFAULT_PROFILE_PHOTO = "prefs.default_profile_photo";

            public static readonly string OPENING_MOVIE = "prefs.see_pening_movie";

			public static readonly string BACKUP_DATE_TIME = "prefs.backup_datetime";

			public static class SOUND
            {
                public static readonly string BGM = "prefs.sound.bgm";
                public static readonly string SFX = "prefs.sound.sfx";
                /// <summary>
                /// "prefs.sound.voice" is a prefix of every per-character key below, so a prefix
                /// search for VOICE also returns those.
                /// </summary>
                public static readonly string VOICE = "prefs.sound.voice";
                public static readonly string CHARACTER_VOICE = "prefs.sound.character_voice";

                public static readonly string JUMIN   = "prefs.sound.voice.jumin";
                public static readonly string ZEN     = "prefs.sound.voice.zen";
                public static readonly string SEVEN   = "prefs.sound.voice.seven";
                public static readonly string YOOSUNG = "prefs.sound.voice.yoosung";
                public static readonly string JAEHEE  = "prefs.sound.voice.jaehee";
                public static readonly string OTHER   = "prefs.sound.voice.other";
                public static readonly string EXTRA   = "prefs.sound.voice.extra";
            }

            public static class PUSH
            {
                public static readonly string MESSAGE       = "prefs.push.message";
                public static readonly string MESSAGE_SOUND = "prefs.push.message_sound";
                public static readonly string PHONE         = "prefs.push.phone";
                public static readonly string PHONE_SOUND   = "prefs.push.phone_sound";
                public static readonly string EMAIL         = "prefs.push.email";
                public static readonly string EMAIL_SOUND   = "prefs.push.email_sound";
                public static readonly string CHATROOM   = "prefs.push.chatroom";
            }

            /// <summary>
            /// Within SETTING this name hides the namespace-level CHAT class, so the chat constants
            /// must be written Mystic.Config.Constants.CHAT here.
            /// </summary>
            public static class CHAT
            {
                public static readonly string DELAY_SPEED = "prefs.delay_speed";
                public static readonly string MAX_BUBBLES = "prefs.chat.max_bubbles";
            }
        }

		/// <summary>
		/// These pair with PREFS keys by name only (DEFAULT.SOUND.BGM with PREFS.SOUND.BGM); no
		/// code here links a key to its default.
		/// </summary>
		public static class DEFAULT
        {
            /// <summary>
            /// Kept as the text "01" so the leading zero survives; as an int it would read 1.
            /// </summary>
            public static readonly string PROFILE_PHOTO = "01";

            public static class SOUND
            {
                public static readonly float BGM = 0.7f;
                public static readonly float SFX = 0.7f;
                public static readonly float VOICE = 1.0f;

				public static readonly int   JUMIN   = 1;
                public static readonly int   ZEN     = 1;
                public static readonly int   SEVEN   = 1;
                public static readonly int   YOOSUNG = 1;
                public static readonly int   JAEHEE  = 1;
                public static readonly int   OTHER   = 1;
                public static readonly int   EXTRA   = 1;
            }

            public static class PUSH
            {
                /// <summary>
                /// The switch values are ints, all 1. Each *_SOUND default repeats the literal in
                /// PUSH.DEFAULT_SOUND rather than reading it, so the two can drift apart.
                /// </summary>
                public static readonly int MESSAGE       = 1;
                public static readonly string MESSAGE_SOUND = "basic_default";
                public static readonly int PHONE         = 1;
                public static readonly string PHONE_SOUND   = "basic_default";
                public static readonly int EMAIL         = 1;
                public static readonly string EMAIL_SOUND   = "basic_default";
                public static readonly int CHATROOM         = 1;
            }
        }

        public static class PUSH
        {
            public static readonly string DEFAULT_SOUND = "basic_default";
            /// <summary>
            /// The folders end in a slash, so a sound name appends directly: PHONE_PATH + "basic_h"
            /// gives "Sound/Ringtone/Phone/basic_h".
            /// </summary>
            public static readonly string EMAIL_PATH = "Sound/Ringtone/Email/";
            public static readonly string PHONE_PATH = "Sound/Ringtone/Phone/";
            public static readonly string TEXT_PATH = "Sound/Ringtone/Text/";

            public static readonly string[] SOUNDS_BASIC = new string[]
            {
                "basic_default",
                "basic_h",
                "basic_g",
                "basic_s",
                "basic_y",
                "basic_j",
            };
            /// <summary>
            /// These must stay above the lists that use them, because static initializers run in
            /// textual order. A null string concatenates as empty, so "t_" plus an uninitialized
            /// field would give just "t_".
            /// </summary>
            public static readonly string SOUNDS_JUMIN_CLEAR = "clear_h";
            public static readonly string SOUNDS_ZEN_CLEAR = "clear_g";
            public static readonly string SOUNDS_SEVEN_CLEAR = "clear_s";
            public static readonly string SOUNDS_YOOSUNG_CLEAR = "clear_y";
            public static readonly string SOUNDS_JAEHEE_CLEAR = "clear_j";
            public static readonly string SOUNDS_UNKNOWN_CLEAR = "clear_u";
            public static readonly string SOUNDS_V_CLEAR = "clear_v";

            /// <summary>
            /// Holds seven entries built as "t_" + name, e.g. "t_clear_h". Their order follows the
            /// fields above, so index 5 is t_clear_u and index 6 is t_clear_v.
            /// </summary>
            public static readonly List<string> MESSAGE_CLEAR_SOUND_MAP = new List<string>
            {
                "t_" + SOUNDS_JUMIN_CLEAR,
                "t_" + SOUNDS_ZEN_CLEAR,
                "t_" + SOUNDS_SEVEN_CLEAR,
                "t_" + SOUNDS_YOOSUNG_CLEAR,
                "t_" + SOUNDS_JAEHEE_CLEAR,
                "t_" + SOUNDS_UNKNOWN_CLEAR,
                "t_" + SOUNDS_V_CLEAR,
            };

            /// <summary>
            /// Ten names, two per letter, in the order h, s, g, y, j. That differs from
            /// SOUNDS_BASIC's h, g, s, y, j, so positions in one do not line up with the other.
            /// </summary>
            public static readonly string[] MESSAGE_SOUNDS_VIP = new []
            {
                "vip_h_1",
                "vip_h_2",
                "vip_s_1",
                "vip_s_2",
                "vip_g_1",
                "vip_g_2",
                "vip_y_1",
                "vip_y_2",
                "vip_j_1",
                "vip_j_2",
            };

            public static readonly string[] EMAIL_DEFALT_SOUND_MAP = new []
            {
                "default_1",
                "default_2",
                "default_3",
			};
            /// <summary>
            /// Uses the same seven-entry order as MESSAGE_CLEAR_SOUND_MAP with an "e_" prefix, so
            /// one index picks matching entries in both lists, e.g. "e_clear_v" at 6.
            /// </summary>
            public static readonly List<string> EMAIL_CLEAR_SOUND_MAP = new List<string>
            {
                "e_" + SOUNDS_JUMIN_CLEAR,
                "e_" + SOUNDS_ZEN_CLEAR,
                "e_" + SOUNDS_SEVEN_CLEAR,
                "e_" + SOUNDS_YOOSUNG_CLEAR,
                "e_" + SOUNDS_JAEHEE_CLEAR,
                "e_" + SOUNDS_UNKNOWN_CLEAR,
                "e_" + SOUNDS_V_CLEAR,
            };

            /// <summary>
            /// Has only five entries, without the unknown and V names and with no prefix. Index 5
            /// or 6, valid in the two lists above, throws ArgumentOutOfRangeException from the List
            /// indexer here.
            /// </summary>
            public static readonly List<string> PHONE_CLEAR_SOUND_MAP = new List<string>
            {
                SOUNDS_JUMIN_CLEAR,
                SOUNDS_ZEN_CLEAR,
                SOUNDS_SEVEN_CLEAR,
                SOUNDS_YOOSUNG_CLEAR,
                SOUNDS_JAEHEE_CLEAR,
			};

			/// <summary>
			/// Holds the same ten names in the same order as MESSAGE_SOUNDS_VIP, but it is a
			/// separate array, so changing one does not change the other.
			/// </summary>
			public static readonly string[] PHONE_SOUNDS_VIP = new []
            {
                "vip_h_1",
                "vip_h_2",
                "vip_s_1",
                "vip_s_2",
                "vip_g_1",
                "vip_g_2",
                "vip_y_1",
                "vip_y_2",
                "vip_j_1",
                "vip_j_2",
            };
        }
    }
}
