/*
 * App-wide constants: client identity strings, one-letter character codes with lookups between
 * codes and display names, and fixed integers for bans and a price. Being static readonly rather
 * than const, they are set by the type initializer at run time.
 */
using System.Collections.Generic;
using System.Linq;

namespace Mystic.Config.Constants
{
    public static class DEVICE
    {
        public readonly static string
            VERSION = "1.5.2",
            OS = "android",
            GUEST_QUALIFIER = "@bellato.guest";
    }

    public static class NAMES
    {
        public readonly static string
            JUMIN = "h",
            ZEN = "g",
            SEVEN = "s",
            YOOSUNG = "y",
            JAEHEE = "j",
            RIKA = "r",
            V = "v",
            UNKNOWN = "u",
            SAERAN = "a",
            SAEYOUNG = "o",
            MACHINE = "m",
            HIDDEN = "?";

        public readonly static string[] CHARACTERS = { JUMIN, ZEN, SEVEN, YOOSUNG, JAEHEE };

        public readonly static Dictionary<string, string> SHORTHAND_MAP = new Dictionary<string, string> {
            { "한주민", JUMIN },
            { "젠", ZEN },
            { "707", SEVEN },
            { "유성★", YOOSUNG },
            { "강제희", JAEHEE },
            { "Unknown", UNKNOWN },
            { "V", V },
            { "세란", SAERAN },
            { "세영", SAEYOUNG },
            { "기계음", MACHINE }
        };

        /// <summary>
        /// Inverts SHORTHAND_MAP, which works only while every code there is unique; a duplicate
        /// makes ToDictionary throw during type initialization. This field must stay declared after
        /// SHORTHAND_MAP because static fields initialize in text order. RIKA and HIDDEN have no
        /// entry here.
        /// </summary>
        public readonly static Dictionary<string, string> SHORT_TO_NAME_MAP = SHORTHAND_MAP.ToDictionary(x => x.Value, y => y.Key);
    }

    public static class BAN
    {
        public readonly static int
            BUFFER = 2100,
            LOGOUT_BUFFER = 300,
            SPACESHIP_LOGOUT_BUFFER = 1500;
    }

    public static class PRICE
    {
        public readonly static int
            LOAD_HG_PRICE = 5;
    }
}
