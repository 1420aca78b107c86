/*
 * Defines the game-script keys as static readonly string fields and gathers them into seven lists,
 * one per named block. Each list is built in a static initializer from the fields declared above
 * it, so it holds the same string instances as those fields. Every value in the class is distinct,
 * and no key appears in two lists, so a key found in a list identifies exactly one block. Most
 * blocks split into an ABSENT side and a PRESENT side. Each list keeps the ABSENT keys first, then
 * the PRESENT keys, each in declaration order.
 */
namespace Mystic.Config.Constants
{
    /// <summary>
    /// game script
    /// </summary>
    public static class SCRIPT
    {
        /// <summary>
        /// These fields are static readonly rather than const, so none can serve as a case label in
        /// a switch; compare with == or Equals instead. PROLOGUE is the first element of
        /// COMMON_LIST, so index 0 of that list is this key.
        /// </summary>
        public static readonly string PROLOGUE = "p_new";
        /// <summary>
        /// PROLOGUE_SHORT is added to no list, so a Contains test on any list returns false for it
        /// and a loop over COMMON_LIST never yields it.
        /// </summary>
        public static readonly string PROLOGUE_SHORT = "p_short";

        /// <summary>
        /// These two keys follow PROLOGUE in COMMON_LIST, at indices 1 and 2.
        /// </summary>
        public static readonly string FIRST_DAY_ABSENT = "fda";
        public static readonly string FIRST_DAY_PRESENT = "fdp";

        /// <summary>
        /// The common ABSENT keys form two numbered groups of three, with an extra _BAD key after
        /// each group's third key. The PRESENT set below repeats that shape, giving 8 + 8 keys.
        /// </summary>
        public static readonly string COMMON_ABSENT_1_1 = "ca11";
        public static readonly string COMMON_ABSENT_1_2 = "ca12";
        public static readonly string COMMON_ABSENT_1_3 = "ca13";
        /// <summary>
        /// This value is its numbered sibling's value plus a trailing b, so a StartsWith test on
        /// the sibling's value would match both keys.
        /// </summary>
        public static readonly string COMMON_ABSENT_1_3_BAD = "ca13b";
        public static readonly string COMMON_ABSENT_2_1 = "ca21";
        public static readonly string COMMON_ABSENT_2_2 = "ca22";
        public static readonly string COMMON_ABSENT_2_3 = "ca23";
        public static readonly string COMMON_ABSENT_2_3_BAD = "ca23b";

        /// <summary>
        /// This block mirrors the ABSENT block above entry for entry, with the same numbering and
        /// _BAD placement.
        /// </summary>
        public static readonly string COMMON_PRESENT_1_1 = "cp11";
        public static readonly string COMMON_PRESENT_1_2 = "cp12";
        public static readonly string COMMON_PRESENT_1_3 = "cp13";
        public static readonly string COMMON_PRESENT_1_3_BAD = "cp13b";
        public static readonly string COMMON_PRESENT_2_1 = "cp21";
        public static readonly string COMMON_PRESENT_2_2 = "cp22";
        public static readonly string COMMON_PRESENT_2_3 = "cp23";
        public static readonly string COMMON_PRESENT_2_3_BAD = "cp23b";

        /// <summary>
        /// Static readonly fields initialize in textual order, so this list must stay below every
        /// field it names; placed above them, it would capture nulls. It holds 19 keys: PROLOGUE,
        /// the two FIRST_DAY keys, then the 16 common keys in declaration order. readonly fixes
        /// only the reference, so an Add or Remove on the list is seen by every reader.
        /// </summary>
        public static readonly System.Collections.Generic.List<string> COMMON_LIST = new System.Collections.Generic.List<string>
        {
            PROLOGUE,
            FIRST_DAY_ABSENT,
            FIRST_DAY_PRESENT,
            COMMON_ABSENT_1_1,
            COMMON_ABSENT_1_2,
            COMMON_ABSENT_1_3,
            COMMON_ABSENT_1_3_BAD,
            COMMON_ABSENT_2_1,
            COMMON_ABSENT_2_2,
            COMMON_ABSENT_2_3,
            COMMON_ABSENT_2_3_BAD,

            COMMON_PRESENT_1_1,
            COMMON_PRESENT_1_2,
            COMMON_PRESENT_1_3,
            COMMON_PRESENT_1_3_BAD,
            COMMON_PRESENT_2_1,
            COMMON_PRESENT_2_2,
            COMMON_PRESENT_2_3,
            COMMON_PRESENT_2_3_BAD,
        };

