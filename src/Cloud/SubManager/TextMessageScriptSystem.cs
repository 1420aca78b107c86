using System;
using System.Collections.Generic;
using Mystic.Cloud.Save;
using Mystic.Cloud.Client;
using Mystic.Control;
using static Mystic.Archive.Stem;
using Mystic.Storage.Temporary;
using Mystic.Layout;
using Mystic.EmailBox;

using UnityEngine;
using Mystic.Chat.Command.Fiddler;
using Mystic.ChatroomList;
using Mystic.TimeZone;
using Mystic.Config;
using Mystic.Native.Push;
using System.Collections;
using TextMessage = Mystic.Cloud.Save.TextMessage;
using Heart = Mystic.Storage.Temporary.Heart;

namespace Mystic.Cloud.SubManager {
   
    /// <summary>
    /// Unlocks NPC text scripts, schedules their push notices, and saves read state and earned
    /// hearts.
    /// </summary>
    public class TextMessageScriptSystem
    {
        public TextMessageScriptSystem() {}


        //Load saved data and update last read data after save
        public static void SaveTextScriptData(TextMessage textMessage, bool hasNewSelect = false, Action callback = null) {
            // Both pops empty their temporary stores, so hearts and selects are handed out once
            // even when nothing is saved.
            List<Heart> heartData = Mystic.Storage.Temporary.Arbiter.PopHearts(); //Copy data and remove read data from list.
            List<string> selects = Mystic.Storage.Temporary.Arbiter.PopSelects();

            // Saving is forced the first time a script is read.
            bool needToSave = !textMessage.Seen; // first time reading, we need to save it from unseen=>seen
            if(IsNewHeartsAvailable(heartData, textMessage.HeartUids)) {
                // new scripts with hearts
                needToSave = true;
            }


            // depending on next select find out if there's next script to unlock,
            // and appropriate notification should be dispatched
            if(selects.Count > 0 && hasNewSelect != false) {
                string latestSelect = selects[selects.Count-1];

                // since selecting was made, we need to find out it's next script command list
                List<string> anticipatedCommands = TextMessageManager.CollectCommandsAfterSelect(textMessage.Section, latestSelect, textMessage.IsPresent);
                string nextPreviewText = ResolveAnticipatedMessage(anticipatedCommands);
                if(nextPreviewText != null) {
                    // if we found text for the scheme, then unlock actual messageScript, and mark as "younger"
                    // also, this signals player that his/her next message is 'deeper'
                    DateTime nextMessageDate = Probability.NextUtcRealDateTime(10, 30);
                    Dictionary<string, string> datedUids = TextMessageManager.BuildNextDatedUids(anticipatedCommands.ToArray(), textMessage.Npc, nextMessageDate);
                    int addedCount = textMessage.AppendDatedUidsFromCollection(datedUids);
                    // A notice is scheduled only when new uids were added, so repeating the same
                    // select does not re-notify.
                    if(addedCount > 0) { // if it's first time to read new packet of uids
                        textMessage.AnticipatingMessage = true;
                        Mystic.Native.Push.Arbiter.ScheduleTextNotice(textMessage.Npc, nextMessageDate, nextPreviewText, true);
                        needToSave = true;
                    }
                } else {
                    // else, maybe target message was reached, and there's no next message to lead to
                    textMessage.AnticipatingMessage = false; // notify that player doesn't need any further reminder
                    needToSave = true;
                }
            } else { // if not dealing with select, and it's awaiting next message(aka: last seen version is not latest)
                if(textMessage.AnticipatingMessage && textMessage.IsNewTextMessageAvailable()) {
                    // there was new messages for the text, and player already read it.
                    textMessage.AnticipatingMessage = false; // notify that player doesn't need any further reminder
                    needToSave = true;
                }
            }
            // Seen is set before saving so the unseen-to-seen change is persisted.
            textMessage.Seen = true; // mark script as read, because we're saving the data after reading
            SaveTextMessage(textMessage, heartData, needToSave, callback);
        }

