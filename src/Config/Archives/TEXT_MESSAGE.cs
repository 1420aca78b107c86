/*
 * Holds two static, read-only configuration tables for the text-message archive. One is a Script
 * instance built from a short code, two shared constants and a null fourth argument. The other
 * maps an outer code, such as "ca11" or "fda", to a set of numeric-string slots, each listing one
 * or more message identifiers. Both fields are built once, in textual order, when the class is
 * first touched. Callers only read them, so no call order beyond that applies.
 */
using System.Collections.Generic;
using Mystic.Archive;

namespace Mystic.Config.Archives
{
    /// <summary>
    /// Static holder with no methods. Every value lives in a static readonly field, so all code in
    /// the process shares the same instances. A missing or duplicate entry shows up only through
    /// the lookups that callers make.
    /// </summary>
    public static class TEXT_MESSAGE
    {
        /// <summary>
        /// Built during type initialization from the "tm" code and the name and answered constants
        /// of the text-message constants class; the final constructor argument is passed as null.
        /// Since the field is readonly, the reference cannot be reassigned. Whether the Script
        /// object itself can change depends on that type, so callers should not assume it is
        /// immutable.
        /// </summary>
        public static readonly Script ALL = new Script(
            "tm",
            Constants.TEXT_MESSAGE.NAME,
            Constants.TEXT_MESSAGE.ANSWERED,
            null
        );
        