        // -----------------------------------------------------
        public static readonly string ZEN_ABSENT_1_BAD = "ga1b";
        /// <summary>
        /// With ZEN_ABSENT_1_BAD just above, the ZEN ABSENT side has five _BAD or _RELATIONSHIP_BAD
        /// keys, seven numbered keys (three under 1, four under 2) and three END keys, 15 in all.
        /// </summary>
        public static readonly string ZEN_ABSENT_1_RELATIONSHIP_BAD = "ga1rb";
        public static readonly string ZEN_ABSENT_2_BAD = "ga2b";
        public static readonly string ZEN_ABSENT_2_RELATIONSHIP_BAD = "ga2rb";
        public static readonly string ZEN_ABSENT_3_BAD = "ga3b";
        public static readonly string ZEN_ABSENT_1_1 = "ga11";
        public static readonly string ZEN_ABSENT_1_2 = "ga12";
        public static readonly string ZEN_ABSENT_1_3 = "ga13";
        public static readonly string ZEN_ABSENT_2_1 = "ga21";
        public static readonly string ZEN_ABSENT_2_2 = "ga22";
        public static readonly string ZEN_ABSENT_2_3 = "ga23";
        public static readonly string ZEN_ABSENT_2_4 = "ga24";
        /// <summary>
        /// In every block, the three END keys appear only on the ABSENT side. In each block, the
        /// AFTER_END value also begins with the same two letters as that block's ABSENT values, so
        /// a two-letter prefix test cannot tell them apart.
        /// </summary>
        public static readonly string ZEN_AFTER_END = "gae";
        public static readonly string ZEN_GOOD_END = "gge";
        public static readonly string ZEN_NORMAL_END = "gne";

        /// <summary>
        /// The ZEN PRESENT side has three bad keys and the same seven numbered keys as ABSENT, 10
        /// in all.
        /// </summary>
        public static readonly string ZEN_PRESENT_1_BAD = "gp1b";
        public static readonly string ZEN_PRESENT_1_RELATIONSHIP_BAD = "gp1rb";
        public static readonly string ZEN_PRESENT_2_BAD = "gp2b";
        public static readonly string ZEN_PRESENT_1_1 = "gp11";
        public static readonly string ZEN_PRESENT_1_2 = "gp12";
        public static readonly string ZEN_PRESENT_1_3 = "gp13";
        public static readonly string ZEN_PRESENT_2_1 = "gp21";
        public static readonly string ZEN_PRESENT_2_2 = "gp22";
        public static readonly string ZEN_PRESENT_2_3 = "gp23";
        public static readonly string ZEN_PRESENT_2_4 = "gp24";

        /// <summary>
        /// ZEN_LIST holds all 25 ZEN keys: 15 ABSENT, then 10 PRESENT, so the first PRESENT key,
        /// ZEN_PRESENT_1_BAD, sits at index 15.
        /// </summary>
        public static readonly System.Collections.Generic.List<string> ZEN_LIST = new System.Collections.Generic.List<string>
        {
            ZEN_ABSENT_1_BAD,
            ZEN_ABSENT_1_RELATIONSHIP_BAD,
            ZEN_ABSENT_2_BAD,
            ZEN_ABSENT_2_RELATIONSHIP_BAD,
            ZEN_ABSENT_3_BAD,
            ZEN_ABSENT_1_1,
            ZEN_ABSENT_1_2,
            ZEN_ABSENT_1_3,
            ZEN_ABSENT_2_1,
            ZEN_ABSENT_2_2,
            ZEN_ABSENT_2_3,
            ZEN_ABSENT_2_4,
            ZEN_AFTER_END,
            ZEN_GOOD_END,
            ZEN_NORMAL_END,

            ZEN_PRESENT_1_BAD,
            ZEN_PRESENT_1_RELATIONSHIP_BAD,
            ZEN_PRESENT_2_BAD,
            ZEN_PRESENT_1_1,
            ZEN_PRESENT_1_2,
            ZEN_PRESENT_1_3,
            ZEN_PRESENT_2_1,
            ZEN_PRESENT_2_2,
            ZEN_PRESENT_2_3,
            ZEN_PRESENT_2_4,
        };

