/*
 * Defines the text vocabulary of the chat scripts and the values that go with it. It covers
 * bracketed command names and their separators, backslash short codes, regex source strings that
 * match those codes literally, sizes, font values, speaker sprite indexes and rich-text tags.
 * Everything is a static readonly value or a collection built at type initialization. Many strings
 * are built from other fields (START, END, PREFIX, the long command names), and static
 * initializers run top to bottom, so declaration order is part of correctness. Several codes are
 * prefixes of longer ones, so matching order matters wherever they are scanned.
 */
using System.Collections.Generic;

namespace Mystic.Config.Constants
{
    public static class CHAT
    {
        public static readonly string DIALOGUE_PATH = "Dialogue/";

        public static class SELECT_COURSE
        {
            public static readonly int AUTO = 0; //default
            public static readonly int MANUAL = 1;
        }

        public static class BUBBLE
        {
            public static readonly int SMALL  = 0;
            public static readonly int MEDIUM = 1;
            public static readonly int LARGE  = 2;

            public static class QUANTITY
            {
                public static readonly int LOW    = 30;
                public static readonly int MEDIUM = 50;
                public static readonly int HIGH   = 70;
            }
        }

        public static class DELAY
        {
            public static readonly float DEFAULT_TIME  = 1f; //seconds
            public static readonly int   DEFAULT_COUNT = 10;
        }

        /// <summary>
        /// Each double equals the fraction in its name: 1 / 10000 = 0.0001, 1 / 200 = 0.005, 1 / 10
        /// = 0.1 and 3 / 10 = 0.3. Keep that match when adding entries.
        /// </summary>
        public static class PROBABILITY
        {
            public static readonly double ONE_IN_10000 = 0.0001;
            public static readonly double ONE_IN_200   = 0.005;
            public static readonly double ONE_IN_10    = 0.1;
            public static readonly double THREE_IN_10  = 0.3;
        }

        public static class COMMAND_SYNTAX
        {
            public static readonly char DELIMITER = ';';
            public static readonly char ID_END    = ':';
            public static readonly char START     = '[';
            public static readonly char END       = ']';
            /// <summary>
            /// CLOSE is START followed by '/', but it is written as a literal, so changing START
            /// does not update it.
            /// </summary>
            public static readonly string CLOSE   = "[/";

            /// <summary>
            /// These names must stay above SELF_CLOSING_COMMANDS, which copies them; a static field
            /// read before its initializer runs is still null. The names mix casings ("Time",
            /// "DELAY", "std"), so scripts must carry the exact text of each value.
            /// </summary>
            public static readonly string TIME       = "Time";
            /// <summary>
            /// TIME_OFF and TIME_ON both begin with TIME ("Time"), so a StartsWith(TIME) test also
            /// matches them. Test the longer names first or compare whole names.
            /// </summary>
            public static readonly string TIME_OFF   = "TimeOff";
            public static readonly string TIME_ON    = "TimeOn";
            public static readonly string BGM        = "Bgm";
            public static readonly string PHONE_BG   = "PhoneBg";
            public static readonly string BACKGROUND = "Bg";
            public static readonly string NOTIFICATION = "Notification";
            public static readonly string SELECT     = "Select0";
            public static readonly string SELECT_END = "SelectEnd";
            public static readonly string DELAY      = "DELAY";
            public static readonly string GAME_OVER  = "GameOver";
            public static readonly string PLUS       = "PLUS";
            public static readonly string MINUS      = "MINUS";
            public static readonly string IMG        = "IMG";
            public static readonly string ICON       = "ICON";
            public static readonly string EMOTICON   = "EMOTICON";
            public static readonly string ADD        = "Add";
            public static readonly string MSG        = "MSG";
            public static readonly string VN_START   = "VN_START";
            public static readonly string VN_END     = "VN_END";
            public static readonly string SFX        = "SFX";
            public static readonly string ANI        = "Ani";
            public static readonly string BRANCH     = "BRANCH";

