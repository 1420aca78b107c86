#pragma warning disable IDE1006
using Mystic.Archive;
using Mystic.Config.Constants;

namespace Mystic.Config.Archives
{
    /// <summary>
    /// 대사 아카이브로 직접 선언
    /// </summary>
    public static class DIALOGUE
    {
        //common1-1~
        public static readonly Script PROLOGUE = new Script(
            "p",
            SCRIPT.PROLOGUE,
            null,
            ROUTES.COMMON_1
        );
        /// <summary>
        /// PROLOGUE passes null for the PRESENT slot. This entry and the chapter entries after it
        /// pass both an ABSENT-named and a PRESENT-named constant.
        /// </summary>
        public static readonly Script FIRST_DAY = new Script(
            "fd",
            SCRIPT.FIRST_DAY_ABSENT,
            SCRIPT.FIRST_DAY_PRESENT,
            ROUTES.COMMON_1
        );
        /// <summary>
        /// Ids follow one pattern throughout: the block's prefix letter, then the digits from the
        /// field name. So COMMON1_1 becomes "c11". A "b" marks a BAD branch and an "r" marks a
        /// relationship branch, as in "c13b" and "yb1r".
        /// </summary>
        public static readonly Script COMMON1_1 = new Script(
            "c11",
            SCRIPT.COMMON_ABSENT_1_1,
            SCRIPT.COMMON_PRESENT_1_1,
            ROUTES.COMMON_1
        );
        /// <summary>
        /// Shares ROUTES.COMMON_1 with PROLOGUE, FIRST_DAY and COMMON1_1. Across this run of
        /// entries only the id and the SCRIPT constants change.
        /// </summary>
        public static readonly Script COMMON1_2 = new Script(
            "c12",
            SCRIPT.COMMON_ABSENT_1_2,
            SCRIPT.COMMON_PRESENT_1_2,
            ROUTES.COMMON_1
        );
        /// <summary>
        /// Declared directly before its BAD counterpart. ROUTE_SCRIPTS keeps the same adjacency, so
        /// COMMON1_3 and COMMON1_3_BAD sit at indices 4 and 5 (PROLOGUE 0, FIRST_DAY 1, c11 2, c12
        /// 3).
        /// </summary>
        public static readonly Script COMMON1_3 = new Script(
            "c13",
            SCRIPT.COMMON_ABSENT_1_3,
            SCRIPT.COMMON_PRESENT_1_3,
            ROUTES.COMMON_1
        );
        /// <summary>
        /// The BAD branch names its own route constant, ROUTES.COMMON1_BAD, rather than COMMON_1.
        /// Its id keeps the parent's "c13" and appends "b".
        /// </summary>
        public static readonly Script COMMON1_3_BAD = new Script(
            "c13b",
            SCRIPT.COMMON_ABSENT_1_3_BAD,
            SCRIPT.COMMON_PRESENT_1_3_BAD,
            ROUTES.COMMON1_BAD
        );