        // -----------------------------------------------------
        public static readonly string JUMIN_ABSENT_1_BAD = "ha1b";
        /// <summary>
        /// The JUMIN ABSENT side matches ZEN's 15-key shape exactly.
        /// </summary>
        public static readonly string JUMIN_ABSENT_1_RELATIONSHIP_BAD = "ha1rb";
        public static readonly string JUMIN_ABSENT_2_BAD = "ha2b";
        public static readonly string JUMIN_ABSENT_2_RELATIONSHIP_BAD = "ha2rb";
        public static readonly string JUMIN_ABSENT_3_BAD = "ha3b";
        public static readonly string JUMIN_ABSENT_1_1 = "ha11";
        public static readonly string JUMIN_ABSENT_1_2 = "ha12";
        public static readonly string JUMIN_ABSENT_1_3 = "ha13";
        public static readonly string JUMIN_ABSENT_2_1 = "ha21";
        public static readonly string JUMIN_ABSENT_2_2 = "ha22";
        public static readonly string JUMIN_ABSENT_2_3 = "ha23";
        public static readonly string JUMIN_ABSENT_2_4 = "ha24";
        public static readonly string JUMIN_AFTER_END = "hae";
        public static readonly string JUMIN_GOOD_END = "hge";
        public static readonly string JUMIN_NORMAL_END = "hne";

        /// <summary>
        /// Unlike ZEN, the JUMIN PRESENT side has no PRESENT_2_BAD key: two bad keys plus seven
        /// numbered keys, 9 in all.
        /// </summary>
        public static readonly string JUMIN_PRESENT_1_BAD = "hp1b";
        public static readonly string JUMIN_PRESENT_1_RELATIONSHIP_BAD = "hp1rb";
        public static readonly string JUMIN_PRESENT_1_1 = "hp11";
        public static readonly string JUMIN_PRESENT_1_2 = "hp12";
        public static readonly string JUMIN_PRESENT_1_3 = "hp13";
        public static readonly string JUMIN_PRESENT_2_1 = "hp21";
        public static readonly string JUMIN_PRESENT_2_2 = "hp22";
        public static readonly string JUMIN_PRESENT_2_3 = "hp23";
        public static readonly string JUMIN_PRESENT_2_4 = "hp24";

        /// <summary>
        /// JUMIN_LIST holds all 24 JUMIN keys. With 15 ABSENT entries first, JUMIN_PRESENT_1_BAD is
        /// at index 15 and the last index is 23.
        /// </summary>
        public static readonly System.Collections.Generic.List<string> JUMIN_LIST = new System.Collections.Generic.List<string>
        {
            JUMIN_ABSENT_1_BAD,
            JUMIN_ABSENT_1_RELATIONSHIP_BAD,
            JUMIN_ABSENT_2_BAD,
            JUMIN_ABSENT_2_RELATIONSHIP_BAD,
            JUMIN_ABSENT_3_BAD,
            JUMIN_ABSENT_1_1,
            JUMIN_ABSENT_1_2,
            JUMIN_ABSENT_1_3,
            JUMIN_ABSENT_2_1,
            JUMIN_ABSENT_2_2,
            JUMIN_ABSENT_2_3,
            JUMIN_ABSENT_2_4,
            JUMIN_AFTER_END,
            JUMIN_GOOD_END,
            JUMIN_NORMAL_END,

            JUMIN_PRESENT_1_BAD,
            JUMIN_PRESENT_1_RELATIONSHIP_BAD,
            JUMIN_PRESENT_1_1,
            JUMIN_PRESENT_1_2,
            JUMIN_PRESENT_1_3,
            JUMIN_PRESENT_2_1,
            JUMIN_PRESENT_2_2,
            JUMIN_PRESENT_2_3,
            JUMIN_PRESENT_2_4,
        };