        // returns added message unlocks
        public static int CreateTextScriptIfNeeded(string npc, string section, bool isPresent, DateTime? altMessageTime = null) {
            bool needToSave = false;
            int notUnlockedMessageCount = 0;
            Player player = Manager.Player;
            DateTime messageTime;
            if(altMessageTime.HasValue) {
                messageTime = altMessageTime.Value;
            } else {
                messageTime = Probability.NextUtcRealDateTime(10, 30);
            }
            TextMessage message = FindTextByNpc(player, npc);
            string previewText = TextMessageManager.DetermineFirstPreviewText(section, isPresent);
            Dictionary<string, string> datedUids = new Dictionary<string, string>();
            // excavate a new data for this section
            if(message == null) {
                // if there was no data about this npc,
                // we clearly going to unlock new script, and schedule a new local noti for it
                datedUids = TextMessageManager.BuildNextDatedUids(section, npc, isPresent, messageTime);
                needToSave = true;
                notUnlockedMessageCount = datedUids.Count;

                message = new TextMessage();
                message.Npc = npc;
                message.Section = section;
                message.IsPresent = isPresent;
                message.Seen = false;
                message.AnticipatingMessage = true;
                message.DatedUids = datedUids;

                player.AppendTextMessage(message);
            } else if( !message.Section.Equals(section, StringComparison.OrdinalIgnoreCase)) {
                datedUids = TextMessageManager.BuildNextDatedUids(section, npc, isPresent, messageTime);
                notUnlockedMessageCount = message.AppendDatedUidsFromCollection(datedUids);
                if(notUnlockedMessageCount > 0) { // if only there was new section
                    needToSave = true;
                    message.Section = section;
                    message.IsPresent = isPresent;
                    message.Seen = false;
                    message.AnticipatingMessage = true;
                }
            }
            // One notice per call at messageTime, whether the record is new or a new section.
            if(needToSave) {
                Mystic.Native.Push.Arbiter.ScheduleTextNotice(npc, messageTime, previewText, true);
            }
            return notUnlockedMessageCount;
        }



        public static void UnlockTextMessages(List<Mystic.Storage.Temporary.TextMessage> tempTextMessages) {
            foreach(var textmessage in tempTextMessages) {
                CreateTextScriptIfNeeded(textmessage.Npc, textmessage.Section, textmessage.IsPresent);
            }
        }

        public static int UnlockTextMessagesForChatroom(Chatroom chatroom, Chatroom nextChatroom, bool useRoomTime = false) {
            // fetch ids during given months
            List<string> missedMessageIds = Config.Arbiter.GetMissedTextMessageIdsByChatroom(chatroom);
            int messageCount = 0;
            DateTime? messageTime = null;
            if(useRoomTime) {
                DateTime gameStartTime = Manager.GetGameLocalStartTime();
                DateTime roomStartTime = nextChatroom.ConvertStartTimeToDate(gameStartTime, true);
                messageTime = Tracker.ConvertLocalToUtcTime(roomStartTime);
            }
            foreach(string scriptName in missedMessageIds) {
                // The NPC id is the last character of the script name.
                string npc = scriptName[scriptName.Length-1] + "";
                string section = scriptName;
                messageCount += CreateTextScriptIfNeeded(npc, section, false, messageTime);
            }

            return messageCount;
        }

        public static TextMessage FindTextByNpc(Player player, string npc) {
            TextMessage textMessage = null;
            if(player != null && player.TextMessages != null) {   
                foreach(TextMessage message in player.TextMessages) {
                    if(message.Npc.Equals(npc, StringComparison.OrdinalIgnoreCase)) {
                        textMessage = message;
                        break;
                    }
                }
            }
            return textMessage;
        }

        private static void SaveTextMessage(TextMessage textMessage, List<Heart> heartData, bool needToSave = true, Action callback = null) {
            // With nothing to save the callback runs directly; with nothing to save and no
            // callback, the branch below still saves.
            if(!needToSave && callback != null) {
                callback();
            } else {
                List<Heart> neededHearts = textMessage.AppendNeededHearts(heartData);
                UpdateRelatedDataAfterSave(neededHearts);
                // Hearts are stored only after text messages finish storing, then the user record
                // with its lifetime hearts is saved to the cloud, and the callback runs last.
                Manager.Player.StoreTextMessages(() => {
                    Manager.Player.StoreHeart(() => {
                        Manager.Player.MultiAttemptSaveAsync(Manager.Player.User, callback);
                    });
                });
            }
        }

        private static void UpdateRelatedDataAfterSave(List<Heart> heartData) {
            Player player = Manager.Player;
            player.IncrementHearts(heartData);
            Tray.RefreshHeartHourglassDisplayValues();
        }   

        /// <summary>
        /// True when any popped heart uid is not already in the script's heart list.
        /// </summary>
        private static bool IsNewHeartsAvailable(List<Heart> localHearts, IList<string> allTextHearts) {
            bool newHeartsAvailable = false;
            foreach (var localHeart in localHearts) {
                string heart = localHeart.Uid;
                if(!allTextHearts.Contains(heart)) {
                    newHeartsAvailable = true;
                    break;
                }
            }
            return newHeartsAvailable;
        }

        private static string ResolveAnticipatedMessage(List<string> anticipatedCommands) {
            string previewMessage = null;
            if(anticipatedCommands.Count > 0) {
                // find out last message in the set -> mentions this user -> chars are preferred one
                previewMessage = anticipatedCommands[anticipatedCommands.Count-1];
                string[] parsed = Basic.ParseSpeakerAndText(previewMessage);
                previewMessage = Basic.InsertUsername(parsed[1]);
            }
            return previewMessage;
        }
    }
}