        //Yoosung,YOOSUNG(A,P)
        public static readonly Script YOOSUNG1_1 = new Script(
            "y11",
            SCRIPT.YOOSUNG_ABSENT_1_1,
            SCRIPT.YOOSUNG_PRESENT_1_1,
            ROUTES.YOOSUNG
        );
        /// <summary>
        /// The Yoosung block starts with YOOSUNG1_1 at index 6 of ROUTE_SCRIPTS, right after the
        /// four common1 entries. It runs for 15 entries, ending with YOOSUNG_AFTER_END at index 20.
        /// </summary>
        public static readonly Script YOOSUNG1_2 = new Script(
            "y12",
            SCRIPT.YOOSUNG_ABSENT_1_2,
            SCRIPT.YOOSUNG_PRESENT_1_2,
            ROUTES.YOOSUNG
        );
        /// <summary>
        /// Every chapter entry of this route uses ROUTES.YOOSUNG. Each branch below names a
        /// separate ROUTES constant: YOOSUNG_BAD, YOOSUNG_BAD_RP, YOOSUNG_BAD2, YOOSUNG_BAD3 and
        /// YOOSUNG_BAD2_RP.
        /// </summary>
        public static readonly Script YOOSUNG1_3 = new Script(
            "y13",
            SCRIPT.YOOSUNG_ABSENT_1_3,
            SCRIPT.YOOSUNG_PRESENT_1_3,
            ROUTES.YOOSUNG
        );
        /// <summary>
        /// The first branch uses ROUTES.YOOSUNG_BAD, with no digit, while the later branches carry
        /// 2 or 3. Its id is "yb" plus the chapter digit.
        /// </summary>
        public static readonly Script YOOSUNG_BAD1 = new Script(
            "yb1",
            SCRIPT.YOOSUNG_ABSENT_1_BAD,
            SCRIPT.YOOSUNG_PRESENT_1_BAD,
            ROUTES.YOOSUNG_BAD
        );
        /// <summary>
        /// Relationship branch of chapter 1, using the *_1_RELATIONSHIP_BAD constants and
        /// ROUTES.YOOSUNG_BAD_RP. Both ABSENT and PRESENT constants are given here, whereas
        /// YOOSUNG_BAD2_RP passes null for PRESENT.
        /// </summary>
        public static readonly Script YOOSUNG_BAD1_RP = new Script(
            "yb1r",
            SCRIPT.YOOSUNG_ABSENT_1_RELATIONSHIP_BAD,
            SCRIPT.YOOSUNG_PRESENT_1_RELATIONSHIP_BAD,
            ROUTES.YOOSUNG_BAD_RP
        );
        /// <summary>
        /// Chapter 2 starts here. In ROUTE_SCRIPTS it sits at index 11, so the two chapter-1
        /// branches (indices 9 and 10) lie between YOOSUNG1_3 and YOOSUNG2_1.
        /// </summary>
        public static readonly Script YOOSUNG2_1 = new Script(
            "y21",
            SCRIPT.YOOSUNG_ABSENT_2_1,
            SCRIPT.YOOSUNG_PRESENT_2_1,
            ROUTES.YOOSUNG
        );
        /// <summary>
        /// Declared between YOOSUNG2_1 and YOOSUNG2_2, at index 12. The Zen and 707 blocks put
        /// their BAD2 after 2_2 instead. ROUTE_SCRIPTS copies each block's own order, so neighbours
        /// by index differ from route to route.
        /// </summary>
        public static readonly Script YOOSUNG_BAD2 = new Script(
            "yb2",
            SCRIPT.YOOSUNG_ABSENT_2_BAD,
            SCRIPT.YOOSUNG_PRESENT_2_BAD,
            ROUTES.YOOSUNG_BAD2
        );
        public static readonly Script YOOSUNG2_2 = new Script(
            "y22",
            SCRIPT.YOOSUNG_ABSENT_2_2,
            SCRIPT.YOOSUNG_PRESENT_2_2,
            ROUTES.YOOSUNG
        );
        /// <summary>
        /// Two branches, YOOSUNG_BAD3 and YOOSUNG_BAD2_RP, come next, before YOOSUNG2_4. The
        /// chapter-2 relationship branch is placed after BAD3, not beside BAD2.
        /// </summary>
        public static readonly Script YOOSUNG2_3 = new Script(
            "y23",
            SCRIPT.YOOSUNG_ABSENT_2_3,
            SCRIPT.YOOSUNG_PRESENT_2_3,
            ROUTES.YOOSUNG
        );
        /// <summary>
        /// The id "yb3" is reused by YOOSUNG_EXTRA_BAD3 further down, so the id string alone does
        /// not single out one field.
        /// </summary>
        public static readonly Script YOOSUNG_BAD3 = new Script(
            "yb3",
            SCRIPT.YOOSUNG_ABSENT_3_BAD,
            SCRIPT.YOOSUNG_PRESENT_3_BAD,
            ROUTES.YOOSUNG_BAD3
        );
        /// <summary>
        /// Only an ABSENT-named constant is given. The PRESENT slot is null, as it is for the three
        /// ending entries below.
        /// </summary>
        public static readonly Script YOOSUNG_BAD2_RP = new Script(
            "yb2r",
            SCRIPT.YOOSUNG_ABSENT_2_RELATIONSHIP_BAD,
            null,
            ROUTES.YOOSUNG_BAD2_RP
        );
        /// <summary>
        /// Last chapter entry of the route, at index 17. The endings after it each pass a single
        /// SCRIPT constant and null for PRESENT.
        /// </summary>
        public static readonly Script YOOSUNG2_4 = new Script(
            "y24",
            SCRIPT.YOOSUNG_ABSENT_2_4,
            SCRIPT.YOOSUNG_PRESENT_2_4,
            ROUTES.YOOSUNG
        );
        /// <summary>
        /// Endings keep the main ROUTES.YOOSUNG rather than a branch constant, sharing it with the
        /// chapter entries. Their ids are the prefix letter plus "ne", "ge" or "ae".
        /// </summary>
        public static readonly Script YOOSUNG_NORMAL_END = new Script(
            "yne",
            SCRIPT.YOOSUNG_NORMAL_END,
            null,
            ROUTES.YOOSUNG
        );
        public static readonly Script YOOSUNG_GOOD_END = new Script(
            "yge",
            SCRIPT.YOOSUNG_GOOD_END,
            null,
            ROUTES.YOOSUNG
        );
        /// <summary>
        /// Last Yoosung entry in ROUTE_SCRIPTS, at index 20. The extras and titles declared after
        /// it are not in that array.
        /// </summary>
        public static readonly Script YOOSUNG_AFTER_END = new Script(
            "yae",
            SCRIPT.YOOSUNG_AFTER_END,
            null,
            ROUTES.YOOSUNG
        );

        // extra
        public static readonly Script YOOSUNG_EXTRA_BAD3 = new Script(
            "yb3",
            "yp3b_extra",
            "yp3b_extra",
            null
        );

        /// <summary>
        /// Extra entries pass the same literal string as both the second and third argument, and
        /// null for the route. Each one reuses the id of a branch: "yb2r" here matches
        /// YOOSUNG_BAD2_RP, just as the preceding extra reuses "yb3" from YOOSUNG_BAD3.
        /// </summary>
        public static readonly Script YOOSUNG_EXTRA_BAD2_RP = new Script(
            "yb2r",
            "ya2rb_extra",
            "ya2rb_extra",
            null
        );