        // -----------------------------------------------------
        public static readonly string JAEHEE_ABSENT_1_BAD = "ja1b";
        /// <summary>
        /// The JAEHEE ABSENT side keeps the same 15-key shape.
        /// </summary>
        public static readonly string JAEHEE_ABSENT_1_RELATIONSHIP_BAD = "ja1rb";
        public static readonly string JAEHEE_ABSENT_2_BAD = "ja2b";
        public static readonly string JAEHEE_ABSENT_2_RELATIONSHIP_BAD = "ja2rb";
        public static readonly string JAEHEE_ABSENT_3_BAD = "ja3b";
        public static readonly string JAEHEE_ABSENT_1_1 = "ja11";
        public static readonly string JAEHEE_ABSENT_1_2 = "ja12";
        public static readonly string JAEHEE_ABSENT_1_3 = "ja13";
        public static readonly string JAEHEE_ABSENT_2_1 = "ja21";
        public static readonly string JAEHEE_ABSENT_2_2 = "ja22";
        public static readonly string JAEHEE_ABSENT_2_3 = "ja23";
        public static readonly string JAEHEE_ABSENT_2_4 = "ja24";
        public static readonly string JAEHEE_AFTER_END = "jae";
        public static readonly string JAEHEE_GOOD_END = "jge";
        public static readonly string JAEHEE_NORMAL_END = "jne";

        /// <summary>
        /// The JAEHEE PRESENT side has four bad keys plus seven numbered keys, 11 in all. Its
        /// relationship variant sits under 2, whereas ZEN, JUMIN and YOOSUNG place it under 1.
        /// </summary>
        public static readonly string JAEHEE_PRESENT_1_BAD = "jp1b";
        public static readonly string JAEHEE_PRESENT_2_BAD = "jp2b";
        public static readonly string JAEHEE_PRESENT_2_RELATIONSHIP_BAD = "jp2rb";
        public static readonly string JAEHEE_PRESENT_3_BAD = "jp3b";
        public static readonly string JAEHEE_PRESENT_1_1 = "jp11";
        public static readonly string JAEHEE_PRESENT_1_2 = "jp12";
        public static readonly string JAEHEE_PRESENT_1_3 = "jp13";
        public static readonly string JAEHEE_PRESENT_2_1 = "jp21";
        public static readonly string JAEHEE_PRESENT_2_2 = "jp22";
        public static readonly string JAEHEE_PRESENT_2_3 = "jp23";
        public static readonly string JAEHEE_PRESENT_2_4 = "jp24";

        /// <summary>
        /// JAEHEE_LIST holds all 26 JAEHEE keys. The PRESENT entries keep declaration order, with
        /// the bad keys before the numbered ones, starting at index 15.
        /// </summary>
        public static readonly System.Collections.Generic.List<string> JAEHEE_LIST = new System.Collections.Generic.List<string>
        {
            JAEHEE_ABSENT_1_BAD,
            JAEHEE_ABSENT_1_RELATIONSHIP_BAD,
            JAEHEE_ABSENT_2_BAD,
            JAEHEE_ABSENT_2_RELATIONSHIP_BAD,
            JAEHEE_ABSENT_3_BAD,
            JAEHEE_ABSENT_1_1,
            JAEHEE_ABSENT_1_2,
            JAEHEE_ABSENT_1_3,
            JAEHEE_ABSENT_2_1,
            JAEHEE_ABSENT_2_2,
            JAEHEE_ABSENT_2_3,
            JAEHEE_ABSENT_2_4,
            JAEHEE_AFTER_END,
            JAEHEE_GOOD_END,
            JAEHEE_NORMAL_END,

            JAEHEE_PRESENT_1_BAD,
            JAEHEE_PRESENT_2_BAD,
            JAEHEE_PRESENT_2_RELATIONSHIP_BAD,
            JAEHEE_PRESENT_3_BAD,
            JAEHEE_PRESENT_1_1,
            JAEHEE_PRESENT_1_2,
            JAEHEE_PRESENT_1_3,
            JAEHEE_PRESENT_2_1,
            JAEHEE_PRESENT_2_2,
            JAEHEE_PRESENT_2_3,
            JAEHEE_PRESENT_2_4,
        };

