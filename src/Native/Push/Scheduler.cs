/*
 * Schedules local notifications for text messages the player would miss, walking every chatroom in
 * list order and using the start time of the following chatroom as each message's fire time. Text
 * messages that already have a reference in Control are skipped, the OS ID of each new
 * notification is stored, and the references are saved once at the end if any were added.
 * CancelTextMessagesByChatroom reverses this for one chatroom by popping each stored reference and
 * cancelling its notification.
 */
using System;
using System.Collections.Generic;

using Mystic.Chat.Command.Fiddler;
using Mystic.Cloud;
using Mystic.Cloud.Client;
using Mystic.Cloud.Save;
using Mystic.ChatroomList;
using Mystic.Config;
using static Mystic.Archive.Stem;
using Mystic.TimeZone;

namespace Mystic.Native.Push {
public class Scheduler {
    public static void SetupTextMessages() {
            // With no player loaded there is nothing to schedule.
            if(Cloud.Manager.Player == null)
                return;

            DateTime gameStartTime = Cloud.Manager.GetGameLocalStartTime();
            DateTime previewTime;

            List<Chatroom> allChatrooms        = ListResolver.GetAllChatrooms();
            List<Chatroom> availableChatrooms  = ListResolver.GetAvailableChatrooms(false, true);
            Chatroom mintChatroom              = ListResolver.GetMintChatroom();
            Player player                      = Cloud.Manager.Player;
            bool textMessageAdded              = false;



            for(int i=0; i<allChatrooms.Count; ++i) {
                Chatroom currChatroom            = allChatrooms[i];
                Chatroom nextChatroom            = null;

                if(i+1 < allChatrooms.Count)
                    nextChatroom                 = allChatrooms[i+1];

                List<string> missedTextMessages  = Mystic.Config.Arbiter.GetMissedTextMessageIdsByChatroom(currChatroom);
                Script completedScript           = player.GetCloudScriptByChatroom(currChatroom);
                DateTime chatroomDate            = currChatroom.ConvertStartTimeToDate(gameStartTime, false);

                // is the on-coming chatroom locked? then stop here
                if(currChatroom.HasRouteCheckpoint() && completedScript == null)
                    break;

                // A chatroom qualifies only when a later chatroom exists, it has missed text
                // messages, the player has not completed it, it is not currently available, its
                // start is still ahead of the local game time, and it is not the mint chatroom.
                if(nextChatroom != null 
                && missedTextMessages.Count > 0 
                && completedScript == null 
                && !availableChatrooms.Contains(currChatroom) 
                && TimeZone.Tracker.GetLocalGameTime(true) < chatroomDate
                && !currChatroom.Equals(mintChatroom)) {
                    try {
                        // The time stays in local game time; ScheduleTextNotice is told it is not
                        // UTC and converts it.
                        previewTime = nextChatroom.ConvertStartTimeToDate(gameStartTime, false);

                    } catch {
                        // If converting the next chatroom's start throws, the fire time falls back
                        // to one day before the current local time.
                        previewTime = System.DateTime.Now.AddDays(-1);
                    }

                    if(CreateTextMessageNotifications(missedTextMessages, previewTime))
                        textMessageAdded = true;
                }
            }

            if(textMessageAdded)
                Control.Save();
        }

    public static void CancelTextMessagesByChatroom(Chatroom chatroom) {
            List<string> textMessageIds = Mystic.Config.Arbiter.GetMissedTextMessageIdsByChatroom(chatroom);

            for(int i=0; i<textMessageIds.Count; ++i) {
                string osId = Control.PopTextMessage(textMessageIds[i]);

                if(!String.IsNullOrEmpty(osId))
                    Arbiter.CancelNotificationById(osId);
            }
        }

    /* Private Methods */
    private static bool CreateTextMessageNotifications(List<string> textMessageIds, DateTime textMessageTime) {
            bool notifyAdded = false;

            for(int i=0; i<textMessageIds.Count; ++i) {
                string textMessageId   = textMessageIds[i];

                if(!Control.HasTextMessage(textMessageId)) {
                    // The npc string is the last character of the text-message ID; for example, an
                    // ID ending in "q" gives "q".
                    string  npc        = textMessageId[textMessageId.Length - 1] + String.Empty;
                    string  preview    = TextMessageManager.DetermineFirstPreviewText(textMessageId, false);
                    var notification   = Arbiter.ScheduleTextNotice(npc, textMessageTime, preview, false);

                    // A null result means text-message pushes are off, so no reference is stored
                    // and this message does not count as added.
                    if(notification != null) {
                        Control.StoreTextMessageReference(textMessageIds[i], notification.GetNotificationID());
                        notifyAdded    = true;
                    }
                }
            }

            return notifyAdded;
        }
}
}