        /// <summary>
        /// Title entries take an "ending."-prefixed key as the first argument and the literal
        /// "empy" as the second, with null for both the third argument and the route. None of them
        /// appear in ROUTE_SCRIPTS.
        /// </summary>
        public static readonly Script YOOSUNG_TITLE_BAD1 = new Script(
            "ending.yooungBad1",
            "empy",
            null,
            null
        );
        /// <summary>
        /// Yoosung has seven title entries in all: BAD1, BAD1_RP, BAD2, BAD3, BAD2_RP, NORMAL and
        /// GOOD. Each key is built the same way, differing only in its suffix.
        /// </summary>
        public static readonly Script YOOSUNG_TITLE_BAD1_RP = new Script(
            "ending.yooungBad1rp",
            "empy",
            null,
            null
        );
        public static readonly Script YOOSUNG_TITLE_BAD2 = new Script(
            "ending.yooungBad2",
            "empy",
            null,
            null
        );
        public static readonly Script YOOSUNG_TITLE_BAD3 = new Script(
            "ending.yooungBad3",
            "empy",
            null,
            null
        );
        public static readonly Script YOOSUNG_TITLE_BAD2_RP = new Script(
            "ending.yooungBad2rp",
            "empy",
            null,
            null
        );
        public static readonly Script YOOSUNG_TITLE_NORMAL_END = new Script(
            "ending.yooungNormal",
            "empy",
            null,
            null
        );
        /// <summary>
        /// Last Yoosung title. The Jaehee chapter entries that follow start at index 21 of
        /// ROUTE_SCRIPTS.
        /// </summary>
        public static readonly Script YOOSUNG_TITLE_GOOD_END = new Script(
            "ending.yooungGood",
            "empy",
            null,
            null
        );

        //Jaehee, JAEHEE(A,P)
        public static readonly Script JAEHEE1_1 = new Script(
            "j11",
            SCRIPT.JAEHEE_ABSENT_1_1,
            SCRIPT.JAEHEE_PRESENT_1_1,
            ROUTES.JAEHEE
        );
        /// <summary>
        /// In the Jaehee block, the chapter-1 branches JAEHEE_BAD1 and JAEHEE_BAD1_RP are declared
        /// before JAEHEE1_3. The other routes place them after 1_3. ROUTE_SCRIPTS follows this
        /// order, putting the two branches at indices 23 and 24.
        /// </summary>
        public static readonly Script JAEHEE1_2 = new Script(
            "j12",
            SCRIPT.JAEHEE_ABSENT_1_2,
            SCRIPT.JAEHEE_PRESENT_1_2,
            ROUTES.JAEHEE
        );
        public static readonly Script JAEHEE_BAD1 = new Script(
            "jb1",
            SCRIPT.JAEHEE_ABSENT_1_BAD,
            SCRIPT.JAEHEE_PRESENT_1_BAD,
            ROUTES.JAEHEE_BAD
        );
        /// <summary>
        /// Unlike YOOSUNG_BAD1_RP, this relationship branch passes null for the PRESENT slot.
        /// </summary>
        public static readonly Script JAEHEE_BAD1_RP = new Script(
            "jb1r",
            SCRIPT.JAEHEE_ABSENT_1_RELATIONSHIP_BAD,
            null,
            ROUTES.JAEHEE_BAD_RP
        );
        /// <summary>
        /// Declared after both chapter-1 branches, so it lands at index 25 of ROUTE_SCRIPTS, with
        /// JAEHEE2_1 at 26.
        /// </summary>
        public static readonly Script JAEHEE1_3 = new Script(
            "j13",
            SCRIPT.JAEHEE_ABSENT_1_3,
            SCRIPT.JAEHEE_PRESENT_1_3,
            ROUTES.JAEHEE
        );
        public static readonly Script JAEHEE2_1 = new Script(
            "j21",
            SCRIPT.JAEHEE_ABSENT_2_1,
            SCRIPT.JAEHEE_PRESENT_2_1,
            ROUTES.JAEHEE
        );
        /// <summary>
        /// Follows the Yoosung layout: BAD2 (index 27) sits between 2_1 and 2_2, and BAD3 and
        /// BAD2_RP come after 2_3 (indices 30 and 31).
        /// </summary>
        public static readonly Script JAEHEE_BAD2 = new Script(
            "jb2",
            SCRIPT.JAEHEE_ABSENT_2_BAD,
            SCRIPT.JAEHEE_PRESENT_2_BAD,
            ROUTES.JAEHEE_BAD2
        );
        public static readonly Script JAEHEE2_2 = new Script(
            "j22",
            SCRIPT.JAEHEE_ABSENT_2_2,
            SCRIPT.JAEHEE_PRESENT_2_2,
            ROUTES.JAEHEE
        );
        public static readonly Script JAEHEE2_3 = new Script(
            "j23",
            SCRIPT.JAEHEE_ABSENT_2_3,
            SCRIPT.JAEHEE_PRESENT_2_3,
            ROUTES.JAEHEE
        );
        public static readonly Script JAEHEE_BAD3 = new Script(
            "jb3",
            SCRIPT.JAEHEE_ABSENT_3_BAD,
            SCRIPT.JAEHEE_PRESENT_3_BAD,
            ROUTES.JAEHEE_BAD3
        );
        public static readonly Script JAEHEE_BAD2_RP = new Script(
            "jb2r",
            SCRIPT.JAEHEE_ABSENT_2_RELATIONSHIP_BAD,
            null,
            ROUTES.JAEHEE_BAD2_RP
        );
        public static readonly Script JAEHEE2_4 = new Script(
            "j24",
            SCRIPT.JAEHEE_ABSENT_2_4,
            SCRIPT.JAEHEE_PRESENT_2_4,
            ROUTES.JAEHEE
        );
        public static readonly Script JAEHEE_NORMAL_END = new Script(
            "jne",
            SCRIPT.JAEHEE_NORMAL_END,
            null,
            ROUTES.JAEHEE
        );
        public static readonly Script JAEHEE_GOOD_END = new Script(
            "jge",
            SCRIPT.JAEHEE_GOOD_END,
            null,
            ROUTES.JAEHEE
        );
        /// <summary>
        /// At index 35 this ends the Jaehee block, and ZEN1_1 follows at 36.
        /// </summary>
        public static readonly Script JAEHEE_AFTER_END = new Script(
            "jae",
            SCRIPT.JAEHEE_AFTER_END,
            null,
            ROUTES.JAEHEE
        );

