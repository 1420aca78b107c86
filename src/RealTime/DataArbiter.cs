/*
 * Runs the real-time checks for chatrooms, texts, calls and unread counts.
 * ExecuteRealTimeDataCheck branches on a static flag. The first successful check after launch
 * unlocks everything that became due while the player was away and shows one summary popup. Later
 * checks only look for a newly opened chatroom. Both paths unlock text messages and handle missed
 * calls for rooms the player did not take part in. Every check then sets up scheduled text
 * messages and refreshes the main menu's mail and text badges.
 */
using System;
using System.Linq;
using Mystic.ChatroomList;
using Mystic.Cloud;
using Mystic.Cloud.Save;
using Mystic.Cloud.SubManager;
using Mystic.Config;
using Mystic.Control;
using Mystic.Localization;
using Mystic.MainMenu;
using Mystic.Native.Push;
using Mystic.Phone;
using Mystic.Threading;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using BoardManager = Mystic.MainMenu.BoardManager;

namespace Mystic.RealTime {
	public class DataArbiter {
		/// <summary>
		/// Static, so once set it stays true for the rest of the process across scenes. It is set
		/// only when the login path's guard passes, so until then each check retries that path.
		/// </summary>
		static bool hasLoginItemsBeenShown = false;

		public static void ExecuteRealTimeDataCheck() {
			if (hasLoginItemsBeenShown) {
				ShowNewChatrooms ();
			} else {
				ScheduleAndShowUnlockedItemsFromLogin ();
			}
			Scheduler.SetupTextMessages ();
			UpdateUnreadNotifications ();
		}

		public static void ShowNewChatrooms() {
			string levelName = SceneManager.GetActiveScene ().name;
			// No chatroom popups while the dialogue scene is active.
			if (levelName.Equals (Constants.LEVELS.DIALOGUE, System.StringComparison.OrdinalIgnoreCase)) {
				return;
			}
			if (Manager.IsLoggedIn) {
				// The return value is ignored; ListResolver.NewRoom and OldRoom are read right
				// after.
				ListResolver.GetAvailableChatrooms (true, true);
				if (ListResolver.NewRoom != null) {
					// In the chatroom list scene, the popup's action reloads that scene so the
					// list shows the new room. Elsewhere a plain popup is shown.
					if (levelName.Equals (Constants.LEVELS.CHATROOM_LIST, System.StringComparison.OrdinalIgnoreCase)) {
						UserInterface.ShowPopup (Translation.Get ("chat.new_chatroom"), () => {
							Level.ReloadChatroomListScene ();
						}, null, -1, false, false, true);
					} else {
						UserInterface.ShowPopup (Translation.Get ("chat.new_chatroom"), null, null, -1, true, false, false);
					}
					// Handles the room just passed (OldRoom), with NewRoom as the room that
					// follows it.
					ScheduleMissedTextsAndCalls (ListResolver.OldRoom, ListResolver.NewRoom);
				}
			}
		}

		public static void UpdateUnreadNotifications() {
			if (Manager.IsLoggedIn) {
				// The badges live on the main menu's BoardManager, so they are updated only while
				// that scene is active.
				if (SceneManager.GetActiveScene ().name == Constants.LEVELS.MAIN_MENU) {
					BoardManager.UpdateEmailCount (GetUnreadEmailCount ());
					BoardManager.UpdateTextMessageCount (GetUnreadTextCount ());
				}
			}
		}

		public static int GetUnreadEmailCount() {
			int count = 0;
			foreach (var email in Manager.GetGuestEmailsAt(0)) {
				// Counting also updates each email's response time, so this getter can change
				// email state.
				EmailSystem.UpdateResponseTimeIfNeeded (email);

				if(email.IsUnread()) {
					count++;
				}
			}
			return count;
		}

