using System.Text.RegularExpressions;

namespace Mystic
{
    /// <summary>
    /// Checks on what the player types.
    /// </summary>
    public class Validator
    {
        static readonly Regex emailPattern = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        /// <summary>
        /// True for one "@" with a name before it and a dotted domain after it, and no spaces.
        /// </summary>
        public static bool IsValidEmail(string email)
        {
            return emailPattern.IsMatch(email);
        }
    }
}