            /// <summary>
            /// SHORT below puts a backslash in front of these same values, so changing one changes
            /// both the long and the short form.
            /// </summary>
            public static readonly string SHOW_STANDING    = "std";
            public static readonly string EXPRESS_STANDING = "exp";
            public static readonly string DISMISS_STANDING = "dis";

            public static readonly string PARTIAL_VOICE = "voicep";

            public static readonly string SPEAKER_BOX = "sb";
            public static readonly string SWAP        = "swap";
            public static readonly string MOVE        = "move";
            public static readonly string SLIDE_OUT   = "slideout";
            public static readonly string FADE_OUT    = "FadeOut";
            public static readonly string FADE_IN     = "FadeIn";
            public static readonly string COMMENT     = "//";
            /// <summary>
            /// "//V" starts with COMMENT "//", so any StartsWith(COMMENT) test also matches these
            /// lines; the longer marker has to be tested first to tell them apart.
            /// </summary>
            public static readonly string VISUAL_NOVEL_COMMENT = "//V";
			public static readonly string PLAY_GOODENDING_MOVIE = "PlayGoodEndingMovie";

            /// <summary>
            /// These are the literal tags START + name + END, e.g. "[B]". The REGEX class below
            /// holds escaped forms of the same text for use as patterns.
            /// </summary>
            public static readonly string BOLD_OPEN  = "[B]";
            public static readonly string BOLD_CLOSE = "[/B]";
            public static readonly string LARGE_OPEN  = "[LARGE]";
            public static readonly string LARGE_CLOSE = "[/LARGE]";

            /// <summary>
            /// "[LLD]" does not contain "[LD]", because the bracket sits before the first L, so
            /// plain substring searches for the two tags do not overlap.
            /// </summary>
            public static readonly string LONG_LONG_DELAY = "[LLD]";
            public static readonly string LONG_DELAY  = "[LD]";
            public static readonly string SHORT_DELAY = "[SD]";

            /* NOTE: self-closing commands are commands that
             * only require a command name and do not have data that goes along with it. 
             * */
            public static readonly List<string> SELF_CLOSING_COMMANDS = new List<string>
            {
                TIME,
                PHONE_BG,
                BACKGROUND,
                DELAY,
                PLUS,
                MINUS,
                IMG,
                MSG,
                EMOTICON,
                ADD,
                VN_START,
                VN_END,
                GAME_OVER,
            };

            /// <summary>
            /// Each code is PREFIX plus a short name, so PREFIX must be declared first. Read before
            /// its initializer runs, a char holds '\0', and every code would start with that
            /// instead.
            /// </summary>
            public static class SHORT
            {
                /// <summary>
                /// '\\' in C# is one backslash character, so SHOW_STANDING below is the four
                /// characters \std.
                /// </summary>
                public static readonly char PREFIX = '\\';

                public static readonly string SHOW_STANDING    = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHOW_STANDING;
                public static readonly string EXPRESS_STANDING = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.EXPRESS_STANDING;
                public static readonly string DISMISS_STANDING = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.DISMISS_STANDING;

                /// <summary>
                /// Several codes are prefixes of others: \b begins \bd, \bs, \bm, \bl, \bb and \bf;
                /// \l begins \lld and \ld; \s begins \sd and \std; and each \bs, \bl, \bb, \bf
                /// begins its "2" variant. A scan that tries shorter codes first would split the
                /// longer ones, so match the longest first or check the following character.
                /// </summary>
                public static readonly string BOLD      = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "b";
                public static readonly string LARGE     = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "l";
                public static readonly string UNDERLINE = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "u";

                public static readonly string LONG_LONG_DELAY = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "lld";
                public static readonly string LONG_DELAY      = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "ld";
                public static readonly string SHORT_DELAY     = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "sd";

