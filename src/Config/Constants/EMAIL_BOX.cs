/*
 * Groups the email box's fixed values: a folder path and file name, two timing numbers, a
 * reschedule range, completion rating levels and the single characters used in its command syntax,
 * all read as static readonly fields.
 */
namespace Mystic.Config.Constants
{
    public static class EMAIL_BOX
    {
        public static readonly string PATH = "PartyEmail/";
        public static readonly string FILE = "party";

        public static readonly int LATE_BUFFER = 36;
        public static readonly int TIMEOUT_DELAY = 30;

        /// <summary>
        /// 1970 is the first year of the Unix epoch, so a Unix timestamp of zero converts to a date
        /// in this year.
        /// </summary>
        public static readonly int INVALID_YEAR = 1970;

        public static class RESCHEDULE
        {
            public static readonly int MIN = 5;
            public static readonly int MAX = 30;
        }

        /// <summary>
        /// The completion levels rise from 0 through 20, 50 and 70 to 100, and DELIMITER is a colon
        /// kept beside them.
        /// </summary>
        public static class RATING
        {
            public static readonly int FAIL = 0;
            public static readonly int LOW_COMPLETION = 20;
            public static readonly int MIDDLE_COMPLETION = 50;
            public static readonly int HIGH_COMPLETION = 70;
            public static readonly int PERFECT_COMPLETION = 100;

            public static readonly char DELIMITER = ':';
        }

        public static class COMMAND_SYNTAX
        {
            public static readonly char RATING = 'P';

            public static class ANSWER
            {
                public static readonly char GOOD = 'A';
                public static readonly char BAD = 'B';
            }
        }
    }
}