        // -----------------------------------------------------
        public static readonly string SEVEN_ABSENT_1_BAD = "sa1b";
        /// <summary>
        /// The SEVEN ABSENT side keeps the same 15-key shape.
        /// </summary>
        public static readonly string SEVEN_ABSENT_1_RELATIONSHIP_BAD = "sa1rb";
        public static readonly string SEVEN_ABSENT_2_BAD = "sa2b";
        public static readonly string SEVEN_ABSENT_2_RELATIONSHIP_BAD = "sa2rb";
        public static readonly string SEVEN_ABSENT_3_BAD = "sa3b";
        public static readonly string SEVEN_ABSENT_1_1 = "sa11";
        public static readonly string SEVEN_ABSENT_1_2 = "sa12";
        public static readonly string SEVEN_ABSENT_1_3 = "sa13";
        public static readonly string SEVEN_ABSENT_2_1 = "sa21";
        public static readonly string SEVEN_ABSENT_2_2 = "sa22";
        public static readonly string SEVEN_ABSENT_2_3 = "sa23";
        public static readonly string SEVEN_ABSENT_2_4 = "sa24";
        public static readonly string SEVEN_AFTER_END = "sae";
        public static readonly string SEVEN_GOOD_END = "sge";
        public static readonly string SEVEN_NORMAL_END = "sne";

        /// <summary>
        /// The SEVEN PRESENT side is the smallest: a single bad key, three numbered keys under 1
        /// and three under 2, with no 2_4, 7 keys in all.
        /// </summary>
        public static readonly string SEVEN_PRESENT_2_BAD = "sp2b";
        public static readonly string SEVEN_PRESENT_1_1 = "sp11";
        public static readonly string SEVEN_PRESENT_1_2 = "sp12";
        public static readonly string SEVEN_PRESENT_1_3 = "sp13";
        public static readonly string SEVEN_PRESENT_2_1 = "sp21";
        public static readonly string SEVEN_PRESENT_2_2 = "sp22";
        public static readonly string SEVEN_PRESENT_2_3 = "sp23";

        /// <summary>
        /// SEVEN_LIST holds all 22 SEVEN keys: 15 ABSENT, then 7 PRESENT, so its last index is 21.
        /// </summary>
        public static readonly System.Collections.Generic.List<string> SEVEN_LIST = new System.Collections.Generic.List<string>
        {
            SEVEN_ABSENT_1_BAD,
            SEVEN_ABSENT_1_RELATIONSHIP_BAD,
            SEVEN_ABSENT_2_BAD,
            SEVEN_ABSENT_2_RELATIONSHIP_BAD,
            SEVEN_ABSENT_3_BAD,
            SEVEN_ABSENT_1_1,
            SEVEN_ABSENT_1_2,
            SEVEN_ABSENT_1_3,
            SEVEN_ABSENT_2_1,
            SEVEN_ABSENT_2_2,
            SEVEN_ABSENT_2_3,
            SEVEN_ABSENT_2_4,
            SEVEN_AFTER_END,
            SEVEN_GOOD_END,
            SEVEN_NORMAL_END,

            SEVEN_PRESENT_2_BAD,
            SEVEN_PRESENT_1_1,
            SEVEN_PRESENT_1_2,
            SEVEN_PRESENT_1_3,
            SEVEN_PRESENT_2_1,
            SEVEN_PRESENT_2_2,
            SEVEN_PRESENT_2_3,
        };

        // -----------------------------------------------------
        public static readonly string UNKNOWN = "u";
        /// <summary>
        /// UNKNOWN and V form their own two-key group, outside every other list; a value found in
        /// UANDV_LIST is one of these two single-letter keys.
        /// </summary>
        public static readonly string V = "v";
        public static readonly System.Collections.Generic.List<string> UANDV_LIST = new System.Collections.Generic.List<string>
        {
            UNKNOWN,
            V,
        };