        // extra
        public static readonly Script JAEHEE_EXTRA_BAD1 = new Script(
            "jb1", "jp1b_extra", "jp1b_extra", null
        );

        /// <summary>
        /// Written on a single line but built the same way as the other extras. It shares "jb1r"
        /// with JAEHEE_BAD1_RP, and the extra above it shares "jb1" with JAEHEE_BAD1.
        /// </summary>
        public static readonly Script JAEHEE_EXTRA_BAD1_RP = new Script(
            "jb1r", "ja1rb_extra", "ja1rb_extra", null
        );

        /// <summary>
        /// Shares the id "jb2" with JAEHEE_BAD2. Jaehee has three extras in all.
        /// </summary>
        public static readonly Script JAEHEE_EXTRA_BAD2 = new Script(
            "jb2", "jp2b_extra", "jp2b_extra", null
        );

        /// <summary>
        /// Jaehee titles follow the same seven-key layout as Yoosung's, with the route's name
        /// inside the "ending." key.
        /// </summary>
        public static readonly Script JAEHEE_TITLE_BAD1 = new Script(
            "ending.jaeheeBad1",
            "empy",
            null,
            null
        );
        public static readonly Script JAEHEE_TITLE_BAD1_RP = new Script(
            "ending.jaeheeBad1rp",
            "empy",
            null,
            null
        );
        public static readonly Script JAEHEE_TITLE_BAD2 = new Script(
            "ending.jaeheeBad2",
            "empy",
            null,
            null
        );
        public static readonly Script JAEHEE_TITLE_BAD3 = new Script(
            "ending.jaeheeBad3",
            "empy",
            null,
            null
        );
        public static readonly Script JAEHEE_TITLE_BAD2_RP = new Script(
            "ending.jaeheeBad2rp",
            "empy",
            null,
            null
        );
        public static readonly Script JAEHEE_TITLE_NORMAL_END = new Script(
            "ending.jaeheeNormal",
            "empy",
            null,
            null
        );
        public static readonly Script JAEHEE_TITLE_GOOD_END = new Script(
            "ending.jaeheeGood",
            "empy",
            null,
            null
        );

        //Zen1, ZEN1(A,P)
        public static readonly Script ZEN1_1 = new Script(
            "g11",
            SCRIPT.ZEN_ABSENT_1_1,
            SCRIPT.ZEN_PRESENT_1_1,
            ROUTES.ZEN
        );
        /// <summary>
        /// Zen entries use the id prefix "g". The block spans indices 36 to 50 of ROUTE_SCRIPTS.
        /// </summary>
        public static readonly Script ZEN1_2 = new Script(
            "g12",
            SCRIPT.ZEN_ABSENT_1_2,
            SCRIPT.ZEN_PRESENT_1_2,
            ROUTES.ZEN
        );
        public static readonly Script ZEN1_3 = new Script(
            "g13",
            SCRIPT.ZEN_ABSENT_1_3,
            SCRIPT.ZEN_PRESENT_1_3,
            ROUTES.ZEN
        );

        /// <summary>
        /// Index 39, directly after ZEN1_3. The chapter-1 branches follow 1_3 here, as they do in
        /// the Yoosung route.
        /// </summary>
        public static readonly Script ZEN_BAD1 = new Script(
            "gb1",
            SCRIPT.ZEN_ABSENT_1_BAD,
            SCRIPT.ZEN_PRESENT_1_BAD,
            ROUTES.ZEN_BAD
        );
        public static readonly Script ZEN_BAD1_RP = new Script(
            "gb1r",
            SCRIPT.ZEN_PRESENT_1_RELATIONSHIP_BAD,
            null,
            ROUTES.ZEN_BAD_RP
        );
        public static readonly Script ZEN2_1 = new Script(
            "g21",
            SCRIPT.ZEN_ABSENT_2_1,
            SCRIPT.ZEN_PRESENT_2_1,
            ROUTES.ZEN
        );
        public static readonly Script ZEN2_2 = new Script(
            "g22",
            SCRIPT.ZEN_ABSENT_2_2,
            SCRIPT.ZEN_PRESENT_2_2,
            ROUTES.ZEN
        );

        /// <summary>
        /// Declared after ZEN2_2, so ZEN2_2 and ZEN_BAD2 sit at indices 42 and 43. This is the
        /// reverse of the Yoosung and Jaehee blocks.
        /// </summary>
        public static readonly Script ZEN_BAD2 = new Script(
            "gb2",
            SCRIPT.ZEN_ABSENT_2_BAD,
            SCRIPT.ZEN_PRESENT_2_BAD,
            ROUTES.ZEN_BAD2
        );
        public static readonly Script ZEN2_3 = new Script(
            "g23",
            SCRIPT.ZEN_ABSENT_2_3,
            SCRIPT.ZEN_PRESENT_2_3,
            ROUTES.ZEN
        );

