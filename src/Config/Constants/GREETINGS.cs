/*
 * Holds greeting sound folder paths. The five time-based entries are relative and need MAIN_PATH
 * in front, as in "Sound/Greetings/0711/", while HALLOWEEN_PATH already includes it.
 */
namespace Mystic.Config.Constants
{
    public static class GREETINGS
    {
        /* base directory */
        public static readonly string MAIN_PATH = "Sound/Greetings/";

        /* time based */
        public static readonly string PATH_0106 = "0106/";
        public static readonly string PATH_0711 = "0711/";
        public static readonly string PATH_1216 = "1216/";
        public static readonly string PATH_1720 = "1720/";
        public static readonly string PATH_2124 = "2124/";

        /* specific events */
        public static readonly string HALLOWEEN_PATH = "Sound/Greetings/halloween/";
    }
}