                /// <summary>
                /// The four font codes are \f plus one letter, so none is a prefix of another.
                /// </summary>
                public static readonly string FONT_NANUM_MYEONGJO = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "fm";
                public static readonly string FONT_NANUM_PEN      = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "fp";
                public static readonly string FONT_HANNA          = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "fh";
                public static readonly string FONT_SEOUL_NAMSAN   = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "fs";

                public static readonly string SHAKE = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "s";

                public static readonly string BUBBLE_DREAM  = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "bd";
                public static readonly string BUBBLE_SPIKY  = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "bs";
                public static readonly string BUBBLE_MOO    = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "bm";
                public static readonly string BUBBLE_LOVE   = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "bl";
                public static readonly string BUBBLE_BUBBLY = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "bb";
                public static readonly string BUBBLE_FANCY  = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "bf";
                public static readonly string BUBBLE_BIG_SPIKY  = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "bs2";
                public static readonly string BUBBLE_BIG_LOVE   = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "bl2";
                public static readonly string BUBBLE_BIG_BUBBLY = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "bb2";
                public static readonly string BUBBLE_BIG_FANCY  = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "bf2";

                public static readonly string ANIMATION_SPEECHLESS = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "ad";
                public static readonly string ANIMATION_LIGHTNING  = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "al";
                public static readonly string ANIMATION_HEART      = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "ah";
                public static readonly string ANIMATION_ANNOYED    = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + "aa";

                public static readonly string PARTIAL_VOICE = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.PARTIAL_VOICE;

                /// <summary>
                /// Each pattern puts one more PREFIX before the short code, giving text such as
                /// \\b. In regex syntax \\ matches one literal backslash, so the pattern finds the
                /// script text \b, where \b alone would mean a word boundary. The prefix overlaps
                /// noted for SHORT still apply here.
                /// </summary>
                public static class REGEX
                {
                    public static readonly string BOLD      = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.BOLD;
                    public static readonly string LARGE     = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.LARGE;
                    public static readonly string UNDERLINE = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.UNDERLINE;

                    /// <summary>
                    /// The pattern \\ld cannot match inside \lld, because there the backslash is
                    /// followed by two l's. The LARGE pattern \\l does match the start of both.
                    /// </summary>
                    public static readonly string LONG_LONG_DELAY = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.LONG_LONG_DELAY;
                    public static readonly string LONG_DELAY      = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.LONG_DELAY;
                    public static readonly string SHORT_DELAY     = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.SHORT_DELAY;

                    public static readonly string FONT_NANUM_MYEONGJO = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.FONT_NANUM_MYEONGJO;
                    public static readonly string FONT_NANUM_PEN      = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.FONT_NANUM_PEN;
                    public static readonly string FONT_HANNA          = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.FONT_HANNA;
                    public static readonly string FONT_SEOUL_NAMSAN   = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.FONT_SEOUL_NAMSAN;

                    public static readonly string SHAKE = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.SHAKE;

                    public static readonly string BUBBLE_DREAM  = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_DREAM;
                    public static readonly string BUBBLE_SPIKY  = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_SPIKY;
                    public static readonly string BUBBLE_MOO    = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_MOO;
                    public static readonly string BUBBLE_LOVE   = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_LOVE;
                    public static readonly string BUBBLE_BUBBLY = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_BUBBLY;
                    public static readonly string BUBBLE_FANCY  = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_FANCY;
                    public static readonly string BUBBLE_BIG_SPIKE  = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_BIG_SPIKY;
                    public static readonly string BUBBLE_BIG_LOVE   = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_BIG_LOVE;
                    public static readonly string BUBBLE_BIG_BUBBLY = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_BIG_BUBBLY;
                    public static readonly string BUBBLE_BIG_FANCY  = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_BIG_FANCY;

                    public static readonly string ANIMATION_SPEECHLESS = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.ANIMATION_SPEECHLESS;
                    public static readonly string ANIMATION_LIGHTNING  = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.ANIMATION_LIGHTNING;
                    public static readonly string ANIMATION_HEART      = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.ANIMATION_HEART;
                    public static readonly string ANIMATION_ANNOYED    = CHAT.COMMAND_SYNTAX.SHORT.PREFIX + CHAT.COMMAND_SYNTAX.SHORT.ANIMATION_ANNOYED;
                }
            }