        public static readonly Script ZEN_BAD3 = new Script(
            "gb3",
            SCRIPT.ZEN_ABSENT_3_BAD,
            SCRIPT.ZEN_ABSENT_3_BAD,
            ROUTES.ZEN_BAD3
        );
        /// <summary>
        /// Index 46, after ZEN_BAD3. Like the other chapter-2 relationship branches, it passes null
        /// for PRESENT.
        /// </summary>
        public static readonly Script ZEN_BAD2_RP = new Script(
            "gb2r",
            SCRIPT.ZEN_ABSENT_2_RELATIONSHIP_BAD,
            null,
            ROUTES.ZEN_BAD2_RP
        );

        /// <summary>
        /// Last Zen chapter entry, at index 47. The normal, good and after endings follow at 48, 49
        /// and 50.
        /// </summary>
        public static readonly Script ZEN2_4 = new Script(
            "g24",
            SCRIPT.ZEN_ABSENT_2_4,
            SCRIPT.ZEN_PRESENT_2_4,
            ROUTES.ZEN
        );
        public static readonly Script ZEN_NORMAL_END = new Script(
            "gne",
            SCRIPT.ZEN_NORMAL_END,
            null,
            ROUTES.ZEN
        );
        public static readonly Script ZEN_GOOD_END = new Script(
            "gge",
            SCRIPT.ZEN_GOOD_END,
            null,
            ROUTES.ZEN
        );
        /// <summary>
        /// Index 50. COMMON2_1 follows at 51, so the second common block sits between Zen and Jumin
        /// both here and in ROUTE_SCRIPTS.
        /// </summary>
        public static readonly Script ZEN_AFTER_END = new Script(
            "gae",
            SCRIPT.ZEN_AFTER_END,
            null,
            ROUTES.ZEN
        );

        // extra
        public static readonly Script ZEN_EXTRA_BAD1 = new Script(
            "gb1", "gp1b_extra", "gp1b_extra", null
        );

        /// <summary>
        /// Zen has five extras, one for each branch id: gb1, gb1r, gb2, gb3 and gb2r.
        /// </summary>
        public static readonly Script ZEN_EXTRA_BAD1_RP = new Script(
            "gb1r", "gp1rb_extra", "gp1rb_extra", null
        );

        /// <summary>
        /// Shares "gb2" with ZEN_BAD2.
        /// </summary>
        public static readonly Script ZEN_EXTRA_BAD2 = new Script(
            "gb2", "gp2b_extra", "gp2b_extra", null
        );

        /// <summary>
        /// Shares "gb3" with ZEN_BAD3.
        /// </summary>
        public static readonly Script ZEN_EXTRA_BAD3 = new Script(
            "gb3", "ga3b_extra", "ga3b_extra", null
        );

        /// <summary>
        /// Shares "gb2r" with ZEN_BAD2_RP. It is the last Zen extra before the title keys.
        /// </summary>
        public static readonly Script ZEN_EXTRA_BAD2_RP = new Script(
            "gb2r", "ga2rb_extra", "ga2rb_extra", null
        );


        /// <summary>
        /// Zen titles use the same seven-key layout, with "zen" in the key.
        /// </summary>
        public static readonly Script ZEN_TITLE_BAD1 = new Script(
            "ending.zenBad1",
            "empy",
            null,
            null
        );
        public static readonly Script ZEN_TITLE_BAD1_RP = new Script(
            "ending.zenBad1rp",
            "empy",
            null,
            null
        );
        public static readonly Script ZEN_TITLE_BAD2 = new Script(
            "ending.zenBad2",
            "empy",
            null,
            null
        );
        public static readonly Script ZEN_TITLE_BAD3 = new Script(
            "ending.zenBad3",
            "empy",
            null,
            null
        );
        public static readonly Script ZEN_TITLE_BAD2_RP = new Script(
            "ending.zenBad2rp",
            "empy",
            null,
            null
        );
        public static readonly Script ZEN_TITLE_NORMAL_END = new Script(
            "ending.zenNormal",
            "empy",
            null,
            null
        );
        public static readonly Script ZEN_TITLE_GOOD_END = new Script(
            "ending.zenGood",
            "empy",
            null,
            null
        );

        //common2-1~
        public static readonly Script COMMON2_1 = new Script(
            "c21",
            SCRIPT.COMMON_ABSENT_2_1,
            SCRIPT.COMMON_PRESENT_2_1,
            ROUTES.COMMON_2
        );
        /// <summary>
        /// The second common block uses ROUTES.COMMON_2 and ids starting with "c2". It fills
        /// indices 51 to 54 of ROUTE_SCRIPTS.
        /// </summary>
        public static readonly Script COMMON2_2 = new Script(
            "c22",
            SCRIPT.COMMON_ABSENT_2_2,
            SCRIPT.COMMON_PRESENT_2_2,
            ROUTES.COMMON_2
        );
        public static readonly Script COMMON2_3 = new Script(
            "c23",
            SCRIPT.COMMON_ABSENT_2_3,
            SCRIPT.COMMON_PRESENT_2_3,
            ROUTES.COMMON_2
        );
        /// <summary>
        /// Mirrors COMMON1_3_BAD: the id gains a "b" and the entry names a separate route constant,
        /// ROUTES.COMMON2_BAD.
        /// </summary>
        public static readonly Script COMMON2_3_BAD = new Script(
            "c23b",
            SCRIPT.COMMON_ABSENT_2_3_BAD,
            SCRIPT.COMMON_PRESENT_2_3_BAD,
            ROUTES.COMMON2_BAD
        );
        /// <summary>
        /// Jumin entries, with prefix "h", are declared right after the second common block with no
        /// separating comment. They occupy indices 55 to 69.
        /// </summary>
        public static readonly Script JUMIN1_1 = new Script(
            "h11",
            SCRIPT.JUMIN_ABSENT_1_1,
            SCRIPT.JUMIN_PRESENT_1_1,
            ROUTES.JUMIN
        );
        public static readonly Script JUMIN1_2 = new Script(
            "h12",
            SCRIPT.JUMIN_ABSENT_1_2,
            SCRIPT.JUMIN_PRESENT_1_2,
            ROUTES.JUMIN
        );
        public static readonly Script JUMIN1_3 = new Script(
            "h13",
            SCRIPT.JUMIN_ABSENT_1_3,
            SCRIPT.JUMIN_PRESENT_1_3,
            ROUTES.JUMIN
        );

