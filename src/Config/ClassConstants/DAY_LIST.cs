/*
 * Static tables that pair day numbers with CHATROOM_LIST constants for each story path, built from
 * DayList.Day and DayList.PartialDay values. The common arrays number days 1 to 4, the _BAD arrays
 * hold only day 5, and each character array runs from day 5 to day 11, so the numbering lets a
 * common array be followed by a _BAD array or by a character array. Character arrays attach
 * PartialDay lists that pair a ROUTES value with its own chatroom on some days. The _EXTRA arrays
 * have no PartialDay lists and instead use _EXTRA chatrooms on selected days.
 */
using Mystic.Config.Constants;

namespace Mystic.Config.ClassConstants
{
    /// <summary>
    /// readonly fixes only each array reference, so any code that writes into an element changes it
    /// for every reader.
    /// </summary>
    public static class DAY_LIST
    {
        /// <summary>
        /// COMMON1 and COMMON2 share FIRST_DAY for day 1 and differ only on days 2 to 4.
        /// </summary>
        public static readonly DayList.Day[] COMMON1 = {
            new DayList.Day(1, CHATROOM_LIST.FIRST_DAY),
            new DayList.Day(2, CHATROOM_LIST.COMMON1_1),
            new DayList.Day(3, CHATROOM_LIST.COMMON1_2),
            new DayList.Day(4, CHATROOM_LIST.COMMON1_3)
        };

        /// <summary>
        /// A single day 5 entry, the same number that opens every character array.
        /// </summary>
        public static readonly DayList.Day[] COMMON1_BAD = {
            new DayList.Day(5, CHATROOM_LIST.COMMON1_4_BAD)
        };

        public static readonly DayList.Day[] COMMON2 = {
            new DayList.Day(1, CHATROOM_LIST.FIRST_DAY),
            new DayList.Day(2, CHATROOM_LIST.COMMON2_1),
            new DayList.Day(3, CHATROOM_LIST.COMMON2_2),
            new DayList.Day(4, CHATROOM_LIST.COMMON2_3)
        };

        /// <summary>
        /// Counterpart of COMMON1_BAD for the COMMON2 set, again only day 5.
        /// </summary>
        public static readonly DayList.Day[] COMMON2_BAD = {
            new DayList.Day(5, CHATROOM_LIST.COMMON2_4_BAD)
        };

        /// <summary>
        /// Days 7, 8 and 10 split. In each split, the ROUTES.YOOSUNG entry takes a _GOOD chatroom
        /// and the other entries take bad-route chatrooms. The third argument on the YOOSUNG entry
        /// lists exactly the routes that get their own entry on a later day. For example, day 7
        /// lists YOOSUNG_BAD2, YOOSUNG_BAD3 and YOOSUNG_BAD2_RP, which appear on days 8 and 10. Day
        /// 8 lists YOOSUNG_BAD3 and YOOSUNG_BAD2_RP, which appear on day 10. Day 10, the last
        /// split, lists none.
        /// </summary>
        public static readonly DayList.Day[] YOOSUNG = {
            new DayList.Day(5, CHATROOM_LIST.YOOSUNG1_1),
            new DayList.Day(6, CHATROOM_LIST.YOOSUNG1_2),
            new DayList.Day(7, CHATROOM_LIST.YOOSUNG1_3, new DayList.PartialDay[] {
                new DayList.PartialDay(ROUTES.YOOSUNG, CHATROOM_LIST.YOOSUNG1_3_GOOD, new [] { ROUTES.YOOSUNG_BAD2, ROUTES.YOOSUNG_BAD3, ROUTES.YOOSUNG_BAD2_RP }),
                new DayList.PartialDay(ROUTES.YOOSUNG_BAD, CHATROOM_LIST.YOOSUNG_BAD1),
                new DayList.PartialDay(ROUTES.YOOSUNG_BAD_RP, CHATROOM_LIST.YOOSUNG_BAD1_RP)
            }),
            new DayList.Day(8, CHATROOM_LIST.YOOSUNG2_1, new DayList.PartialDay[] {
                new DayList.PartialDay(ROUTES.YOOSUNG, CHATROOM_LIST.YOOSUNG2_1_GOOD, new [] { ROUTES.YOOSUNG_BAD3, ROUTES.YOOSUNG_BAD2_RP }),
                new DayList.PartialDay(ROUTES.YOOSUNG_BAD2, CHATROOM_LIST.YOOSUNG_BAD2)
            }),
            new DayList.Day(9, CHATROOM_LIST.YOOSUNG2_2),
            new DayList.Day(10, CHATROOM_LIST.YOOSUNG2_3, new DayList.PartialDay[] {
                new DayList.PartialDay(ROUTES.YOOSUNG, CHATROOM_LIST.YOOSUNG2_3_GOOD),
                new DayList.PartialDay(ROUTES.YOOSUNG_BAD3, CHATROOM_LIST.YOOSUNG_BAD3),
                new DayList.PartialDay(ROUTES.YOOSUNG_BAD2_RP, CHATROOM_LIST.YOOSUNG_BAD2_RP)
            }),
            new DayList.Day(11, CHATROOM_LIST.YOOSUNG2_4)
        };