            /// <summary>
            /// Putting "\\" before each bracket turns BOLD_OPEN into \[B\], which matches the
            /// literal text [B] rather than a character class holding B.
            /// </summary>
            public static class REGEX
            {
                /// <summary>
                /// These patterns are built from START and END, while the literal tags above are
                /// spelled out by hand. Changing START or END therefore alters these patterns but
                /// not those literals.
                /// </summary>
                public static readonly string BOLD_OPEN  = "\\" + CHAT.COMMAND_SYNTAX.START + "B\\" + CHAT.COMMAND_SYNTAX.END;
                public static readonly string BOLD_CLOSE = "\\" + CHAT.COMMAND_SYNTAX.START + "/B\\" + CHAT.COMMAND_SYNTAX.END;

                public static readonly string LARGE_OPEN  = "\\" + CHAT.COMMAND_SYNTAX.START + "LARGE\\" + CHAT.COMMAND_SYNTAX.END;
                public static readonly string LARGE_CLOSE = "\\" + CHAT.COMMAND_SYNTAX.START + "/LARGE\\" + CHAT.COMMAND_SYNTAX.END;

                public static readonly string LONG_LONG_DELAY = "\\" + CHAT.COMMAND_SYNTAX.START + "LLD\\" + CHAT.COMMAND_SYNTAX.END;
                public static readonly string LONG_DELAY  = "\\" + CHAT.COMMAND_SYNTAX.START + "LD\\"  + CHAT.COMMAND_SYNTAX.END;
                public static readonly string SHORT_DELAY = "\\" + CHAT.COMMAND_SYNTAX.START + "SD\\"  + CHAT.COMMAND_SYNTAX.END;
            }
        }

        public static class COMMAND
        {
            public static class IMG
            {
                /// <summary>
                /// 160 by 240 is a 2:3 width-to-height ratio.
                /// </summary>
                public static readonly int WIDTH  = 160;
                public static readonly int HEIGHT = 240; //relies on 180 as baseline
            }

            public static class ICON
            {
                public static readonly string ADDRESS = "address";
                public static readonly string NUMBERS = "numbers";
                public static readonly int WIDTH = 213;
                public static readonly int HEIGHT = 79; //relies on 180 as baseline
            }

            public static class STANDING
            {
                /// <summary>
                /// "m" is a prefix of "m2", so position arguments need whole-string comparison; a
                /// StartsWith("m") test would read m2 as m.
                /// </summary>
                public static readonly string LEFT    = "l";
                public static readonly string MIDDLE  = "m";
                public static readonly string MIDDLE2 = "m2";
                public static readonly string RIGHT   = "r";
            }

            public static class SPEAKER_BOX
            {
                public static readonly string HIDE    = "hide";
                public static readonly string SHOW    = "show";
            }

            public static class AUDIO
            {
                public static readonly string START   = "s";
                public static readonly string END     = "e";
            }

            public static class ANI
            {
                public static readonly string FLASH   = "flash";
            }

            public static class EMOTICON
            {
                public static readonly int WIDTH  = 187;
                public static readonly int HEIGHT = 187; //relies on 180 as baseline
            }

            public static class FONT
            {
                /// <summary>
                /// NO_BOLD (0) and BOLD (0.17) are two values of one float setting, not flags.
                /// LARGE_SIZE 30 is about 1.43 times NORMAL_SIZE 21.
                /// </summary>
                public static readonly float NO_BOLD     =  0f;
                public static readonly float LARGE_SIZE  =  30f;
                public static readonly float NORMAL_SIZE =  21f;
                public static readonly float BOLD        =  0.17f;
                public static readonly float LINE_SPACING = 10f;
                public static readonly float CHARACTER_SPACING = 0f;
            }
        }