        public static readonly Script JUMIN_BAD1 = new Script(
            "hb1",
            SCRIPT.JUMIN_ABSENT_1_BAD,
            SCRIPT.JUMIN_PRESENT_1_BAD,
            ROUTES.JUMIN_BAD
        );
        /// <summary>
        /// Like YOOSUNG_BAD1_RP, this chapter-1 relationship branch gives both an ABSENT and a
        /// PRESENT constant.
        /// </summary>
        public static readonly Script JUMIN_BAD1_RP = new Script(
            "hb1r",
            SCRIPT.JUMIN_ABSENT_1_RELATIONSHIP_BAD,
            SCRIPT.JUMIN_PRESENT_1_RELATIONSHIP_BAD,
            ROUTES.JUMIN_BAD_RP
        );
        public static readonly Script JUMIN2_1 = new Script(
            "h21",
            SCRIPT.JUMIN_ABSENT_2_1,
            SCRIPT.JUMIN_PRESENT_2_1,
            ROUTES.JUMIN
        );

        public static readonly Script JUMIN_BAD2 = new Script(
            "hb2",
            SCRIPT.JUMIN_ABSENT_2_BAD,
            SCRIPT.JUMIN_ABSENT_2_BAD,
            ROUTES.JUMIN_BAD2
        );

        public static readonly Script JUMIN2_2 = new Script(
            "h22",
            SCRIPT.JUMIN_ABSENT_2_2,
            SCRIPT.JUMIN_PRESENT_2_2,
            ROUTES.JUMIN
        );
        public static readonly Script JUMIN2_3 = new Script(
            "h23",
            SCRIPT.JUMIN_ABSENT_2_3,
            SCRIPT.JUMIN_PRESENT_2_3,
            ROUTES.JUMIN
        );
        public static readonly Script JUMIN_BAD3 = new Script(
            "hb3",
            SCRIPT.JUMIN_ABSENT_3_BAD,
            SCRIPT.JUMIN_ABSENT_3_BAD,
            ROUTES.JUMIN_BAD3
        );

        /// <summary>
        /// Index 65. The PRESENT slot is null, as in the other chapter-2 relationship branches.
        /// </summary>
        public static readonly Script JUMIN_BAD2_RP = new Script(
            "hb2r",
            SCRIPT.JUMIN_ABSENT_2_RELATIONSHIP_BAD,
            null,
            ROUTES.JUMIN_BAD2_RP
        );
        public static readonly Script JUMIN2_4 = new Script(
            "h24",
            SCRIPT.JUMIN_ABSENT_2_4,
            SCRIPT.JUMIN_PRESENT_2_4,
            ROUTES.JUMIN
        );

        /// <summary>
        /// Index 67, followed by JUMIN_GOOD_END at 68.
        /// </summary>
        public static readonly Script JUMIN_NORMAL_END = new Script(
            "hne",
            SCRIPT.JUMIN_NORMAL_END,
            null,
            ROUTES.JUMIN
        );
        public static readonly Script JUMIN_GOOD_END = new Script(
            "hge",
            SCRIPT.JUMIN_GOOD_END,
            null,
            ROUTES.JUMIN
        );
        /// <summary>
        /// The after ending is declared here, and ROUTE_SCRIPTS ends the Jumin block with it,
        /// after JUMIN_GOOD_END. Iterating that array yields this entry last in the Jumin block.
        /// </summary>
        public static readonly Script JUMIN_AFTER_END = new Script(
            "hae",
            SCRIPT.JUMIN_AFTER_END,
            null,
            ROUTES.JUMIN
        );

        // extra
        public static readonly Script JUMIN_EXTRA_BAD2 = new Script(
            "hb2", "ha2b_extra", "ha2b_extra", null
        );

        /// <summary>
        /// Jumin has three extras, sharing ids with JUMIN_BAD2, JUMIN_BAD3 and JUMIN_BAD2_RP.
        /// </summary>
        public static readonly Script JUMIN_EXTRA_BAD3 = new Script(
            "hb3", "ha3b_extra", "ha3b_extra", null
        );

        /// <summary>
        /// Shares "hb2r" with JUMIN_BAD2_RP.
        /// </summary>
        public static readonly Script JUMIN_EXTRA_BAD2_RP = new Script(
            "hb2r", "ha2rb_extra", "ha2rb_extra", null
        );

