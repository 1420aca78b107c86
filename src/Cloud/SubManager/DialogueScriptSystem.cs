/*
 * Manages the player's per-chatroom Script records around one chatroom play: finding or creating
 * the record before play, checking the device clock, and saving hearts, selections and hourglasses
 * afterwards. The create methods hand the record to Manager.SetCurrentScript, and SaveToCloud and
 * SaveScriptState later work on the player's CurrentScript. TimeMiddlewareCheck leaves a server
 * time in the shared static LastServerTime, which the SaveToCloud completion appends to the save
 * state with the chatroom id and then clears. Saving runs as a chain of callbacks: reload and save
 * the remote user, unlock rewards, schedule the next room's notice, store the local save state,
 * run the go-back action.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Mystic.Cloud.Client;
using Mystic.Cloud.Save;
using Mystic.Component;
using Mystic.Control;
using Mystic.ChatroomList;
using Mystic.Storage.Temporary;
using Mystic.Storage.Persistent;
using Mystic.DayList;
using Mystic.Config;
using Mystic.WebService;
using Mystic.Threading;
using Mystic.Localization;
using Mystic.Native.Push;
using Heart = Mystic.Storage.Temporary.Heart;

namespace Mystic.Cloud.SubManager
{
	/// <summary>
	/// Every member is static and works through Manager.Player; apart from the null-checked
	/// helpers, calls assume a player is loaded.
	/// </summary>
	public class DialogueScriptSystem
	{
		/// <summary>
		/// Server time from the latest TimeMiddlewareCheck. It is null when the check was skipped,
		/// when the fetch gave nothing, when the value was not positive, or when it came before the
		/// third stored timestamp. SaveToCloud's completion passes it on and resets it.
		/// </summary>
		private static double? LastServerTime { get; set; }
		
		/// <summary>
		/// Counts a story-mode visit as saved once VN hearts were applied or VN selections exist; a
		/// null script gives false.
		/// </summary>
		public static bool VnScriptHasBeenSaved(Script script)
		{
			if (script == null) return false;
			return script.VNHeartsApplied || script.HasVnSelects();
		}
		
		/// <summary>
		/// Counts a normal visit as saved once hearts were applied, it was forfeited or it was
		/// seen; a null script gives false.
		/// </summary>
		public static bool ScriptHasBeenSaved(Script script)
		{
			if (script == null) return false;
			return script.HeartsApplied || script.Forfeited || script.Seen;
		}

		/// <summary>
		/// Linear search over player.Scripts that returns the first record matching both name and
		/// section. It returns null when the player is null or nothing matches, which
		/// CreateDialogueScriptIfNeeded takes as the signal to create one.
		/// </summary>
		public static Script FindScriptByNameAndSection(Player player, string scriptName, string section)
		{
			Script matchedScript = null;
			if (player != null) {
				foreach (var script in player.Scripts) {
					if (script.Name == scriptName && script.Section == section) {
						matchedScript = script;
						break;
					}
				}
			}
			return matchedScript;
		}

		/// <summary>
		/// Walks the chatrooms in order and returns false at the first one the player has not
		/// finished, and true otherwise, including for an empty list. A room is finished when its
		/// record is seen under the room's section and archive script name, and, for rooms with
		/// both a route checkpoint and story mode, also has VN progress. Unfinished day-1 rooms are
		/// forgiven while the player's current day is not 1: on day 3 an unseen day-1 room is
		/// skipped, but an unseen day-2 room gives false.
		/// </summary>
		public static bool HasSeenAllChatrooms(List<Chatroom> chatrooms, bool stopAtCheckpoint = false)
		{
			var playerHasSeenAllChatrooms = true;
			var currentPlayer = Manager.Player;

			for (int i = 0; i < chatrooms.Count; i++)
			{
				var playerHasSeenChatroom = false;
				var playerHasSeenVNScript = true;
				Chatroom iChatroom = chatrooms[i];

				Script cloudScript = currentPlayer.GetCloudScriptByChatroom(iChatroom);
				if (cloudScript == null)
				{
					if (Manager.Player.GetThisDay() == 1)
					{
						playerHasSeenAllChatrooms = false;
						break;
					}
					if (iChatroom.Day != 1)
					{
						playerHasSeenAllChatrooms = false;
						break;
					}
				}
				else
				{
					playerHasSeenChatroom = cloudScript.Seen &&
					                        cloudScript.Section == iChatroom.Section &&
					                        cloudScript.Name == iChatroom.ArchiveScript.Name;

					if (iChatroom.HasRouteCheckpoint() && iChatroom.HasStoryMode())
					{
						playerHasSeenVNScript =  VnScriptHasBeenSaved(cloudScript);
					}
				}

				if (!playerHasSeenChatroom || !playerHasSeenVNScript)
				{
					if (Manager.Player.GetThisDay() == 1)
					{
						playerHasSeenAllChatrooms = false;
						break;
					}
					if (iChatroom.Day != 1)
					{
						playerHasSeenAllChatrooms = false;
						break;
					}
				}

				// With stopAtCheckpoint the walk ends after the first checkpoint room, and that
				// room has already been checked.
				if (stopAtCheckpoint && iChatroom.HasRouteCheckpoint())
				{
					break;
				}
			}

			return playerHasSeenAllChatrooms;
		}

		/// <summary>
		/// Finds or creates the record for scriptName in the chatroom's section, makes it current,
		/// then calls callback synchronously with it. Scheduled text messages for the chatroom are
		/// cancelled first in either branch. isInThePast can only set IsInThePast to true, never
		/// clear it.
		/// </summary>
		public static void CreateDialogueScriptIfNeeded(string scriptName, bool forceAvailable, bool nextRoomAvailable, Chatroom chatroom, Action<Script> callback = null, bool alreadySeen = false, bool isInThePast = false)
		{
			var currentPlayer = Manager.Player;
			Script cloudScript = FindScriptByNameAndSection(currentPlayer, scriptName, chatroom.Section);

			Scheduler.CancelTextMessagesByChatroom (chatroom);

			if (cloudScript == null) {
				cloudScript = new Script {
					Name = scriptName,
					Section = chatroom.Section,
					StorySection = chatroom.StorySection,
					Seen = alreadySeen,
					HeartsApplied = false,
					HasReceivedCall = false,
					Forfeited = nextRoomAvailable,
					IntentionalForfeited = nextRoomAvailable,
					ForceAvailable = forceAvailable
				};
				
				// For a new record forceAvailable overrides nextRoomAvailable, so it starts
				// neither forfeited nor intentionally forfeited.
				if (forceAvailable) {
					cloudScript.Forfeited = false;
					cloudScript.IntentionalForfeited = false;
				}

				if (isInThePast) {
					cloudScript.IsInThePast = true;
				}

				currentPlayer.AppendScript(cloudScript);
				Manager.SetCurrentScript (cloudScript);
				if (callback != null) callback (cloudScript);
			} else {
				// An existing record follows nextRoomAvailable only while it is unseen and not
				// force-available; otherwise it keeps its forfeit state.
				if (!cloudScript.Seen && !cloudScript.ForceAvailable) {
					cloudScript.Forfeited = nextRoomAvailable;
				}
				// Forcing availability reopens the record, marking it unseen as well as not
				// forfeited.
				if (forceAvailable) {
					cloudScript.ForceAvailable = true;
					cloudScript.Forfeited = false;
					cloudScript.Seen = false;
				}

				if (isInThePast) {
					cloudScript.IsInThePast = true;
				}

				try {
					// This runs after the force step, so an intentional forfeit wins: a record
					// with IntentionalForfeited true ends forfeited even when forceAvailable is
					// true.
					if (cloudScript.IntentionalForfeited) {
						cloudScript.Forfeited = true;
					}
				} catch (NullReferenceException ex) {
					UnityEngine.Debug.Log (ex.Message);
				}

				Manager.SetCurrentScript (cloudScript);
				if (callback != null) callback (cloudScript);
			}
		}

		/// <summary>
		/// Each call appends a new record named scriptName plus "_extra" in the chatroom's section
		/// (for example "intro" gives "intro_extra") and makes it current. participationStatus
		/// "participation" marks it seen, force-available and not forfeited. Any other value,
		/// including the default empty string, marks it unseen, not force-available and forfeited,
		/// overriding the forceAvailable argument. The callback runs after these flags are set.
		/// </summary>
		public static void CreateExtraDialogueScriptIfNeeded(string scriptName, bool forceAvailable, Chatroom chatroom, Action<Script> callback = null, string participationStatus = "")
		{
			var currentPlayer = Manager.Player;
			Script cloudScript = FindScriptByNameAndSection(currentPlayer, scriptName, chatroom.Section);

			cloudScript = new Script {
				Name = scriptName + "_extra",
				Section = chatroom.Section,
				StorySection = chatroom.StorySection,
				Seen = false,
				HeartsApplied = false,
				ForceAvailable = forceAvailable
			};

			currentPlayer.AppendScript(cloudScript);
			Manager.SetCurrentScript (cloudScript);

			if (participationStatus == "participation") {
				cloudScript.ForceAvailable = true;
				cloudScript.Seen = true;
				cloudScript.Forfeited = false;
			} else {
				cloudScript.ForceAvailable = false;
				cloudScript.Seen = false;
				cloudScript.Forfeited = true;
			}

			if (callback != null) callback (cloudScript);
		}

		/// <summary>
		/// Records the outcome of the current script and starts the save chain. In testing mode it
		/// only queues the go-back action on the main thread and returns, so nothing is saved.
		/// </summary>
		public static void SaveToCloud(List<Heart> heartData, List<string> selectData, List<int> guestData, bool storyMode, int hourGlassCount)
		{
			var loadingView = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.save_data"));

			if (GamePlay.InTestingMode) {
				var goBackAction = Chat.Command.Controller.Arbiter.Current.Config.GoBackAction;
				MainThread.EnqueueAction (goBackAction);
				return;
			}

			string scriptSection = null;
			var currentPlayer = Manager.Player;
			var cloudScript = currentPlayer.CurrentScript;
			// Captured before Seen is set, so ScheduleNextRoomOpen schedules the next-room notice
			// only on the first completion of this script.
			var seenBefore = cloudScript.Seen;

			cloudScript.Seen = true;
			cloudScript.ForceAvailable = false;

			// Finishing either of the first two new-prologue rooms starts the game clock from the
			// user's TZ offset and persists that start time.
			if (ChatroomList.Chatroom.ActiveChatroom == ClassConstants.CHATROOM_LIST.PROLOGUE_NEW [0] || ChatroomList.Chatroom.ActiveChatroom == ClassConstants.CHATROOM_LIST.PROLOGUE_NEW [1]) {
				currentPlayer.CurrentSaveState.InitNewStartTime (currentPlayer.User.GetTimeZone());
				Storage.Persistent.Arbiter.SaveStartTime ();
			}

			// Story mode writes the VN fields and files the visit under StorySection, keeping any
			// existing forfeit, which skips the hearts. Normal mode writes the normal fields under
			// Section and clears Forfeited, so SaveUserDataTillSuccess adds its hearts.
			if (storyMode) {
				cloudScript.VNHeartsApplied = true;
				cloudScript.VNSelects = new List<string> (selectData);
				scriptSection = cloudScript.StorySection;
			} else {
				cloudScript.HeartsApplied = heartData.Count > 0;
				cloudScript.Selects = new List<string> (selectData);
				scriptSection = cloudScript.Section;
				cloudScript.Forfeited = false;
			}

			// This lambda is passed down as the completion callback of MultiAttemptSaveAsync, so
			// the unlocks, the notice scheduling and the local save come after the remote save
			// step.
			SaveUserDataTillSuccess(currentPlayer, cloudScript.Forfeited, cloudScript.Name, scriptSection, heartData, selectData, hourGlassCount, () => {
				currentPlayer.UnlockLifeTimeGuestsByIds(guestData);
				var newEmails = currentPlayer.UnlockEmailsByGuestIds(guestData);
				EmailSystem.CreateNewEmailResponseTimes(guestData);
				ScheduleNextRoomOpen(seenBefore);

				// No Matter what happens after this point, we'll want to keep track that we've visited this page.
				currentPlayer.CurrentSaveState.TryAppendServerTimeAndChatroomId(LastServerTime, cloudScript.Name + "_" + scriptSection);
				LastServerTime = null;
				SaveSaveStateToLocalTillSuccess(currentPlayer, cloudScript, newEmails, loadingView);
			});
		}
		
		/// <summary>
		/// Stores the save state locally. Once that completes it logs a heart trace with the newest
		/// CTS timestamp (empty when there are none) and the device identifier, then runs the
		/// go-back action if one is set. When newEmails is above zero it also queues a popup on the
		/// main thread showing that count.
		/// </summary>
		public static void SaveSaveStateToLocalTillSuccess(Player player, Script cloudScript, int newEmails, SoftLoadingView loadingView)
		{
			var ctsTimestamps = player.CurrentSaveState.GetCtsTimestamps ();
			var timestamp = string.Empty;
			if (ctsTimestamps.Count > 0) {
				timestamp = ctsTimestamps [ctsTimestamps.Count - 1].ToString ();
			}

			player.StoreCurrentSaveState(() => {
				var heartTraceMsg = string.Format("Script: {0}_{1} LTH: {2}, Hearts {3}, TimeStamp : {4}, Divice ID : {5}", cloudScript.Name, cloudScript.Section, player.User.LTH.ToString(), player.Heart.ToString(), timestamp, UnityEngine.SystemInfo.deviceUniqueIdentifier);
				Loggly.LogNotice(Constants.LOGGLY.NOTICE.HEART_SAVE, heartTraceMsg); 
				if (Chat.Command.Controller.Arbiter.Current.Config.GoBackAction != null) {
					Chat.Command.Controller.Arbiter.Current.Config.GoBackAction();
				}

				if (newEmails > 0) {
					MainThread.EnqueueAction(() => {
						UserInterface.ShowPopup (string.Format (Translation.Get ("emailbox.have_new"), newEmails), null, null, -1, true, false, false);
					});
				}
			});
		}

		/// <summary>
		/// Replaces the current script's selections with the pending ones only while it is unseen
		/// or force-available, so a finished record keeps its stored selects. markAsSeen closes it
		/// in the same step. With no player or no current script, nothing happens.
		/// </summary>
		public static void SaveScriptState(bool markAsSeen = false)
		{
			if (Manager.Player != null && Manager.Player.CurrentScript != null)
			{
				var cloudScript = Manager.Player.CurrentScript;
				if (!cloudScript.Seen || cloudScript.ForceAvailable) {
					cloudScript.Selects = new List<string>(Storage.Temporary.Arbiter.PopSelects());
					if (markAsSeen) {
						cloudScript.Seen = true;
					}
				}
			}
		}

		/// Check if this is the first time plaeyr is logging in 
		/// or if it has reached a point where we need to check time
		public static void TimeMiddlewareCheck(Script cloudScript, Action successAction)
		{
			// Skips the clock check for a record that already has progress or state
			// (force-available, forfeited, hearts, selects or seen), or that names the mint
			// chatroom's archive script in another section. LastServerTime is cleared there so no
			// earlier server time is passed on.
			if(cloudScript.ForceAvailable || cloudScript.Forfeited || cloudScript.HeartsApplied || cloudScript.HasSelects() || cloudScript.Seen || (ChatroomList.ListResolver.GetMintChatroom().ArchiveScript.Name == cloudScript.Name && ChatroomList.ListResolver.GetMintChatroom().Section != cloudScript.Section)) {
				LastServerTime = null;
				successAction();
				return;
			}
			var timestamps = Manager.Player.CurrentSaveState.GetCtsTimestamps();
			var ctsTimeStamps = Manager.Player.CurrentSaveState.CTS;

			var exitNotice = "Time modification has been detected and you will now be logged out.\n\n*Accounts may be banned from game abuse without notice.";
			if (Locality.GetLanguage () == Constants.LOCALE.KOREAN)
				exitNotice = "시간 변경이 감지되어 강제 로그아웃 합니다. \n\n*게임 부정 사용은 예고 없이 영구 정지로 이어질 수 있습니다.";

			// Check Coercion Logout Logic
			if(timestamps.Count > 2) { 
				// Only the first and third timestamps are compared: [1000, 1050, 1100] gives a
				// buffer of 100. A non-positive entry leaves the buffer at 0, which rules out the
				// logout.
				var timeBuffer = 0;
				try {
					var initialTimestamps = timestamps[0];
					var lastTimestamps    = timestamps[2];
					if (initialTimestamps > 0 && lastTimestamps > 0) {
						timeBuffer = lastTimestamps - initialTimestamps;
					}
				} catch (IndexOutOfRangeException ex) {
					UnityEngine.Debug.Log(ex.Message);
				}

				// A positive gap no larger than Constants.BAN.LOGOUT_BUFFER forces a logout: the
				// oldest CTS entry is removed, the save state is stored, and the popup's action
				// loads the login level. successAction is not called on this path.
				if (timeBuffer > 0 && timeBuffer <= Constants.BAN.LOGOUT_BUFFER) {
					Loggly.LogNotice(Constants.LOGGLY.NOTICE.LOGOUT_ACCOUNT, string.Format("[coercion logout] Current Chatroom = {0}_{1}, TimeStemp[1] : {2}, TimeStemp[2] : {3}, TimeStemp[3] : {4} -> DeviceID : {5}", cloudScript.Name, cloudScript.Section, ctsTimeStamps[0], ctsTimeStamps[1], ctsTimeStamps[2], UnityEngine.SystemInfo.deviceUniqueIdentifier));

					Manager.Player.CurrentSaveState.CTS.RemoveAt(0);
					Manager.Player.StoreCurrentSaveState(() => {
						UserInterface.ShowPopup (exitNotice, () => {
							Level.LoadLogin(false);
						}, null, -1, false, false, true);
					});
					return;
				}
			}

			// The server time is fetched through a main-thread coroutine. When there are more than
			// two timestamps, a fetched value earlier than the third is dropped to null, for
			// example 1000 against 1100; a value of zero or below is dropped too. successAction
			// runs once the fetch returns, whatever value survived.
			MainThread.EnqueueCoroutine(WebService.Manager.GetServerTime((double? serverUtc) => {
				LastServerTime = serverUtc;

				if (LastServerTime != null && LastServerTime <= 0) {
					LastServerTime = null;
				} else {
					if (timestamps.Count > 2) {
						var localTime = timestamps[2];
						if (LastServerTime != null && LastServerTime < localTime) {
							LastServerTime = null;
						}
					}
				}

				successAction();
			}));
		}

		/// <summary>
		/// Reloads the remote user and replaces player.User before applying anything, so the
		/// increments and the save act on the reloaded record. Hearts are added only for a script
		/// that is not forfeited. Photos and text messages are taken from temporary storage before
		/// saveUser clears it, and the hourglass increment and remote save come last.
		/// </summary>
		private static void SaveUserDataTillSuccess(Player player, bool forfeited, string scriptName, string scriptSection, List<Heart> heartData, List<string> selectData, int hourGlassCount, Action successCallback = null)
		{
			player.ReloadRemoteUserAsync(cloudUser => {
				player.User = cloudUser;

				if (!forfeited) {
					player.IncrementHearts(heartData);
				}

				player.UnlockPhotosAsync(Storage.Temporary.Arbiter.PopPhotos());
				TextMessageScriptSystem.UnlockTextMessages(Storage.Temporary.Arbiter.PopTextMessages());
				Action saveUser = () => {
					player.IncrementHourglasses (hourGlassCount);
					Storage.Temporary.Arbiter.Clear ();
					player.MultiAttemptSaveAsync(player.User, successCallback);
				};
				// When a route is selected the lifetime chats are not unlocked, but hourglasses
				// and the save still run and successCallback is called.
				if(DayList.ListResolver.SelectRoute == null) {
					player.UnlockLifeTimeChatsAsync (scriptName, selectData, true, saveUser);
				} else {
					saveUser ();
				}
			});
		}

		/// <summary>
		/// Acts only for a script finished for the first time while the active chatroom is the
		/// final available one. It then schedules a local push notice naming the next chatroom, set
		/// for that room's open date, which is derived from the game's local start time and
		/// converted to UTC.
		/// </summary>
		private static void ScheduleNextRoomOpen(bool scriptSeenBefore)
		{
			if (scriptSeenBefore) return;

			var finalAvailableChatroom = ChatroomList.ListResolver.GetFinalAvailableChatroom ();
			if (Chatroom.ActiveChatroom != null && finalAvailableChatroom != null && finalAvailableChatroom.Equals (Chatroom.ActiveChatroom)) {
				// Is the last available chatroom, schedule the next one to open. Notify players when they can try again the next day
				var nextChatroom = ChatroomList.ListResolver.GetNextChatroomOfChatroom (Chatroom.ActiveChatroom);
				var startTime = Manager.GetGameLocalStartTime ();
				var nextOpenDate = nextChatroom.ConvertStartTimeToDate (startTime, false);

				Native.Push.Arbiter.ScheduleNormalNotice (Translation.Get ("general.chatroom_avail_title"), string.Format (Translation.Get ("general.chatroom_avail_preview"), nextChatroom.GetLocalizedTitle ()), TimeZone.Tracker.ConvertLocalToUtcTime (nextOpenDate));
			}
		}
	}
}
