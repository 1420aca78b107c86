/*
 * Builds, once, every room table that the route days, endings, after-ending rooms and secret
 * episodes read. Each table is an array of Chatroom made from a DIALOGUE script, a section string
 * and a start time in "HH:mm", plus the participant array and, when given, a title key, story
 * participants, a route checkpoint or an incoming call section. A branching day's 09:00 room and
 * its 18:00 variants live in separate tables: a good one that replays the morning script's section
 * "2", and bad ones with their own scripts. The last day of each route pairs its 09:00 room with a
 * Partyroom that holds both ending scripts. Tables named _EXTRA build new room objects that repeat
 * an existing room, alongside separate ending tables.
 */
using System.Collections.Generic;
using Mystic.ChatroomList;
using Mystic.Config.Archives;
using Mystic.Config.Constants;

namespace Mystic.Config.ClassConstants
{
    /// <summary>
    /// The room tables in their plainest working form. Each day of a route has a room at 09:00
    /// (section "1"); a day that branches by route adds, in each of its partial days, a room at
    /// 18:00 (section "2"). Route checkpoints sit on the room before each branch, the common ones
    /// with a story mode and a room at 18:00 after them (the next room that a finished checkpoint
    /// room announces), and the last day ends with the party. Titles reuse existing translation
    /// keys. Rooms outside the day lists get their day here.
    /// </summary>
    public static partial class CHATROOM_LIST
    {
        /// <summary>
        /// Runs once, before the first use of any static member of CHATROOM_LIST, so every table
        /// exists before any is read; an exception thrown by any room constructor here leaves the
        /// whole class unusable for the rest of the run.
        /// </summary>
        static CHATROOM_LIST()
        {
            // Set first: every Chatroom built below parses its start time with it.
            TIME_DELIMITER = ':';
            NAME_BUBBLE_MAP = new Dictionary<string, int>();

            // Each array holds one name, and the same array object is passed to every room that
            // uses it. h holds NAMES.JUMIN, g NAMES.ZEN, s NAMES.SEVEN, y NAMES.YOOSUNG and j
            // NAMES.JAEHEE; the COMMON1 days also use y and the COMMON2 days use h.
            string[] h = { NAMES.JUMIN };
            string[] g = { NAMES.ZEN };
            string[] s = { NAMES.SEVEN };
            string[] y = { NAMES.YOOSUNG };
            string[] j = { NAMES.JAEHEE };

            // Played before day 1: section 0, then section 1 (Constants.DIVIDE_SCENARIO).
            PROLOGUE_NEW = new Chatroom[] {
                new Chatroom(DIALOGUE.PROLOGUE, "0", "00:00"),
                new Chatroom(DIALOGUE.PROLOGUE, "1", "00:00")
            };

            // Each after-ending room plays section "1" of its route's after-ending script at
            // 00:00, with that route's single participant array.
            JUMIN_AFTER_ENDING = new Chatroom(DIALOGUE.JUMIN_AFTER_END, "1", "00:00", h);
            ZEN_AFTER_ENDING = new Chatroom(DIALOGUE.ZEN_AFTER_END, "1", "00:00", g);
            SEVEN_AFTER_ENDING = new Chatroom(DIALOGUE.SEVEN_AFTER_END, "1", "00:00", s);
            YOOSUNG_AFTER_ENDING = new Chatroom(DIALOGUE.YOOSUNG_AFTER_END, "1", "00:00", y);
            JAEHEE_AFTER_ENDING = new Chatroom(DIALOGUE.JAEHEE_AFTER_END, "1", "00:00", j);

            // Seven episodes each, one per flag of User.S1E and User.S2E.
            SECRET_EPISODE_01 = new Chatroom[7];
            SECRET_EPISODE_02 = new Chatroom[7];
            // The section is i + 1, so index 0 plays section "1" and index 6 plays section "7";
            // the loop bound and both array sizes must stay equal, or the loop writes past the end
            // or leaves slots null.
            for (int i = 0; i < 7; i++)
            {
                SECRET_EPISODE_01[i] = new Chatroom(DIALOGUE.SE1, (i + 1).ToString(), "00:00");
                SECRET_EPISODE_02[i] = new Chatroom(DIALOGUE.SE2, (i + 1).ToString(), "00:00");
            }

            // Common days 1 to 4; day 1 opens at once and holds the first incoming call.
            FIRST_DAY = new Chatroom[] {
                new Chatroom(DIALOGUE.FIRST_DAY, "1", "00:00", s, title: "first_day.title.1", incomingCallSection: "1_5_s"),
                new Chatroom(DIALOGUE.FIRST_DAY, "3", "12:00", g, title: "first_day.title.3")
            };
            // Each common day is a one-room table at 09:00 with a title key built from the table
            // name.
            COMMON1_1 = new Chatroom[] { new Chatroom(DIALOGUE.COMMON1_1, "1", "09:00", y, title: "common1_1.title.1") };
            COMMON1_2 = new Chatroom[] { new Chatroom(DIALOGUE.COMMON1_2, "1", "09:00", y, title: "common1_2.title.1") };
            // Only the checkpoint room gets story participants; the 18:00 room plays section "2"
            // of the same script with no title or checkpoint.
            COMMON1_3 = new Chatroom[] { new Chatroom(DIALOGUE.COMMON1_3, "1", "09:00", y, title: "common1_3.title.1", storyParticipants: y, routeCheckpoint: ROUTES.CHECKPOINT.COMMON1), new Chatroom(DIALOGUE.COMMON1_3, "2", "18:00", y) };
            // A single 09:00 room that plays COMMON1_3_BAD under the title key common1_4.title.1.
            COMMON1_4_BAD = new Chatroom[] { new Chatroom(DIALOGUE.COMMON1_3_BAD, "1", "09:00", y, title: "common1_4.title.1") };
            COMMON2_1 = new Chatroom[] { new Chatroom(DIALOGUE.COMMON2_1, "1", "09:00", h, title: "common2_1.title.1") };
            COMMON2_2 = new Chatroom[] { new Chatroom(DIALOGUE.COMMON2_2, "1", "09:00", h, title: "common2_2.title.1") };
            // Same shape as COMMON1_3, with h as both participants and story participants and
            // checkpoint COMMON2.
            COMMON2_3 = new Chatroom[] { new Chatroom(DIALOGUE.COMMON2_3, "1", "09:00", h, title: "common2_3.title.1", storyParticipants: h, routeCheckpoint: ROUTES.CHECKPOINT.COMMON2), new Chatroom(DIALOGUE.COMMON2_3, "2", "18:00", h) };
            // A single 09:00 room that plays COMMON2_3_BAD under the title key
            // common2_4_b.title.1.
            COMMON2_4_BAD = new Chatroom[] { new Chatroom(DIALOGUE.COMMON2_3_BAD, "1", "09:00", h, title: "common2_4_b.title.1") };

            // Yoosung route: days 5 to 11, branches on days 7, 8 and 10
            YOOSUNG1_1 = new Chatroom[] { new Chatroom(DIALOGUE.YOOSUNG1_1, "1", "09:00", y, title: "yoosung1_1.title.1") };
            // Checkpoint YB sits on this 09:00 room, the one before the route's first branch.
            YOOSUNG1_2 = new Chatroom[] { new Chatroom(DIALOGUE.YOOSUNG1_2, "1", "09:00", y, title: "yoosung1_2.title.1", routeCheckpoint: ROUTES.CHECKPOINT.YB) };
            YOOSUNG1_3 = new Chatroom[] { new Chatroom(DIALOGUE.YOOSUNG1_3, "1", "09:00", y, title: "yoosung1_3.title.1") };
            // The good 18:00 room replays YOOSUNG1_3's section "2" and carries checkpoint YB2, so
            // on this route the second checkpoint sits on the good branch itself.
            YOOSUNG1_3_GOOD = new Chatroom[] { new Chatroom(DIALOGUE.YOOSUNG1_3, "2", "18:00", y, routeCheckpoint: ROUTES.CHECKPOINT.YB2) };
            // Both bad tables play their own scripts but keep section "2" at 18:00, the same slot
            // the good room takes.
            YOOSUNG_BAD1 = new Chatroom[] { new Chatroom(DIALOGUE.YOOSUNG_BAD1, "2", "18:00", y) };
            YOOSUNG_BAD1_RP = new Chatroom[] { new Chatroom(DIALOGUE.YOOSUNG_BAD1_RP, "2", "18:00", y) };
            YOOSUNG2_1 = new Chatroom[] { new Chatroom(DIALOGUE.YOOSUNG2_1, "1", "09:00", y, title: "yoosung2_1.title.1") };
            YOOSUNG2_1_GOOD = new Chatroom[] { new Chatroom(DIALOGUE.YOOSUNG2_1, "2", "18:00", y) };
            YOOSUNG_BAD2 = new Chatroom[] { new Chatroom(DIALOGUE.YOOSUNG_BAD2, "2", "18:00", y) };
            // Checkpoint YB3 sits on the 09:00 room before the last branch.
            YOOSUNG2_2 = new Chatroom[] { new Chatroom(DIALOGUE.YOOSUNG2_2, "1", "09:00", y, title: "yoosung2_2.title.1", routeCheckpoint: ROUTES.CHECKPOINT.YB3) };
            YOOSUNG2_3 = new Chatroom[] { new Chatroom(DIALOGUE.YOOSUNG2_3, "1", "09:00", y, title: "yoosung2_3.title.1") };
            YOOSUNG2_3_GOOD = new Chatroom[] { new Chatroom(DIALOGUE.YOOSUNG2_3, "2", "18:00", y) };
            YOOSUNG_BAD3 = new Chatroom[] { new Chatroom(DIALOGUE.YOOSUNG_BAD3, "2", "18:00", y) };
            YOOSUNG_BAD2_RP = new Chatroom[] { new Chatroom(DIALOGUE.YOOSUNG_BAD2_RP, "2", "18:00", y) };
            // The object initializer runs after the constructor, so Day = 10 replaces whatever Day
            // the constructor left on this room.
            YOOSUNG_BAD2_RP_EXTRA = new Chatroom[] { new Chatroom(DIALOGUE.YOOSUNG_EXTRA_BAD2_RP, "2", "18:00", y) { Day = 10 } };
            // A new Chatroom with the same script, section, time and title as YOOSUNG2_3, so this
            // table and YOOSUNG2_3 never share one instance.
            YOOSUNG2_3_EXTRA = new Chatroom[] { new Chatroom(DIALOGUE.YOOSUNG2_3, "1", "09:00", y, title: "yoosung2_3.title.1") };
            // The Partyroom passes a null script to Chatroom and keeps both ending scripts. On its
            // own Day it stays closed at 17:59 and opens at 18:00; once elapsedDays is past Day it
            // is open at any hour.
            YOOSUNG2_4 = new Chatroom[] {
                new Chatroom(DIALOGUE.YOOSUNG2_4, "1", "09:00", y),
                new Partyroom(DIALOGUE.YOOSUNG_NORMAL_END, DIALOGUE.YOOSUNG_GOOD_END, "2", "18:00", y)
            };
            YOOSUNG2_4_EXTRA = new Chatroom[] { new Chatroom(DIALOGUE.YOOSUNG2_4, "1", "09:00", y) };
            // The endings appear here as plain Chatroom tables at section "2", 18:00 and Day = 11,
            // each holding one ending script rather than a Partyroom with both.
            YOOSUNG2_4_EXTRA_NORMAL_END = new Chatroom[] { new Chatroom(DIALOGUE.YOOSUNG_NORMAL_END, "2", "18:00", y) { Day = 11 } };
            YOOSUNG2_4_EXTRA_GOOD_END = new Chatroom[] { new Chatroom(DIALOGUE.YOOSUNG_GOOD_END, "2", "18:00", y) { Day = 11 } };

            // Jaehee route: days 5 to 11, branches on days 6, 8 and 10
            JAEHEE1_1 = new Chatroom[] { new Chatroom(DIALOGUE.JAEHEE1_1, "1", "09:00", j, title: "jaehee1_1.title.1", routeCheckpoint: ROUTES.CHECKPOINT.JB) };
            // The first checkpoint, JB, sits on the route's opening room JAEHEE1_1, so the branch
            // comes at this second room's 18:00 slot.
            JAEHEE1_2 = new Chatroom[] { new Chatroom(DIALOGUE.JAEHEE1_2, "1", "09:00", j, title: "jaehee1_2.title.1") };
            // The good room replays JAEHEE1_2's section "2"; the bad tables keep the same section
            // and time with their own scripts.
            JAEHEE1_2_GOOD = new Chatroom[] { new Chatroom(DIALOGUE.JAEHEE1_2, "2", "18:00", j) };
            JAEHEE_BAD1 = new Chatroom[] { new Chatroom(DIALOGUE.JAEHEE_BAD1, "2", "18:00", j) };
            JAEHEE_BAD1_RP = new Chatroom[] { new Chatroom(DIALOGUE.JAEHEE_BAD1_RP, "2", "18:00", j) };
            JAEHEE1_2_EXTRA = new Chatroom[] { new Chatroom(DIALOGUE.JAEHEE1_2, "1", "09:00", j, title: "jaehee1_2.title.1") };
            // Day = 6 is set after construction, placing this extra bad room on the branch day it
            // belongs to.
            JAEHEE_BAD1_RP_EXTRA = new Chatroom[] { new Chatroom(DIALOGUE.JAEHEE_EXTRA_BAD1_RP, "2", "18:00", j) { Day = 6 } };
            // JB2 sits on a 09:00 room; none of this route's checkpoints is on an 18:00 room.
            JAEHEE1_3 = new Chatroom[] { new Chatroom(DIALOGUE.JAEHEE1_3, "1", "09:00", j, title: "jaehee1_3.title.1", routeCheckpoint: ROUTES.CHECKPOINT.JB2) };
            JAEHEE2_1 = new Chatroom[] { new Chatroom(DIALOGUE.JAEHEE2_1, "1", "09:00", j, title: "jaehee2_1.title.1") };
            JAEHEE2_1_GOOD = new Chatroom[] { new Chatroom(DIALOGUE.JAEHEE2_1, "2", "18:00", j) };
            JAEHEE_BAD2 = new Chatroom[] { new Chatroom(DIALOGUE.JAEHEE_BAD2, "2", "18:00", j) };
            JAEHEE2_1_EXTRA = new Chatroom[] { new Chatroom(DIALOGUE.JAEHEE2_1, "1", "09:00", j, title: "jaehee2_1.title.1") };
            // Checkpoint JB3 sits on the 09:00 room before the last branch.
            JAEHEE2_2 = new Chatroom[] { new Chatroom(DIALOGUE.JAEHEE2_2, "1", "09:00", j, title: "jaehee2_2.title.1", routeCheckpoint: ROUTES.CHECKPOINT.JB3) };
            JAEHEE2_3 = new Chatroom[] { new Chatroom(DIALOGUE.JAEHEE2_3, "1", "09:00", j, title: "jaehee2_3.title.1") };
            JAEHEE2_3_GOOD = new Chatroom[] { new Chatroom(DIALOGUE.JAEHEE2_3, "2", "18:00", j) };
            JAEHEE_BAD3 = new Chatroom[] { new Chatroom(DIALOGUE.JAEHEE_BAD3, "2", "18:00", j) };
            JAEHEE_BAD2_RP = new Chatroom[] { new Chatroom(DIALOGUE.JAEHEE_BAD2_RP, "2", "18:00", j) };
            // The last day pairs the titled 09:00 room with the party, which takes both Jaehee
            // ending scripts.
            JAEHEE2_4 = new Chatroom[] {
                new Chatroom(DIALOGUE.JAEHEE2_4, "1", "09:00", j, title: "jaehee2_4.title.1"),
                new Partyroom(DIALOGUE.JAEHEE_NORMAL_END, DIALOGUE.JAEHEE_GOOD_END, "2", "18:00", j)
            };
            JAEHEE2_4_EXTRA = new Chatroom[] { new Chatroom(DIALOGUE.JAEHEE2_4, "1", "09:00", j, title: "jaehee2_4.title.1") };
            // Separate ending rooms with Day = 11 set after construction.
            JAEHEE2_4_EXTRA_NORMAL_END = new Chatroom[] { new Chatroom(DIALOGUE.JAEHEE_NORMAL_END, "2", "18:00", j) { Day = 11 } };
            JAEHEE2_4_EXTRA_GOOD_END = new Chatroom[] { new Chatroom(DIALOGUE.JAEHEE_GOOD_END, "2", "18:00", j) { Day = 11 } };

            // Zen route: days 5 to 11, branches on days 7, 9 and 10
            ZEN1_1 = new Chatroom[] { new Chatroom(DIALOGUE.ZEN1_1, "1", "09:00", g, title: "zen1_1.title.1") };
            // Checkpoint GB sits on the 09:00 room before the first branch.
            ZEN1_2 = new Chatroom[] { new Chatroom(DIALOGUE.ZEN1_2, "1", "09:00", g, title: "zen1_2.title.1", routeCheckpoint: ROUTES.CHECKPOINT.GB) };
            ZEN1_3 = new Chatroom[] { new Chatroom(DIALOGUE.ZEN1_3, "1", "09:00", g, title: "zen1_3.title.1") };
            // The good room replays ZEN1_3's section "2"; each bad table fills the same 18:00 slot
            // with its own script.
            ZEN1_3_GOOD = new Chatroom[] { new Chatroom(DIALOGUE.ZEN1_3, "2", "18:00", g) };
            ZEN_BAD1 = new Chatroom[] { new Chatroom(DIALOGUE.ZEN_BAD1, "2", "18:00", g) };
            ZEN_BAD1_RP = new Chatroom[] { new Chatroom(DIALOGUE.ZEN_BAD1_RP, "2", "18:00", g) };
            ZEN1_3_EXTRA = new Chatroom[] { new Chatroom(DIALOGUE.ZEN1_3, "1", "09:00", g, title: "zen1_3.title.1") };
            // Checkpoint GB2 sits on ZEN2_1, the 09:00 room before the branch in ZEN2_2.
            ZEN2_1 = new Chatroom[] { new Chatroom(DIALOGUE.ZEN2_1, "1", "09:00", g, title: "zen2_1.title.1", routeCheckpoint: ROUTES.CHECKPOINT.GB2) };
            ZEN2_2 = new Chatroom[] { new Chatroom(DIALOGUE.ZEN2_2, "1", "09:00", g, title: "zen2_2.title.1") };
            // Checkpoint GB3 sits on the good 18:00 room, so only the good branch carries the
            // checkpoint for the last branch; ZEN_BAD2 carries none.
            ZEN2_2_GOOD = new Chatroom[] { new Chatroom(DIALOGUE.ZEN2_2, "2", "18:00", g, routeCheckpoint: ROUTES.CHECKPOINT.GB3) };
            ZEN_BAD2 = new Chatroom[] { new Chatroom(DIALOGUE.ZEN_BAD2, "2", "18:00", g) };
            ZEN2_2_EXTRA = new Chatroom[] { new Chatroom(DIALOGUE.ZEN2_2, "1", "09:00", g, title: "zen2_2.title.1") };
            ZEN2_3 = new Chatroom[] { new Chatroom(DIALOGUE.ZEN2_3, "1", "09:00", g, title: "zen2_3.title.1") };
            ZEN2_3_GOOD = new Chatroom[] { new Chatroom(DIALOGUE.ZEN2_3, "2", "18:00", g) };
            ZEN_BAD3 = new Chatroom[] { new Chatroom(DIALOGUE.ZEN_BAD3, "2", "18:00", g) };
            ZEN_BAD2_RP = new Chatroom[] { new Chatroom(DIALOGUE.ZEN_BAD2_RP, "2", "18:00", g) };
            // A new Chatroom that repeats ZEN2_3's script, section, time and title.
            ZEN2_3_EXTRA = new Chatroom[] { new Chatroom(DIALOGUE.ZEN2_3, "1", "09:00", g, title: "zen2_3.title.1") };
            // The party holds both Zen ending scripts and opens at 18:00 on its Day.
            ZEN2_4 = new Chatroom[] {
                new Chatroom(DIALOGUE.ZEN2_4, "1", "09:00", g, title: "zen2_4.title.1"),
                new Partyroom(DIALOGUE.ZEN_NORMAL_END, DIALOGUE.ZEN_GOOD_END, "2", "18:00", g)
            };
            ZEN2_4_EXTRA = new Chatroom[] { new Chatroom(DIALOGUE.ZEN2_4, "1", "09:00", g, title: "zen2_4.title.1") };
            // Separate ending rooms with Day = 11 set by the object initializer.
            ZEN2_4_EXTRA_NORMAL_END = new Chatroom[] { new Chatroom(DIALOGUE.ZEN_NORMAL_END, "2", "18:00", g) { Day = 11 } };
            ZEN2_4_EXTRA_GOOD_END = new Chatroom[] { new Chatroom(DIALOGUE.ZEN_GOOD_END, "2", "18:00", g) { Day = 11 } };

            // Jumin route: days 5 to 11, branches on days 7, 8 and 10
            JUMIN1_1 = new Chatroom[] { new Chatroom(DIALOGUE.JUMIN1_1, "1", "09:00", h, title: "jumin1_1.title.1") };
            // Checkpoint HB sits on the 09:00 room before the first branch.
            JUMIN1_2 = new Chatroom[] { new Chatroom(DIALOGUE.JUMIN1_2, "1", "09:00", h, title: "jumin1_2.title.1", routeCheckpoint: ROUTES.CHECKPOINT.HB) };
            JUMIN1_3 = new Chatroom[] { new Chatroom(DIALOGUE.JUMIN1_3, "1", "09:00", h, title: "jumin1_3.title.1") };
            // Checkpoint HB2 sits on the good 18:00 room that replays JUMIN1_3's section "2"; the
            // two bad tables take the same slot without a checkpoint.
            JUMIN1_3_GOOD = new Chatroom[] { new Chatroom(DIALOGUE.JUMIN1_3, "2", "18:00", h, routeCheckpoint: ROUTES.CHECKPOINT.HB2) };
            JUMIN_BAD1 = new Chatroom[] { new Chatroom(DIALOGUE.JUMIN_BAD1, "2", "18:00", h) };
            JUMIN_BAD1_RP = new Chatroom[] { new Chatroom(DIALOGUE.JUMIN_BAD1_RP, "2", "18:00", h) };
            JUMIN2_1 = new Chatroom[] { new Chatroom(DIALOGUE.JUMIN2_1, "1", "09:00", h, title: "jumin2_1.title.1") };
            JUMIN2_1_GOOD = new Chatroom[] { new Chatroom(DIALOGUE.JUMIN2_1, "2", "18:00", h) };
            JUMIN_BAD2 = new Chatroom[] { new Chatroom(DIALOGUE.JUMIN_BAD2, "2", "18:00", h) };
            JUMIN2_1_EXTRA = new Chatroom[] { new Chatroom(DIALOGUE.JUMIN2_1, "1", "09:00", h, title: "jumin2_1.title.1") };
            // Checkpoint HB3 sits on the 09:00 room before the last branch.
            JUMIN2_2 = new Chatroom[] { new Chatroom(DIALOGUE.JUMIN2_2, "1", "09:00", h, title: "jumin2_2.title.1", routeCheckpoint: ROUTES.CHECKPOINT.HB3) };
            JUMIN2_3 = new Chatroom[] { new Chatroom(DIALOGUE.JUMIN2_3, "1", "09:00", h, title: "jumin2_3.title.1") };
            JUMIN2_3_GOOD = new Chatroom[] { new Chatroom(DIALOGUE.JUMIN2_3, "2", "18:00", h) };
            JUMIN_BAD3 = new Chatroom[] { new Chatroom(DIALOGUE.JUMIN_BAD3, "2", "18:00", h) };
            JUMIN_BAD2_RP = new Chatroom[] { new Chatroom(DIALOGUE.JUMIN_BAD2_RP, "2", "18:00", h) };
            JUMIN2_3_EXTRA = new Chatroom[] { new Chatroom(DIALOGUE.JUMIN2_3, "1", "09:00", h, title: "jumin2_3.title.1") };
            // The party holds both Jumin ending scripts; unlike the 09:00 room, it passes no
            // title.
            JUMIN2_4 = new Chatroom[] {
                new Chatroom(DIALOGUE.JUMIN2_4, "1", "09:00", h, title: "jumin2_4.title.1"),
                new Partyroom(DIALOGUE.JUMIN_NORMAL_END, DIALOGUE.JUMIN_GOOD_END, "2", "18:00", h)
            };
            JUMIN2_4_EXTRA = new Chatroom[] { new Chatroom(DIALOGUE.JUMIN2_4, "1", "09:00", h, title: "jumin2_4.title.1") };
            // Separate ending rooms with Day = 11, each holding a single ending script.
            JUMIN2_4_EXTRA_NORMAL_END = new Chatroom[] { new Chatroom(DIALOGUE.JUMIN_NORMAL_END, "2", "18:00", h) { Day = 11 } };
            JUMIN2_4_EXTRA_GOOD_END = new Chatroom[] { new Chatroom(DIALOGUE.JUMIN_GOOD_END, "2", "18:00", h) { Day = 11 } };

            // Seven route: days 5 to 11, branches on days 7, 9 and 10
            SEVEN1_1 = new Chatroom[] { new Chatroom(DIALOGUE.SEVEN1_1, "1", "09:00", s, title: "seven1_1.title.1") };
            // Checkpoint SB sits on the 09:00 room before the first branch.
            SEVEN1_2 = new Chatroom[] { new Chatroom(DIALOGUE.SEVEN1_2, "1", "09:00", s, title: "seven1_2.title.1", routeCheckpoint: ROUTES.CHECKPOINT.SB) };
            SEVEN1_3 = new Chatroom[] { new Chatroom(DIALOGUE.SEVEN1_3, "1", "09:00", s, title: "seven1_3.title.1") };
            SEVEN1_3_GOOD = new Chatroom[] { new Chatroom(DIALOGUE.SEVEN1_3, "2", "18:00", s) };
            SEVEN_BAD1 = new Chatroom[] { new Chatroom(DIALOGUE.SEVEN_BAD1, "2", "18:00", s) };
            // Day = 7 is set after construction on this extra bad room, which plays its own script
            // at the usual 18:00 slot.
            SEVEN_BAD1_EXTRA = new Chatroom[] { new Chatroom(DIALOGUE.SEVEN_EXTRA_BAD1, "2", "18:00", s) { Day = 7 } };
            SEVEN_BAD1_RP = new Chatroom[] { new Chatroom(DIALOGUE.SEVEN_BAD1_RP, "2", "18:00", s) };
            SEVEN1_3_EXTRA = new Chatroom[] { new Chatroom(DIALOGUE.SEVEN1_3, "1", "09:00", s, title: "seven1_3.title.1") };
            // Checkpoint SB2 sits on SEVEN2_1, the 09:00 room before the branch in SEVEN2_2.
            SEVEN2_1 = new Chatroom[] { new Chatroom(DIALOGUE.SEVEN2_1, "1", "09:00", s, title: "seven2_1.title.1", routeCheckpoint: ROUTES.CHECKPOINT.SB2) };
            SEVEN2_2 = new Chatroom[] { new Chatroom(DIALOGUE.SEVEN2_2, "1", "09:00", s, title: "seven2_2.title.1") };
            // Checkpoint SB3 sits on the good 18:00 room, so only the good branch carries the
            // checkpoint for the last branch.
            SEVEN2_2_GOOD = new Chatroom[] { new Chatroom(DIALOGUE.SEVEN2_2, "2", "18:00", s, routeCheckpoint: ROUTES.CHECKPOINT.SB3) };
            SEVEN_BAD2 = new Chatroom[] { new Chatroom(DIALOGUE.SEVEN_BAD2, "2", "18:00", s) };
            SEVEN2_2_EXTRA = new Chatroom[] { new Chatroom(DIALOGUE.SEVEN2_2, "1", "09:00", s, title: "seven2_2.title.1") };
            SEVEN2_3 = new Chatroom[] { new Chatroom(DIALOGUE.SEVEN2_3, "1", "09:00", s, title: "seven2_3.title.1") };
            SEVEN2_3_GOOD = new Chatroom[] { new Chatroom(DIALOGUE.SEVEN2_3, "2", "18:00", s) };
            SEVEN_BAD3 = new Chatroom[] { new Chatroom(DIALOGUE.SEVEN_BAD3, "2", "18:00", s) };
            SEVEN_BAD2_RP = new Chatroom[] { new Chatroom(DIALOGUE.SEVEN_BAD2_RP, "2", "18:00", s) };
            SEVEN2_3_EXTRA = new Chatroom[] { new Chatroom(DIALOGUE.SEVEN2_3, "1", "09:00", s, title: "seven2_3.title.1") };
            // The party holds both Seven ending scripts and opens at 18:00 on its Day, like the
            // other routes' parties.
            SEVEN2_4 = new Chatroom[] {
                new Chatroom(DIALOGUE.SEVEN2_4, "1", "09:00", s, title: "seven2_4.title.1"),
                new Partyroom(DIALOGUE.SEVEN_NORMAL_END, DIALOGUE.SEVEN_GOOD_END, "2", "18:00", s)
            };
            SEVEN2_4_EXTRA = new Chatroom[] { new Chatroom(DIALOGUE.SEVEN2_4, "1", "09:00", s, title: "seven2_4.title.1") };
            // Separate ending rooms with Day = 11, built as new objects apart from the Partyroom
            // in SEVEN2_4.
            SEVEN2_4_EXTRA_NORMAL_END = new Chatroom[] { new Chatroom(DIALOGUE.SEVEN_NORMAL_END, "2", "18:00", s) { Day = 11 } };
            SEVEN2_4_EXTRA_GOOD_END = new Chatroom[] { new Chatroom(DIALOGUE.SEVEN_GOOD_END, "2", "18:00", s) { Day = 11 } };
        }
    }
}