        /// <summary>
        /// Same days as YOOSUNG but with no branches: days 7 and 8 keep only their base chatrooms,
        /// and days 10 and 11 switch to _EXTRA chatrooms.
        /// </summary>
        public static readonly DayList.Day[] YOOSUNG_EXTRA = {
            new DayList.Day(5, CHATROOM_LIST.YOOSUNG1_1),
            new DayList.Day(6, CHATROOM_LIST.YOOSUNG1_2),
            new DayList.Day(7, CHATROOM_LIST.YOOSUNG1_3),
            new DayList.Day(8, CHATROOM_LIST.YOOSUNG2_1),
            new DayList.Day(9, CHATROOM_LIST.YOOSUNG2_2),
            new DayList.Day(10, CHATROOM_LIST.YOOSUNG2_3_EXTRA),
            new DayList.Day(11, CHATROOM_LIST.YOOSUNG2_4_EXTRA)
        };

        /// <summary>
        /// Same layout as YOOSUNG, but the first split moves to day 6, so the splits fall on days
        /// 6, 8 and 10. The trailing comma after day 11 adds no element.
        /// </summary>
        public static readonly DayList.Day[] JAEHEE = {
            new DayList.Day(5, CHATROOM_LIST.JAEHEE1_1),
            new DayList.Day(6, CHATROOM_LIST.JAEHEE1_2, new DayList.PartialDay[] {
                new DayList.PartialDay(ROUTES.JAEHEE, CHATROOM_LIST.JAEHEE1_2_GOOD, new [] { ROUTES.JAEHEE_BAD2, ROUTES.JAEHEE_BAD3, ROUTES.JAEHEE_BAD2_RP }),
                new DayList.PartialDay(ROUTES.JAEHEE_BAD, CHATROOM_LIST.JAEHEE_BAD1),
                new DayList.PartialDay(ROUTES.JAEHEE_BAD_RP, CHATROOM_LIST.JAEHEE_BAD1_RP)
            }),
            new DayList.Day(7, CHATROOM_LIST.JAEHEE1_3),
            new DayList.Day(8, CHATROOM_LIST.JAEHEE2_1, new DayList.PartialDay[] {
                new DayList.PartialDay(ROUTES.JAEHEE, CHATROOM_LIST.JAEHEE2_1_GOOD, new [] { ROUTES.JAEHEE_BAD3, ROUTES.JAEHEE_BAD2_RP }),
                new DayList.PartialDay(ROUTES.JAEHEE_BAD2, CHATROOM_LIST.JAEHEE_BAD2)
            }),
            new DayList.Day(9, CHATROOM_LIST.JAEHEE2_2),
            new DayList.Day(10, CHATROOM_LIST.JAEHEE2_3, new DayList.PartialDay[] {
                new DayList.PartialDay(ROUTES.JAEHEE, CHATROOM_LIST.JAEHEE2_3_GOOD),
                new DayList.PartialDay(ROUTES.JAEHEE_BAD3, CHATROOM_LIST.JAEHEE_BAD3),
                new DayList.PartialDay(ROUTES.JAEHEE_BAD2_RP, CHATROOM_LIST.JAEHEE_BAD2_RP)
            }),
            new DayList.Day(11, CHATROOM_LIST.JAEHEE2_4),
        };

        /// <summary>
        /// Uses _EXTRA chatrooms on days 6, 8 and 11 and keeps JAEHEE2_3 on day 10; every other
        /// _EXTRA array changes day 10.
        /// </summary>
        public static readonly DayList.Day[] JAEHEE_EXTRA = {
            new DayList.Day(5, CHATROOM_LIST.JAEHEE1_1),
            new DayList.Day(6, CHATROOM_LIST.JAEHEE1_2_EXTRA),
            new DayList.Day(7, CHATROOM_LIST.JAEHEE1_3),
            new DayList.Day(8, CHATROOM_LIST.JAEHEE2_1_EXTRA),
            new DayList.Day(9, CHATROOM_LIST.JAEHEE2_2),
            new DayList.Day(10, CHATROOM_LIST.JAEHEE2_3),
            new DayList.Day(11, CHATROOM_LIST.JAEHEE2_4_EXTRA)
        };