        public static class SPEECH
        {
            /// <summary>
            /// This is a .NET custom format: HH is the 24-hour hour with two digits and mm the
            /// minutes, so 9:05 PM formats as "21:05". NO_TIME has the same five-character width.
            /// </summary>
            public static readonly string TIME_FORMAT = "HH:mm";
            public static readonly string NO_TIME = "--:--";

            public static readonly int RIGHT_PADDING = 20;
            public static readonly int BOTTOM_PADDING = 10;
            public static readonly float MIN_WIDTH = 140f;

            /// <summary>
            /// Maps full speaker names to sprite indexes 0 to 7, each used once, and string.Empty
            /// gets its own index 7. The Dictionary indexer throws KeyNotFoundException for an
            /// unlisted name and ArgumentNullException for null, so TryGetValue is needed where a
            /// fallback matters. A duplicate key here throws during type initialization.
            /// </summary>
            public static readonly Dictionary<string, int> NAME_SPRITE_INDEX_MAP = new Dictionary<string, int>
            {
                { "한주민",       0 },
                { "젠",          1 },
                { "707",         2 },
                { "유성★",       3 },
                { "강제희",       4 },
                { "V",           5 },
                { "Unknown",     6 },
                { string.Empty,  7 },
            };

            /// <summary>
            /// Keyed by the NAMES constants. Two keys share index 6, and there is no empty-string
            /// entry, so this map never yields 7. If two NAMES values were equal, Add would throw
            /// when the type initializes.
            /// </summary>
            public static readonly Dictionary<string, int> SHORT_NAME_SPRITE_INDEX_MAP = new Dictionary<string, int>
            {
                { NAMES.JUMIN,           0 },
                { NAMES.ZEN,             1 },
                { NAMES.SEVEN,           2 },
                { NAMES.YOOSUNG,         3 },
                { NAMES.JAEHEE,          4 },
                { NAMES.V,               5 },
				{ NAMES.UNKNOWN,         6 },
                { NAMES.SAERAN,          6 }, /* same as unknown */
			};

            public static class MULTIPLIER
            {
                /// <summary>
                /// As factors, a 2 s base becomes 3.4 s at 1.7, 2.6 s at 1.3 and 1 s at 0.5; only
                /// SHORT_DELAY shortens.
                /// </summary>
                public static readonly float LONG_LONG_DELAY = 1.7f;
                public static readonly float LONG_DELAY = 1.3f;
                public static readonly float SHORT_DELAY = 0.5f;
            }
        }
    }

    public static class RICH_TEXT_TAG
    {
        public static readonly string BOLD_OPEN  = "<b>";
        public static readonly string BOLD_CLOSE = "</b>";
        public static readonly string SIZE_TEMP_OPEN = "<size=@t@>";
        /// <summary>
        /// This is a composite format string: string.Format(SIZE_OPEN,
        /// CHAT.COMMAND.FONT.LARGE_SIZE) gives "&lt;size=30&gt;".
        /// </summary>
        public static readonly string SIZE_OPEN  = "<size={0}>";
        public static readonly string SIZE_CLOSE = "</size>";
        public static readonly string UNDERLINE_OPEN  = "<u>";
        public static readonly string UNDERLINE_CLOSE = "</u>";
    }

    public static class TMP_FONT
    {
        /// <summary>
        /// PATH + FILE.HANNA gives "Fonts &amp; Materials/Hanna SDF", with the spaces and ampersand
        /// kept as part of the path.
        /// </summary>
        public static readonly string PATH  = "Fonts & Materials/";

        public static class FILE
        {
            public static readonly string NANUM_MYEONGJO = "NanumMyeongjo SDF";
            public static readonly string NANUM_GOTHIC   = "NanumGothic SDF";
            public static readonly string MISAENG        = "SDMiSaeng SDF";
            public static readonly string HANNA          = "Hanna SDF";
            public static readonly string SEOUL_NAMSAN   = "SeoulNamsan SDF";
        }
    }
}