        /// <summary>
        /// Two-level lookup with 37 outer entries. The outer key is a group code and the inner key
        /// is a number written as a string, so an integer slot must be turned into text (for
        /// example 3 becomes "3") before lookup. Each identifier repeats its outer code and slot:
        /// "ca13" slot "2" yields "c1_3_2_1_s" and "c1_3_2_2_y", where the extra 1 and 2 number the
        /// entries in a list with several items. "fda" uses a shorter form such as "f3_g". Slots
        /// are sparse: "ca11" has no "7", so the indexer throws KeyNotFoundException while
        /// TryGetValue returns false. A duplicate key added here would throw when the type
        /// initializes, which makes every field of the class unusable. Readonly fixes only the
        /// outer reference; the nested dictionaries and lists stay mutable, and any change is seen
        /// by every reader.
        /// </summary>
        public static readonly Dictionary<string, Dictionary<string, List<string>>> MISSED_TEXTS =
            new Dictionary<string, Dictionary<string, List<string>>>()
            {
                {
                    "ca11", new Dictionary<string, List<string>>() {
                        { "3", new List<string>() { "c1_1_3_y" } },
                        { "4", new List<string>() { "c1_1_4_h" } },
                        { "5", new List<string>() { "c1_1_5_y" } },
                        { "6", new List<string>() { "c1_1_6_g" } },
                        { "8", new List<string>() { "c1_1_8_y" } },
                        { "10", new List<string>() { "c1_1_10_g" } }
                    }
                },
                {
                    "ca12", new Dictionary<string, List<string>>() {
                        { "3", new List<string>() { "c1_2_3_h" } },
                        { "5", new List<string>() { "c1_2_5_y" } },
                        { "7", new List<string>() { "c1_2_7_j" } },
                        { "8", new List<string>() { "c1_2_8_g" } },
                        { "10", new List<string>() { "c1_2_10_j" } }
                    }
                },
                {
                    "ca13", new Dictionary<string, List<string>>() {
                        { "2", new List<string>() { "c1_3_2_1_s", "c1_3_2_2_y" } },
                        { "4", new List<string>() { "c1_3_4_s" } },
                        { "5", new List<string>() { "c1_3_5_y" } },
                        { "6", new List<string>() { "c1_3_6_j" } },
                        { "8", new List<string>() { "c1_3_8_j" } },
                        { "11", new List<string>() { "c1_3_11_1_y", "c1_3_11_2_g", "c1_3_11_3_j" } }
                    }
                },
                {
                    "ca21", new Dictionary<string, List<string>>()
                    {
                        { "1", new List<string>() { "c2_1_1_y" } },
                        { "2", new List<string>() { "c2_1_2_h" } },
                        { "4", new List<string>() { "c2_1_4_g" } },
                        { "6", new List<string>() { "c2_1_6_s" } },
                        { "7", new List<string>() { "c2_1_7_h" } },
                        { "9", new List<string>() { "c2_1_9_s" } },
                        { "11", new List<string>() { "c2_1_11_j" } }
                    }
                },
                {
                    "ca22", new Dictionary<string, List<string>>()
                    {
                        { "2", new List<string>() { "c2_2_2_h" } },
                        { "4", new List<string>() { "c2_2_4_y" } },
                        { "6", new List<string>() { "c2_2_6_j" } },
                        { "8", new List<string>() { "c2_2_8_s" } },
                        { "11", new List<string>() { "c2_2_11_s" } }
                    }
                },
                {
                    "ca23", new Dictionary<string, List<string>>()
                    {
                        { "1", new List<string>() { "c2_3_1_g" } },
                        { "2", new List<string>() { "c2_3_2_s" } },
                        { "4", new List<string>() { "c2_3_4_h" } },
                        { "7", new List<string>() { "c2_3_7_s" } },
                        { "8", new List<string>() { "c2_3_8_1_y", "c2_3_8_2_j" } },
                        { "10", new List<string>() { "c2_3_10_1_s", "c2_3_10_2_h" } }
                    }
                },
                {
                    "fda", new Dictionary<string, List<string>>()
                    {
                        { "3", new List<string>() { "f3_g" } },
                        { "4", new List<string>() { "f4_y" } },
                        { "5", new List<string>() { "f5_h" } },
                        { "8", new List<string>() { "f8_j" } },
                        { "10", new List<string>() { "f10_g" } },
                        { "12", new List<string>() { "f12_y" } },
                        { "16", new List<string>() { "f16_y" } },
                        { "17", new List<string>() { "f17_j" } },
                    }
                },
                {
                    "ga11", new Dictionary<string, List<string>>()
                    {
                        { "2", new List<string>() { "g1_1_2_g" } },
                        { "5", new List<string>() { "g1_1_5_g" } },
                        { "8", new List<string>() { "g1_1_8_g" } },
                        { "11", new List<string>() { "g1_1_11_j" } }
                    }
                },
                {
                    "ga12", new Dictionary<string, List<string>>()
                    {
                        { "2", new List<string>() { "g1_2_2_j" } },
                        { "6", new List<string>() { "g1_2_6_h" } },
                        { "9", new List<string>() { "g1_2_9_g" } },
                        { "11", new List<string>() { "g1_2_11_y" } }
                    }
                },
                {
                    "ga13", new Dictionary<string, List<string>>()
                    {
                        { "1", new List<string>() { "g1_3_1_g" } },
                        { "2", new List<string>() { "g1_3_2_s" } },
                        { "7", new List<string>() { "g1_3_7_h" } },
                        { "8", new List<string>() { "g1_3_8_j" } }
                    }
                },
                {
                    "ga21", new Dictionary<string, List<string>>()
                    {
                        { "2", new List<string>() { "g2_1_2_g" } },
                        { "3", new List<string>() { "g2_1_3_j" } },
                        { "5", new List<string>() { "g2_1_5_s" } },
                        { "7", new List<string>() { "g2_1_7_g" } },
                        { "10", new List<string>() { "g2_1_10_j" } }
                    }
                },
                {
                    "ga22", new Dictionary<string, List<string>>()
                    {
                        { "1", new List<string>() { "g2_2_1_y" } },
                        { "2", new List<string>() { "g2_2_2_g" } },
                        { "4", new List<string>() { "g2_2_4_g" } },
                        { "5", new List<string>() { "g2_2_5_s" } },
                        { "7", new List<string>() { "g2_2_7_g" } },
                        { "8", new List<string>() { "g2_2_8_1_h", "g2_2_8_2_j" } }
                    }
                },
                {
                    "ga23", new Dictionary<string, List<string>>()
                    {
                        { "3", new List<string>() { "g2_3_3_g" } },
                        { "7", new List<string>() { "g2_3_7_y" } },
                        { "8", new List<string>() { "g2_3_8_s" } },
                        { "9", new List<string>() { "g2_3_9_1_h", "g2_3_9_2_j" } }
                    }
                },
                {
                    "ha11", new Dictionary<string, List<string>>()
                    {
                        { "2", new List<string>() { "h1_1_2_g" } },
                        { "3", new List<string>() { "h1_1_3_h" } },
                        { "4", new List<string>() { "h1_1_4_j" } },
                        { "6", new List<string>() { "h1_1_6_y" } },
                        { "7", new List<string>() { "h1_1_7_h" } },
                        { "10", new List<string>() { "h1_1_10_h" } },
                        { "11", new List<string>() { "h1_1_11_s" } }
                    }
                },
                {
                    "ha12", new Dictionary<string, List<string>>()
                    {
                        { "2", new List<string>() { "h1_2_2_g" } },
                        { "5", new List<string>() { "h1_2_5_j" } },
                        { "6", new List<string>() { "h1_2_6_s" } },
                        { "8", new List<string>() { "h1_2_8_h" } },
                        { "11", new List<string>() { "h1_2_11_y" } }
                    }
                },
                {
                    "ha13", new Dictionary<string, List<string>>()
                    {
                        { "2", new List<string>() { "h1_3_2_g" } },
                        { "3", new List<string>() { "h1_3_3_h" } },
                        { "4", new List<string>() { "h1_3_4_y" } },
                        { "6", new List<string>() { "h1_3_6_s" } },
                        { "10", new List<string>() { "h1_3_10_g" } },
                        { "11", new List<string>() { "h1_3_11_y" } }
                    }
                },
                {
                    "ha21", new Dictionary<string, List<string>>()
                    {
                        { "2", new List<string>() { "h2_1_2_j" } },
                        { "4", new List<string>() { "h2_1_4_1_h", "h2_1_4_2_g" } },
                        { "5", new List<string>() { "h2_1_5_y" } },
                        { "8", new List<string>() { "h2_1_8_1_s", "h2_1_8_2_g" } },
                        { "9", new List<string>() { "h2_1_9_j" } },
                        { "11", new List<string>() { "h2_1_11_j" } }
                    }
                },
                {
                    "ha22", new Dictionary<string, List<string>>()
                    {
                        { "1", new List<string>() { "h2_2_1_s" } },
                        { "3", new List<string>() { "h2_2_3_y" } },
                        { "4", new List<string>() { "h2_2_4_h" } },
                        { "5", new List<string>() { "h2_2_5_g" } },
                        { "6", new List<string>() { "h2_2_6_1_h", "h2_2_6_2_y" } },
                        { "7", new List<string>() { "h2_2_7_j" } }
                    }
                },
                {
                    "ha23", new Dictionary<string, List<string>>()
                    {
                        { "2", new List<string>() { "h2_3_2_g" } },
                        { "4", new List<string>() { "h2_3_4_y" } },
                        { "5", new List<string>() { "h2_3_5_g" } },
                        { "8", new List<string>() { "h2_3_8_h" } },
                        { "9", new List<string>() { "h2_3_9_s" } },
                        { "10", new List<string>() { "h2_3_10_j" } }
                    }
                },
                {
                    "ja11", new Dictionary<string, List<string>>()
                    {
                        { "1", new List<string>() { "j1_1_1_h" } },
                        { "3", new List<string>() { "j1_1_3_j" } },
                        { "5", new List<string>() { "j1_1_5_j" } },
                        { "7", new List<string>() { "j1_1_7_s" } },
                        { "9", new List<string>() { "j1_1_9_j" } }
                    }
                },
                {
                    "ja12", new Dictionary<string, List<string>>()
                    {
                        { "1", new List<string>() { "j1_2_1_y" } },
                        { "3", new List<string>() { "j1_2_3_j" } },
                        { "5", new List<string>() { "j1_2_5_j" } },
                        { "7", new List<string>() { "j1_2_7_g" } },
                        { "10", new List<string>() { "j1_2_10_j" } }
                    }
                },
                {
                    "ja13", new Dictionary<string, List<string>>()
                    {
                        { "2", new List<string>() { "j1_3_2_j" } },
                        { "3", new List<string>() { "j1_3_3_j" } },
                        { "5", new List<string>() { "j1_3_5_h" } },
                        { "7", new List<string>() { "j1_3_7_1_y", "j1_3_7_2_j" } },
                        { "9", new List<string>() { "j1_3_9_j" } }
                    }
                },
                {
                    "ja21", new Dictionary<string, List<string>>()
                    {
                        { "1", new List<string>() { "j2_1_1_1_j", "j2_1_1_2_s" } },
                        { "3", new List<string>() { "j2_1_3_j" } },
                        { "5", new List<string>() { "j2_1_5_j" } },
                        { "7", new List<string>() { "j2_1_7_h" } },
                        { "8", new List<string>() { "j2_1_8_j" } },
                        { "10", new List<string>() { "j2_1_10_j" } }
                    }
                },
                {
                    "ja22", new Dictionary<string, List<string>>()
                    {
                        { "1", new List<string>() { "j2_2_1_g" } },
                        { "3", new List<string>() { "j2_2_3_h" } },
                        { "5", new List<string>() { "j2_2_5_j" } },
                        { "6", new List<string>() { "j2_2_6_j" } },
                        { "9", new List<string>() { "j2_2_9_j" } }
                    }
                },
                {
                    "ja23", new Dictionary<string, List<string>>()
                    {
                        { "1", new List<string>() { "j2_3_1_j" } },
                        { "3", new List<string>() { "j2_3_3_j" } },
                        { "4", new List<string>() { "j2_3_4_s" } },
                        { "5", new List<string>() { "j2_3_5_1_j", "j2_3_5_2_y" } },
                        { "6", new List<string>() { "j2_3_6_g" } },
                        { "7", new List<string>() { "j2_3_7_h" } },
                        { "10", new List<string>() { "j2_3_10_1_j", "j2_3_10_2_s" } }
                    }
                },
                {
                    "sa11", new Dictionary<string, List<string>>()
                    {
                        { "2", new List<string>() { "s1_1_2_s" } },
                        { "3", new List<string>() { "s1_1_3_g" } },
                        { "4", new List<string>() { "s1_1_4_s" } },
                        { "5", new List<string>() { "s1_1_5_y" } },
                        { "7", new List<string>() { "s1_1_7_g" } }
                    }
                },
                {
                    "sa12", new Dictionary<string, List<string>>()
                    {
                        { "2", new List<string>() { "s1_2_2_g" } },
                        { "10", new List<string>() { "s1_2_10_h" } }
                    }
                },
                {
                    "sa13", new Dictionary<string, List<string>>()
                    {
                        { "4", new List<string>() { "s1_3_4_y" } },
                        { "5", new List<string>() { "s1_3_5_s" } },
                        { "6", new List<string>() { "s1_3_6_s" } },
                        { "8", new List<string>() { "s1_3_8_s" } },
                        { "9", new List<string>() { "s1_3_9_h" } },
                        { "10", new List<string>() { "s1_3_10_g" } }
                    }
                },
                {
                    "sa21", new Dictionary<string, List<string>>()
                    {
                        { "1", new List<string>() { "s2_1_1_j" } },
                        { "5", new List<string>() { "s2_1_5_y" } },
                        { "6", new List<string>() { "s2_1_6_g" } },
                        { "9", new List<string>() { "s2_1_9_j" } }
                    }
                },
                {
                    "sa22", new Dictionary<string, List<string>>()
                    {
                        { "1", new List<string>() { "s2_2_1_y" } },
                        { "4", new List<string>() { "s2_2_4_y" } },
                        { "11", new List<string>() { "s2_2_11_h" } }
                    }
                },
                {
                    "sa23", new Dictionary<string, List<string>>()
                    {
                        { "3", new List<string>() { "s2_3_3_j" } },
                        { "4", new List<string>() { "s2_3_4_y" } },
                        { "6", new List<string>() { "s2_3_6_h" } },
                        { "7", new List<string>() { "s2_3_7_y" } },
                        { "10", new List<string>() { "s2_3_10_g" } }
                    }
                },
                {
                    "ya11", new Dictionary<string, List<string>>()
                    {
                        { "1", new List<string>() { "y1_1_1_s" } },
                        { "2", new List<string>() { "y1_1_2_y" } },
                        { "4", new List<string>() { "y1_1_4_y" } },
                        { "6", new List<string>() { "y1_1_6_y" } },
                        { "8", new List<string>() { "y1_1_8_1_y", "y1_1_8_2_h" } },
                        { "11", new List<string>() { "y1_1_11_y" } }
                    }
                },
                {
                    "ya12", new Dictionary<string, List<string>>()
                    {
                        { "1", new List<string>() { "y1_2_1_j" } },
                        { "2", new List<string>() { "y1_2_2_y" } },
                        { "5", new List<string>() { "y1_2_5_y" } },
                        { "7", new List<string>() { "y1_2_7_1_g", "y1_2_7_2_y" } },
                        { "8", new List<string>() { "y1_2_8_h" } },
                        { "9", new List<string>() { "y1_2_9_y" } },
                        { "11", new List<string>() { "y1_2_11_y" } }
                    }
                },
                {
                    "ya13", new Dictionary<string, List<string>>()
                    {
                        { "3", new List<string>() { "y1_3_3_1_y", "y1_3_3_2_g" } },
                        { "6", new List<string>() { "y1_3_6_j" } },
                        { "7", new List<string>() { "y1_3_7_1_y", "y1_3_7_2_g" } },
                        { "8", new List<string>() { "y1_3_8_j" } },
                        { "9", new List<string>() { "y1_3_9_s" } },
                        { "10", new List<string>() { "y1_3_10_y" } }
                    }
                },
                {
                    "ya21", new Dictionary<string, List<string>>()
                    {
                        { "1", new List<string>() { "y2_1_1_y" } },
                        { "2", new List<string>() { "y2_1_2_y" } },
                        { "4", new List<string>() { "y2_1_4_1_y", "y2_1_4_2_s" } },
                        { "5", new List<string>() { "y2_1_5_s" } },
                        { "6", new List<string>() { "y2_1_6_y" } },
                        { "8", new List<string>() { "y2_1_8_y" } },
                        { "10", new List<string>() { "y2_1_10_h" } }
                    }
                },
                {
                    "ya22", new Dictionary<string, List<string>>()
                    {
                        { "2", new List<string>() { "y2_2_2_y" } },
                        { "5", new List<string>() { "y2_2_5_y" } },
                        { "7", new List<string>() { "y2_2_7_g" } }
                    }
                },
                {
                    "ya23", new Dictionary<string, List<string>>()
                    {
                        { "1", new List<string>() { "y2_3_1_y" } },
                        { "2", new List<string>() { "y2_3_2_j" } },
                        { "6", new List<string>() { "y2_3_6_y" } },
                        { "7", new List<string>() { "y2_3_7_1_h", "y2_3_7_2_g" } },
                        { "8", new List<string>() { "y2_3_8_s" } },
                        { "9", new List<string>() { "y2_3_9_j" } }
                    }
                }
            };
    }
}