        /// <summary>
        /// Splits on days 7, 9 and 10, so day 8 has one chatroom. ZEN_BAD2 gets its own chatroom on
        /// day 9, while the routes listed there split the next day.
        /// </summary>
        public static readonly DayList.Day[] ZEN = {
            new DayList.Day(5, CHATROOM_LIST.ZEN1_1),
            new DayList.Day(6, CHATROOM_LIST.ZEN1_2),
            new DayList.Day(7, CHATROOM_LIST.ZEN1_3, new DayList.PartialDay[] {
                new DayList.PartialDay(ROUTES.ZEN, CHATROOM_LIST.ZEN1_3_GOOD, new [] { ROUTES.ZEN_BAD2, ROUTES.ZEN_BAD3, ROUTES.ZEN_BAD2_RP }),
                new DayList.PartialDay(ROUTES.ZEN_BAD, CHATROOM_LIST.ZEN_BAD1),
                new DayList.PartialDay(ROUTES.ZEN_BAD_RP, CHATROOM_LIST.ZEN_BAD1_RP)
            }),
            new DayList.Day(8, CHATROOM_LIST.ZEN2_1),
            new DayList.Day(9, CHATROOM_LIST.ZEN2_2, new DayList.PartialDay[] {
                new DayList.PartialDay(ROUTES.ZEN, CHATROOM_LIST.ZEN2_2_GOOD, new [] { ROUTES.ZEN_BAD3, ROUTES.ZEN_BAD2_RP }),
                new DayList.PartialDay(ROUTES.ZEN_BAD2, CHATROOM_LIST.ZEN_BAD2)
            }),
            new DayList.Day(10, CHATROOM_LIST.ZEN2_3, new DayList.PartialDay[] {
                new DayList.PartialDay(ROUTES.ZEN, CHATROOM_LIST.ZEN2_3_GOOD),
                new DayList.PartialDay(ROUTES.ZEN_BAD3, CHATROOM_LIST.ZEN_BAD3),
                new DayList.PartialDay(ROUTES.ZEN_BAD2_RP, CHATROOM_LIST.ZEN_BAD2_RP)
            }),
            new DayList.Day(11, CHATROOM_LIST.ZEN2_4)
        };

        /// <summary>
        /// Uses _EXTRA chatrooms on days 7, 9 and 10, the days that split in ZEN, and also on day
        /// 11.
        /// </summary>
        public static readonly DayList.Day[] ZEN_EXTRA = {
            new DayList.Day(5, CHATROOM_LIST.ZEN1_1),
            new DayList.Day(6, CHATROOM_LIST.ZEN1_2),
            new DayList.Day(7, CHATROOM_LIST.ZEN1_3_EXTRA),
            new DayList.Day(8, CHATROOM_LIST.ZEN2_1),
            new DayList.Day(9, CHATROOM_LIST.ZEN2_2_EXTRA),
            new DayList.Day(10, CHATROOM_LIST.ZEN2_3_EXTRA),
            new DayList.Day(11, CHATROOM_LIST.ZEN2_4_EXTRA)
        };

        /// <summary>
        /// Same split days and route lists as YOOSUNG: 7, 8 and 10.
        /// </summary>
        public static readonly DayList.Day[] JUMIN = {
            new DayList.Day(5, CHATROOM_LIST.JUMIN1_1),
            new DayList.Day(6, CHATROOM_LIST.JUMIN1_2),
            new DayList.Day(7, CHATROOM_LIST.JUMIN1_3, new DayList.PartialDay[] {
                new DayList.PartialDay(ROUTES.JUMIN, CHATROOM_LIST.JUMIN1_3_GOOD, new [] { ROUTES.JUMIN_BAD2, ROUTES.JUMIN_BAD3, ROUTES.JUMIN_BAD2_RP }),
                new DayList.PartialDay(ROUTES.JUMIN_BAD, CHATROOM_LIST.JUMIN_BAD1),
                new DayList.PartialDay(ROUTES.JUMIN_BAD_RP, CHATROOM_LIST.JUMIN_BAD1_RP)
            }),
            new DayList.Day(8, CHATROOM_LIST.JUMIN2_1, new DayList.PartialDay[] {
                new DayList.PartialDay(ROUTES.JUMIN, CHATROOM_LIST.JUMIN2_1_GOOD, new [] { ROUTES.JUMIN_BAD3, ROUTES.JUMIN_BAD2_RP }),
                new DayList.PartialDay(ROUTES.JUMIN_BAD2, CHATROOM_LIST.JUMIN_BAD2)
            }),
            new DayList.Day(9, CHATROOM_LIST.JUMIN2_2),
            new DayList.Day(10, CHATROOM_LIST.JUMIN2_3, new DayList.PartialDay[] {
                new DayList.PartialDay(ROUTES.JUMIN, CHATROOM_LIST.JUMIN2_3_GOOD),
                new DayList.PartialDay(ROUTES.JUMIN_BAD3, CHATROOM_LIST.JUMIN_BAD3),
                new DayList.PartialDay(ROUTES.JUMIN_BAD2_RP, CHATROOM_LIST.JUMIN_BAD2_RP)
            }),
            new DayList.Day(11, CHATROOM_LIST.JUMIN2_4)
        };