        // -----------------------------------------------------
        public static readonly string YOOSUNG_ABSENT_1_BAD = "ya1b";
        /// <summary>
        /// The YOOSUNG ABSENT side keeps the same 15-key shape.
        /// </summary>
        public static readonly string YOOSUNG_ABSENT_1_RELATIONSHIP_BAD = "ya1rb";
        public static readonly string YOOSUNG_ABSENT_2_BAD = "ya2b";
        public static readonly string YOOSUNG_ABSENT_2_RELATIONSHIP_BAD = "ya2rb";
        public static readonly string YOOSUNG_ABSENT_3_BAD = "ya3b";
        public static readonly string YOOSUNG_ABSENT_1_1 = "ya11";
        public static readonly string YOOSUNG_ABSENT_1_2 = "ya12";
        public static readonly string YOOSUNG_ABSENT_1_3 = "ya13";
        public static readonly string YOOSUNG_ABSENT_2_1 = "ya21";
        public static readonly string YOOSUNG_ABSENT_2_2 = "ya22";
        public static readonly string YOOSUNG_ABSENT_2_3 = "ya23";
        public static readonly string YOOSUNG_ABSENT_2_4 = "ya24";
        public static readonly string YOOSUNG_AFTER_END = "yae";
        /// <summary>
        /// This value carries a suffix that the GOOD_END values of the other blocks lack, so
        /// following their pattern does not produce it; refer to the field instead.
        /// </summary>
        public static readonly string YOOSUNG_GOOD_END = "yge_new";
        public static readonly string YOOSUNG_NORMAL_END = "yne";

        /// <summary>
        /// The YOOSUNG PRESENT side has four bad keys, with the relationship variant under 1 as in
        /// ZEN and JUMIN, plus seven numbered keys, 11 in all.
        /// </summary>
        public static readonly string YOOSUNG_PRESENT_1_BAD = "yp1b";
        public static readonly string YOOSUNG_PRESENT_1_RELATIONSHIP_BAD = "yp1rb";
        public static readonly string YOOSUNG_PRESENT_2_BAD = "yp2b";
        public static readonly string YOOSUNG_PRESENT_3_BAD = "yp3b";
        public static readonly string YOOSUNG_PRESENT_1_1 = "yp11";
        public static readonly string YOOSUNG_PRESENT_1_2 = "yp12";
        public static readonly string YOOSUNG_PRESENT_1_3 = "yp13";
        public static readonly string YOOSUNG_PRESENT_2_1 = "yp21";
        public static readonly string YOOSUNG_PRESENT_2_2 = "yp22";
        public static readonly string YOOSUNG_PRESENT_2_3 = "yp23";
        public static readonly string YOOSUNG_PRESENT_2_4 = "yp24";

        /// <summary>
        /// YOOSUNG_LIST holds all 26 YOOSUNG keys; index 15 is YOOSUNG_PRESENT_1_BAD and index 25
        /// is YOOSUNG_PRESENT_2_4.
        /// </summary>
        public static readonly System.Collections.Generic.List<string> YOOSUNG_LIST = new System.Collections.Generic.List<string>
        {
            YOOSUNG_ABSENT_1_BAD,
            YOOSUNG_ABSENT_1_RELATIONSHIP_BAD,
            YOOSUNG_ABSENT_2_BAD,
            YOOSUNG_ABSENT_2_RELATIONSHIP_BAD,
            YOOSUNG_ABSENT_3_BAD,
            YOOSUNG_ABSENT_1_1,
            YOOSUNG_ABSENT_1_2,
            YOOSUNG_ABSENT_1_3,
            YOOSUNG_ABSENT_2_1,
            YOOSUNG_ABSENT_2_2,
            YOOSUNG_ABSENT_2_3,
            YOOSUNG_ABSENT_2_4,
            YOOSUNG_AFTER_END,
            YOOSUNG_GOOD_END,
            YOOSUNG_NORMAL_END,

            YOOSUNG_PRESENT_1_BAD,
            YOOSUNG_PRESENT_1_RELATIONSHIP_BAD,
            YOOSUNG_PRESENT_2_BAD,
            YOOSUNG_PRESENT_3_BAD,
            YOOSUNG_PRESENT_1_1,
            YOOSUNG_PRESENT_1_2,
            YOOSUNG_PRESENT_1_3,
            YOOSUNG_PRESENT_2_1,
            YOOSUNG_PRESENT_2_2,
            YOOSUNG_PRESENT_2_3,
            YOOSUNG_PRESENT_2_4,
        };

        // -----------------------------------------------------
    }
}