		public static int GetUnreadTextCount() {
			int count = 0;
			foreach (var message in Manager.Player.TextMessages) {
				if (message.IsUnread ()) {
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// Does nothing for a null room or one the player took part in. Otherwise it unlocks that
		/// room's texts and places its route's incoming call right away, unless a call for the room
		/// already exists; the call's callback loads the main menu.
		/// </summary>
		static void ScheduleMissedTextsAndCalls(Chatroom chatroom, Chatroom nextChatroom) {
			if (chatroom == null) { return; }

			// Schedule missed texts and call.
			if (!Manager.Player.HasParticipatedInChatroom (chatroom)) {
				TextMessageScriptSystem.UnlockTextMessagesForChatroom (chatroom, nextChatroom, false);

				var missedCall = chatroom.ResolveIncomingCallByRoute (Manager.Player.CurrentSaveState.Route);
				if (missedCall != null) {
					if (!Manager.Player.HasCallByChatroom (chatroom)) {
						missedCall.PlaceCall (null, () => {
							Level.LoadScene(Constants.LEVELS.MAIN_MENU, true);
						}, false);
					}
				}
			}
		}

		static void ScheduleAndShowUnlockedItemsFromLogin() {
			// The guard is checked again here, so a direct call after the summary has been shown
			// does nothing.
			if (Manager.IsLoggedIn && !hasLoginItemsBeenShown && !GamePlay.InTestingMode) {
				var availableChatrooms = ListResolver.GetAvailableChatrooms (false, true);
				string message = string.Empty;

				int mailCount = GetUnreadEmailCount ();
				int textCount = 0;

				int missedCallCount = 0;
				// Each room is paired with the next one, so the last available room never adds
				// texts or missed calls. With rooms A, B and C, only A (next B) and B (next C) are
				// processed.
				for (int i = 0; i < availableChatrooms.Count; i++) {
					var chatroom = availableChatrooms [i];
					Chatroom nextChatroom = null;
					if (i + 1 < availableChatrooms.Count) {
						nextChatroom = availableChatrooms [i + 1];
					}

					var cloudScript = Manager.Player.GetCloudScriptByChatroom (chatroom);
					// Counts a room as unhandled when it has no cloud script, or its script is
					// neither force-available nor seen.
					bool hiddenFlagIsUnset = false;
					if (cloudScript == null) {
						hiddenFlagIsUnset = true;
					} else if (!cloudScript.ForceAvailable && !cloudScript.Seen) {
						hiddenFlagIsUnset = true;
					}
					if (hiddenFlagIsUnset && nextChatroom != null) {
						textCount += TextMessageScriptSystem.UnlockTextMessagesForChatroom (chatroom, nextChatroom, true);
						if (SaveMissedCall (chatroom)) {
							missedCallCount++;
						}
					}
				}

				// Up to three localized lines are concatenated, each filled with its count. With 2
				// mails, 0 texts and 1 missed call, the message is the mail line followed by the
				// call line. No popup appears when all three counts are zero.
				if (mailCount > 0) {
					message += string.Format (Translation.Get ("popup.new_mail"), mailCount);
				}
				if (textCount > 0) {
					message += string.Format (Translation.Get ("popup.new_text_message"), textCount);
				}
				if (missedCallCount > 0) {
					message += string.Format (Translation.Get ("popup.new_missed_call"), missedCallCount);
				}
				if (message.Length > 0) {
					UserInterface.ShowPopup (message, null, null, -1, true, false, false);
				}
				hasLoginItemsBeenShown = true;
			}
		}

		/// <summary>
		/// Unlike ScheduleMissedTextsAndCalls, this records a missed call in CallHistory instead of
		/// placing it. It returns true only when the player exists, has no call for the room, and
		/// the room has a PhoneCall. The call is dated at the room's start time, based on the
		/// game's local start time.
		/// </summary>
		static bool SaveMissedCall(Chatroom chatroom) {
			bool didSaveMissedCall = false;
			if (Mystic.Cloud.Manager.Player != null && !Mystic.Cloud.Manager.Player.HasCallByChatroom(chatroom)) {
				var startDate = chatroom.ConvertStartTimeToDate (Manager.GetGameLocalStartTime ());
				if (chatroom.PhoneCall != null) {
					var missedCall = Mystic.Cloud.Save.PhoneCall.MakeMissedFor (chatroom.PhoneCall.Script, chatroom.PhoneCall.Section, chatroom.PhoneCall.Participant, startDate);
					Mystic.Cloud.Manager.Player.CallHistory.Add (missedCall);

					didSaveMissedCall = true;
				}
			}
			return didSaveMissedCall;
		}
	}
}