        /// <summary>
        /// Keeps the base JUMIN1_3 chatroom on day 7 without its branches, and uses _EXTRA
        /// chatrooms on days 8, 10 and 11.
        /// </summary>
        public static readonly DayList.Day[] JUMIN_EXTRA = {
            new DayList.Day(5, CHATROOM_LIST.JUMIN1_1),
            new DayList.Day(6, CHATROOM_LIST.JUMIN1_2),
            new DayList.Day(7, CHATROOM_LIST.JUMIN1_3),
            new DayList.Day(8, CHATROOM_LIST.JUMIN2_1_EXTRA),
            new DayList.Day(9, CHATROOM_LIST.JUMIN2_2),
            new DayList.Day(10, CHATROOM_LIST.JUMIN2_3_EXTRA),
            new DayList.Day(11, CHATROOM_LIST.JUMIN2_4_EXTRA)
        };

        /// <summary>
        /// Mirrors ZEN, splitting on days 7, 9 and 10.
        /// </summary>
        public static readonly DayList.Day[] SEVEN = {
            new DayList.Day(5, CHATROOM_LIST.SEVEN1_1),
            new DayList.Day(6, CHATROOM_LIST.SEVEN1_2),
            new DayList.Day(7, CHATROOM_LIST.SEVEN1_3, new DayList.PartialDay[] {
                new DayList.PartialDay(ROUTES.SEVEN, CHATROOM_LIST.SEVEN1_3_GOOD, new [] { ROUTES.SEVEN_BAD2, ROUTES.SEVEN_BAD3, ROUTES.SEVEN_BAD2_RP }),
                new DayList.PartialDay(ROUTES.SEVEN_BAD, CHATROOM_LIST.SEVEN_BAD1),
                new DayList.PartialDay(ROUTES.SEVEN_BAD_RP, CHATROOM_LIST.SEVEN_BAD1_RP)
            }),
            new DayList.Day(8, CHATROOM_LIST.SEVEN2_1),
            new DayList.Day(9, CHATROOM_LIST.SEVEN2_2, new DayList.PartialDay[] {
                new DayList.PartialDay(ROUTES.SEVEN, CHATROOM_LIST.SEVEN2_2_GOOD, new [] { ROUTES.SEVEN_BAD3, ROUTES.SEVEN_BAD2_RP }),
                new DayList.PartialDay(ROUTES.SEVEN_BAD2, CHATROOM_LIST.SEVEN_BAD2)
            }),
            new DayList.Day(10, CHATROOM_LIST.SEVEN2_3, new DayList.PartialDay[] {
                new DayList.PartialDay(ROUTES.SEVEN, CHATROOM_LIST.SEVEN2_3_GOOD),
                new DayList.PartialDay(ROUTES.SEVEN_BAD3, CHATROOM_LIST.SEVEN_BAD3),
                new DayList.PartialDay(ROUTES.SEVEN_BAD2_RP, CHATROOM_LIST.SEVEN_BAD2_RP)
            }),
            new DayList.Day(11, CHATROOM_LIST.SEVEN2_4)
        };

        /// <summary>
        /// Uses _EXTRA chatrooms on the same days as ZEN_EXTRA: 7, 9, 10 and 11.
        /// </summary>
        public static readonly DayList.Day[] SEVEN_EXTRA = {
            new DayList.Day(5, CHATROOM_LIST.SEVEN1_1),
            new DayList.Day(6, CHATROOM_LIST.SEVEN1_2),
            new DayList.Day(7, CHATROOM_LIST.SEVEN1_3_EXTRA),
            new DayList.Day(8, CHATROOM_LIST.SEVEN2_1),
            new DayList.Day(9, CHATROOM_LIST.SEVEN2_2_EXTRA),
            new DayList.Day(10, CHATROOM_LIST.SEVEN2_3_EXTRA),
            new DayList.Day(11, CHATROOM_LIST.SEVEN2_4_EXTRA)
        };
    }
}
