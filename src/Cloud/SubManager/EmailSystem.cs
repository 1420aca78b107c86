/*
 * Drives the NPC reply cycle for the player's emails, working on emails held by Manager.Player.
 * When the user answers, DetermineEmailResponse records the answer and compares current UTC game
 * time with the scheduled reply date. It then times the email out, pushes the remaining replies to
 * a freshly generated date, or schedules a push notice for the existing date. Afterwards it saves
 * a copy of the emails and swaps it in only on success. Newly unlocked emails get their three
 * reply dates from Scheduler. FixBrokenEmail repairs saved emails whose dates predate the current
 * game start, that timed out, or that never got dates.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;
using Mystic.Config.Constants;
using Mystic.Cloud.Client;
using Mystic.Cloud.Save;
using Mystic.Control;
using Mystic.Storage.Persistent;
using Mystic.EmailBox;
using Mystic.Native.Push;
using Mystic.TimeZone;
using Scheduler = Mystic.EmailBox.Scheduler;

namespace Mystic.Cloud.SubManager {
    using RealTime = Mystic.TimeZone.RealTime;
    /// <summary>
    /// Every member is static and reads the player through Manager.Player, so these calls only make
    /// sense once a player is loaded.
    /// </summary>
    public class EmailSystem {
        // keep UtcGameEndDate here, for some reasons, caching doesn't work on DevicePlayer implicitly
        private static Nullable<DateTime> _gameEndDate = null;
        /// <summary>
        /// Computed once from the save's GameStartTimestamp, converted from local to UTC, plus 10
        /// days. The result stays cached in the static field, so a later change to the start
        /// timestamp is not reflected until the process restarts.
        /// </summary>
        private static DateTime UtcGameEndDate {
            get {
                if (_gameEndDate == null) {
                    DateTime gameStartDate =  RealTime.ParseTimestampToDate(Manager.Player.CurrentSaveState.GameStartTimestamp);
                    DateTime gameStartUtc = Tracker.ConvertLocalToUtcTime(gameStartDate);
                    _gameEndDate = gameStartUtc.AddDays(10);
                }
                return (DateTime) _gameEndDate;
            }
        }

        public static void UpdateResponseTimeIfNeeded(Email email) {
            if(email.IsDelayed) {
                // Turns the answer count into a reply slot between 0 and 3. For example, 0 answers
                // gives slot 0, 2 answers gives slot 1, and 6 answers is clamped to 3.
                int answerIndex =  Mathf.Clamp(email.GetAnswerCount() - 1, 0, 3);
                if(email.IsResponseDateReached(answerIndex)) {
                    email.IsDelayed = false;
                }
            }
        }

        /// <summary>
        /// Does nothing without a player or for an email with no reply dates. The answer is
        /// appended first so that ValidAnswers and LastRepliedAt are current before the lateness
        /// check and the save.
        /// </summary>
        public static void DetermineEmailResponse(Email email, bool validResponse) {
            if(Manager.Player != null) {
                if(email.HasScheduledResponses()) {
                    AppendUserAnswer(email, validResponse);
                    string npc = GetNameFromIndex(email.Index);
                    // The cast throws InvalidOperationException if no date comes back, so it
                    // depends on the HasScheduledResponses check above.
                    DateTime scheduledRespondDate = (DateTime) email.GetResponseDate(); 
                    if(Tracker.GetUtcGameTime() > scheduledRespondDate) { // already late in this case
                        // The email times out only when both hold: the game time is more than
                        // LATE_BUFFER hours past the reply date, and fewer than 3 valid answers
                        // were given. Being late inside the buffer, or having 3 valid answers,
                        // reschedules instead.
                        if(Tracker.GetUtcGameTime() > scheduledRespondDate.AddHours(Constants.EMAIL_BOX.LATE_BUFFER) && email.ValidAnswers.Count < 3) {
                            TimeoutEmailResponse(email);
                        } else {
                            // scheduled notification and save new response
                            DateTime nextNotiDate = Scheduler.GenerateNewResponseDate();
                            // The new date is used both for the remaining replies and for the push
                            // notice, so the notice arrives when the reply becomes visible.
                            email.DelayRemainingResponses(nextNotiDate);
                            Mystic.Native.Push.Arbiter.ScheduleEmailNotice(npc, nextNotiDate);
                        }
                    } else { // schedule notification for respond email
                        // On time, the notice fires at the reply date already stored on the email;
                        // nothing on the email changes here.
                        Mystic.Native.Push.Arbiter.ScheduleEmailNotice(npc, scheduledRespondDate);
                    }
                    // save player back
                    string result = Mystic.Storage.Persistent.Arbiter.SaveEmails(true);
                    // A null result means the copy was saved; only then does it replace the live
                    // email file.
                    if(result == null) { // it's success
                        Mystic.Storage.Persistent.Arbiter.ReplaceEmailsWithCopy();
                    }
                }
            }
        }
        
        /// <summary>
        /// Skipped entirely in testing mode and for emails not flagged New. New is cleared only
        /// once the reply date is reached; until then the email keeps showing as new. UserAnswered
        /// is reset only while the thread is not Finished, which lets the user answer again.
        /// </summary>
        public static void MarkAsRead(Email email) {
            if(!GamePlay.InTestingMode) {
                if(email.New) {
                    if(email.IsResponseDateReached()) { // if all response from npc got realised.
                        email.New = false;
                        if(email.Finished) {
                            // no more new email
                        } else {
                            email.UserAnswered = false; // pass reply
                        }
                    } else {
                        // when not arrived back from npc, show it as it is
                    }
                }
            }
        }
        #region NEW_EMAIL
        /// <summary>
        /// Each guest index picks the first email with that Index; missing emails and emails that
        /// already have reply dates are left alone.
        /// </summary>
        public static void CreateNewEmailResponseTimes(List<int> guestIndices) {
            if(guestIndices.Count > 0) {
                Player player = Manager.Player;
                foreach(int guestIndex in guestIndices) {
                    Email email = player.Emails
                                            .Where(e => e.Index == guestIndex)
                                            .FirstOrDefault();
                    if(email != null && !email.HasScheduledResponses()) {
                        DateTime[] scheduledTimes = Scheduler.CreateResponseList();
                        // When the list is non-empty, it must hold at least three dates, or
                        // indexing the second or third throws.
                        if(scheduledTimes.Length > 0) {   
                            email.FirstResponse = scheduledTimes[0];
                            email.SecondResponse = scheduledTimes[1];
                            email.ThirdResponse = scheduledTimes[2];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true if any date or timeout field was changed, so the caller knows whether to
        /// save. The catch-up branch clears HasTimeout, so when it runs, the timeout offset below
        /// is skipped for the same email.
        /// </summary>
        public static bool FixBrokenEmail(Email email) {
            bool isEmailGotFixed = false;
            if(email.ThirdResponse != null && email.FirstResponse != null) {
                //disable timeout, and reschedule to lastest set of dates
                DateTime firstResponse = email.FirstResponse.Value;
                DateTime gameStartTime = Manager.GetGameLocalStartTime();
                // A first reply earlier than the local game start means the dates belong to an
                // earlier playthrough.
                if(firstResponse < gameStartTime) {
                    ApplyEmailCatchup(email, gameStartTime, firstResponse);
                    email.TimeoutAt = null;
                    email.Finished = false;
                    email.HasTimeout = false;
                    isEmailGotFixed = true;
                }
                if(email.HasTimeout) {
                    OffsetTimeout(email);
                    email.TimeoutAt = null;
                    email.Finished = false;
                    email.HasTimeout = false;
                    isEmailGotFixed = true;
                }
            } else { // no response time scheduled, previous date of 0 was saved, so create one here
                DateTime[] scheduledTimes = Scheduler.CreateResponseList();
                if(scheduledTimes.Length > 0) {
                    email.FirstResponse = scheduledTimes[0];
                    email.SecondResponse = scheduledTimes[1];
                    email.ThirdResponse = scheduledTimes[2];
                    isEmailGotFixed = true;
                }
            }
            return isEmailGotFixed;
        }

        /// <summary>
        /// Looks up the reply date one slot past the answer count and measures how far the game
        /// time is past it. Only whole days count: 3 days 5 hours late shifts all three dates by 3
        /// days, while 2 days 23 hours late shifts nothing. All three dates must be set, since each
        /// is read with .Value.
        /// </summary>
        static void OffsetTimeout(Email email) {
            int answerCount = email.GetAnswerCount() + 1;
            DateTime? scheduledTime = email.GetResponseDate(answerCount);
            if(scheduledTime != null) {
                DateTime curTime = Tracker.GetUtcGameTime();
                TimeSpan diff = curTime - (DateTime) scheduledTime;
                if(diff.Days > 2) {
                    email.FirstResponse = email.FirstResponse.Value.AddDays(diff.Days);
                    email.SecondResponse = email.SecondResponse.Value.AddDays(diff.Days);
                    email.ThirdResponse = email.ThirdResponse.Value.AddDays(diff.Days);
                }
            }
        }

        /// <summary>
        /// After day 2, the email gets a fresh schedule moved 2 days earlier. Up to day 2, every
        /// date is shifted by the gap between game start and the first reply. For example, a start
        /// at 09:00 and a first reply at 07:00 move all three dates by 2 hours, so the first reply
        /// lands exactly at game start.
        /// </summary>
        static void ApplyEmailCatchup(Email email, DateTime gameStartTime, DateTime firstResponse) {
            int curDay = Manager.Player.GetThisDay();
            if(curDay > 2) {
                // scheduling all again
                DateTime[] scheduledTimes = Scheduler.CreateResponseList();
                if(scheduledTimes.Length > 0) {   
                    email.FirstResponse = scheduledTimes[0].AddDays(-2);
                    email.SecondResponse = scheduledTimes[1].AddDays(-2);
                    email.ThirdResponse = scheduledTimes[2].AddDays(-2);
                }
            } else {
                // for now, just apply it as past, find offset with current start date, apply it to all response
                TimeSpan startDiff = gameStartTime - firstResponse;
                email.FirstResponse = email.FirstResponse.Value.Add(startDiff);
                email.SecondResponse = email.SecondResponse.Value.Add(startDiff);
                email.ThirdResponse = email.ThirdResponse.Value.Add(startDiff);
            }
        }

        #endregion

        #region PRIVATE_FUNCTIONS

        /// <summary>
        /// TimeoutAt is stored as a string, TIMEOUT_DELAY minutes after the current UTC game time.
        /// Finished and HasTimeout end the thread until FixBrokenEmail clears them.
        /// </summary>
        static void TimeoutEmailResponse(Email email) {
            email.TimeoutAt = RealTime.ParseDateToString(Tracker.GetUtcGameTime()
                                    .AddMinutes(Constants.EMAIL_BOX.TIMEOUT_DELAY));
            email.HasTimeout = true;
            email.Finished = true;
            email.New = false;
        }

        /// <summary>
        /// Setting New here keeps the email marked until MarkAsRead sees the reply date reached.
        /// </summary>
        static void AppendUserAnswer(Email email, bool isValid) {
            email.UserAnswered = true;
            email.New = true;
            email.LastRepliedAt = Tracker.GetUtcGameTimeString();
            email.AppendValidAnswer(isValid);
        }

        /// <summary>
        /// An unknown index yields null, which DetermineEmailResponse passes on as the NPC name for
        /// the notice.
        /// </summary>
        static string GetNameFromIndex(int index) {
            var idNameMap = Constants.GUEST.ID_NAME_MAP;
            if(idNameMap.ContainsKey(index)) {
                return idNameMap[index];
            } else {
                return null;
            }
        }

        #endregion
    }
}