        /// <summary>
        /// Jumin titles follow the same seven-key layout, with "jumin" in the key.
        /// </summary>
        public static readonly Script JUMIN_TITLE_BAD1 = new Script(
            "ending.juminBad1",
            "empy",
            null,
            null
        );
        public static readonly Script JUMIN_TITLE_BAD1_RP = new Script(
            "ending.juminBad1rp",
            "empy",
            null,
            null
        );
        public static readonly Script JUMIN_TITLE_BAD2 = new Script(
            "ending.juminBad2",
            "empy",
            null,
            null
        );
        public static readonly Script JUMIN_TITLE_BAD3 = new Script(
            "ending.juminBad3",
            "empy",
            null,
            null
        );
        public static readonly Script JUMIN_TITLE_BAD2_RP = new Script(
            "ending.juminBad2rp",
            "empy",
            null,
            null
        );
        public static readonly Script JUMIN_TITLE_NORMAL_END = new Script(
            "ending.juminNormal",
            "empy",
            null,
            null
        );
        public static readonly Script JUMIN_TITLE_GOOD_END = new Script(
            "ending.juminGood",
            "empy",
            null,
            null
        );
        //707, SEVEN1(A,P)
        public static readonly Script SEVEN1_1 = new Script (
            "s11",
            SCRIPT.SEVEN_ABSENT_1_1,
            SCRIPT.SEVEN_PRESENT_1_1,
            ROUTES.SEVEN
        );
        /// <summary>
        /// 707 entries use the prefix "s". The block fills indices 70 to 84, the end of
        /// ROUTE_SCRIPTS.
        /// </summary>
        public static readonly Script SEVEN1_2 = new Script (
            "s12",
            SCRIPT.SEVEN_ABSENT_1_2,
            SCRIPT.SEVEN_PRESENT_1_2,
            ROUTES.SEVEN
        );
        public static readonly Script SEVEN1_3 = new Script (
            "s13",
            SCRIPT.SEVEN_ABSENT_1_3,
            SCRIPT.SEVEN_PRESENT_1_3,
            ROUTES.SEVEN
        );

        public static readonly Script SEVEN_BAD1 = new Script (
            "sb1",
            SCRIPT.SEVEN_ABSENT_1_BAD,
            SCRIPT.SEVEN_ABSENT_1_BAD,
            ROUTES.SEVEN_BAD
        );
        /// <summary>
        /// Chapter-1 relationship branch with null for PRESENT, at index 74.
        /// </summary>
        public static readonly Script SEVEN_BAD1_RP = new Script (
            "sb1r",
            SCRIPT.SEVEN_ABSENT_1_RELATIONSHIP_BAD,
            null,
            ROUTES.SEVEN_BAD_RP
        );
        public static readonly Script SEVEN2_1 = new Script (
            "s21",
            SCRIPT.SEVEN_ABSENT_2_1,
            SCRIPT.SEVEN_PRESENT_2_1,
            ROUTES.SEVEN
        );
        public static readonly Script SEVEN2_2 = new Script (
            "s22",
            SCRIPT.SEVEN_ABSENT_2_2,
            SCRIPT.SEVEN_PRESENT_2_2,
            ROUTES.SEVEN
        );

        /// <summary>
        /// Declared after SEVEN2_2, as in the Zen block, which puts it at index 77.
        /// </summary>
        public static readonly Script SEVEN_BAD2 = new Script (
            "sb2",
            SCRIPT.SEVEN_ABSENT_2_BAD,
            SCRIPT.SEVEN_PRESENT_2_BAD,
            ROUTES.SEVEN_BAD2
        );
        public static readonly Script SEVEN2_3 = new Script (
            "s23",
            SCRIPT.SEVEN_ABSENT_2_3,
            SCRIPT.SEVEN_PRESENT_2_3,
            ROUTES.SEVEN
        );

        public static readonly Script SEVEN_BAD3 = new Script (
            "sb3",
            SCRIPT.SEVEN_ABSENT_3_BAD,
            SCRIPT.SEVEN_ABSENT_3_BAD,
            ROUTES.SEVEN_BAD3
        );
        /// <summary>
        /// Index 80, between SEVEN_BAD3 and SEVEN2_4.
        /// </summary>
        public static readonly Script SEVEN_BAD2_RP = new Script (
            "sb2r",
            SCRIPT.SEVEN_ABSENT_2_RELATIONSHIP_BAD,
            null,
            ROUTES.SEVEN_BAD2_RP
        );

        public static readonly Script SEVEN2_4 = new Script (
            "s24",
            SCRIPT.SEVEN_ABSENT_2_4,
            SCRIPT.SEVEN_ABSENT_2_4,
            ROUTES.SEVEN
        );
        public static readonly Script SEVEN_NORMAL_END = new Script (
            "sne",
            SCRIPT.SEVEN_NORMAL_END,
            null,
            ROUTES.SEVEN
        );
        public static readonly Script SEVEN_GOOD_END = new Script (
            "sge",
            SCRIPT.SEVEN_GOOD_END,
            null,
            ROUTES.SEVEN
        );
        /// <summary>
        /// Index 84, the final element of ROUTE_SCRIPTS.
        /// </summary>
        public static readonly Script SEVEN_AFTER_END = new Script (
            "sae",
            SCRIPT.SEVEN_AFTER_END,
            null,
            ROUTES.SEVEN
        );

        // extra
        public static readonly Script SEVEN_EXTRA_BAD1 = new Script(
            "sb1", "sa1b_extra", "sa1b_extra", null
        );

        /// <summary>
        /// 707 has five extras, one per branch id from sb1 to sb2r. Each reuses its branch's id.
        /// </summary>
        public static readonly Script SEVEN_EXTRA_BAD1_RP = new Script(
            "sb1r", "sa1rb_extra", "sa1rb_extra", null
        );

