namespace Mystic
{
    /// <summary>
    /// Text shaping shared by the screens and the script parsers.
    /// </summary>
    public class Formatter
    {
        /// <summary>
        /// 1 gives "1st", 2 "2nd", 3 "3rd", 4 "4th", 11 to 13 "11th" to "13th", 21 "21st".
        /// </summary>
        public static string MakeOrdinalNumber(int number)
        {
            int lastTwo = number % 100;
            if (lastTwo >= 11 && lastTwo <= 13)
            {
                return number + "th";
            }

            switch (number % 10)
            {
                case 1:
                    return number + "st";
                case 2:
                    return number + "nd";
                case 3:
                    return number + "rd";
                default:
                    return number + "th";
            }
        }

        /// <summary>
        /// Drops every command bracket, so "[Bgm; name]" gives "Bgm; name" and "name]" gives "name".
        /// </summary>
        public static string RemoveBrackets(string text)
        {
            return text
                .Replace(Constants.CHAT.COMMAND_SYNTAX.START.ToString(), string.Empty)
                .Replace(Constants.CHAT.COMMAND_SYNTAX.END.ToString(), string.Empty);
        }
    }
}