        public static readonly Script SEVEN_EXTRA_BAD2 = new Script(
            "sb2", "sa2b_extra", "sa2b_extra", null
        );

        /// <summary>
        /// Shares "sb3" with SEVEN_BAD3.
        /// </summary>
        public static readonly Script SEVEN_EXTRA_BAD3 = new Script(
            "sb3", "sa3b_extra", "sa3b_extra", null
        );

        public static readonly Script SEVEN_EXTRA_BAD2_RP = new Script(
            "sb2r", "sa2rb_extra", "sa2rb_extra", null
        );


        /// <summary>
        /// 707 titles use "707" in the key, keeping the same seven-key layout as the other routes.
        /// </summary>
        public static readonly Script SEVEN_TITLE_BAD1 = new Script(
            "ending.707Bad1",
            "empy",
            null,
            null
        );
        public static readonly Script SEVEN_TITLE_BAD1_RP = new Script(
            "ending.707Bad1rp",
            "empy",
            null,
            null
        );
        public static readonly Script SEVEN_TITLE_BAD2 = new Script(
            "ending.707Bad2",
            "empy",
            null,
            null
        );
        public static readonly Script SEVEN_TITLE_BAD3 = new Script(
            "ending.707Bad3",
            "empy",
            null,
            null
        );
        public static readonly Script SEVEN_TITLE_BAD2_RP = new Script(
            "ending.707Bad2rp",
            "empy",
            null,
            null
        );
        public static readonly Script SEVEN_TITLE_NORMAL_END = new Script(
            "ending.707Normal",
            "empy",
            null,
            null
        );
        public static readonly Script SEVEN_TITLE_GOOD_END = new Script(
            "ending.707Good",
            "empy",
            null,
            null
        );


        /// <summary>
        /// Standalone entry with no route, and it is not listed in ROUTE_SCRIPTS. Its first two
        /// arguments are the same string, and its third and fourth are null.
        /// </summary>
        public static readonly Script EMPTY = new Script(
            "empty",
            "empty",
            null,
            null
        );
        /// <summary>
        /// SE1 and SE2 each pass a one-letter string as both the second and third argument and null
        /// for the route. Like EMPTY, they are not part of ROUTE_SCRIPTS.
        /// </summary>
        public static readonly Script SE1 = new Script("se1", "v", "v", null);
        public static readonly Script SE2 = new Script("se2", "u", "u", null);

        /// <summary>
        /// Static field initializers run in textual order, so this array must stay declared after
        /// every field it names; declared earlier, it would capture nulls. It holds 85 entries: the
        /// 2 opening ones, common1 (4), Yoosung, Jaehee and Zen (15 each), common2 (4), and Jumin
        /// and 707 (15 each). Readonly fixes only the array reference, so its elements can still be
        /// overwritten.
        /// </summary>
        public static readonly Script[] ROUTE_SCRIPTS =
        {
            PROLOGUE, FIRST_DAY,
            COMMON1_1, COMMON1_2, COMMON1_3, COMMON1_3_BAD, //common1-1~common1-3
            YOOSUNG1_1, YOOSUNG1_2, YOOSUNG1_3, YOOSUNG_BAD1, YOOSUNG_BAD1_RP, YOOSUNG2_1,
            YOOSUNG_BAD2, YOOSUNG2_2, YOOSUNG2_3, YOOSUNG_BAD3, YOOSUNG_BAD2_RP, YOOSUNG2_4,
            YOOSUNG_NORMAL_END, YOOSUNG_GOOD_END, YOOSUNG_AFTER_END,
            JAEHEE1_1, JAEHEE1_2, JAEHEE_BAD1, JAEHEE_BAD1_RP, JAEHEE1_3, JAEHEE2_1,
            JAEHEE_BAD2, JAEHEE2_2, JAEHEE2_3, JAEHEE_BAD3, JAEHEE_BAD2_RP, JAEHEE2_4,
            JAEHEE_NORMAL_END, JAEHEE_GOOD_END, JAEHEE_AFTER_END,
            ZEN1_1, ZEN1_2, ZEN1_3, ZEN_BAD1, ZEN_BAD1_RP, ZEN2_1,
            ZEN2_2, ZEN_BAD2, ZEN2_3, ZEN_BAD3, ZEN_BAD2_RP, ZEN2_4,
            ZEN_NORMAL_END, ZEN_GOOD_END, ZEN_AFTER_END,
            COMMON2_1, COMMON2_2, COMMON2_3, COMMON2_3_BAD, //common2-1~common2-3
            JUMIN1_1, JUMIN1_2, JUMIN1_3, JUMIN_BAD1, JUMIN_BAD1_RP, JUMIN2_1,
            JUMIN_BAD2, JUMIN2_2, JUMIN2_3, JUMIN_BAD3, JUMIN_BAD2_RP, JUMIN2_4,
            JUMIN_NORMAL_END, JUMIN_GOOD_END, JUMIN_AFTER_END,
            SEVEN1_1, SEVEN1_2, SEVEN1_3, SEVEN_BAD1, SEVEN_BAD1_RP, SEVEN2_1,
            SEVEN2_2, SEVEN_BAD2, SEVEN2_3, SEVEN_BAD3, SEVEN_BAD2_RP, SEVEN2_4,
            SEVEN_NORMAL_END, SEVEN_GOOD_END, SEVEN_AFTER_END,
        };
    }
}
