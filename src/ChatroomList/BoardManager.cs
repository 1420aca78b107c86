/*
 * Builds the scrollable chatroom list for the selected day. Start walks that day's chatrooms in
 * order, adding hour headers, party, room and story items. At the first route checkpoint not yet
 * passed it adds a caution item and stops. Each item is parented to scrollContent and queued in
 * children before ResizeScrollRect sizes the view. Whether an entry can be opened is carried
 * forward through previousRoomSeen, so each one depends on the entry before it. Opening a room,
 * story or party room hands off to DialogueScriptSystem and Level, and resuming the app returns to
 * the day list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Mystic.Control;
using Mystic.Layout;
using Mystic.Component;
using Mystic.ChatroomList.Component;
using Mystic.SpriteControl;
using Mystic.Cloud;
using Mystic.Cloud.Client;
using Mystic.Cloud.Save;
using Mystic.Cloud.SubManager;
using Mystic.Config;
using Mystic.Localization;
using Mystic.DayList;
using Mystic.Native;
using Mystic.Native.Push;
using Mystic.Threading;
using Mystic.TimeZone;
using Arbiter = Mystic.Config.Arbiter;
using Manager = Mystic.Cloud.Manager;

namespace Mystic.ChatroomList
{
	public class BoardManager : Board.BaseScroll
	{
		public GameObject storyItem;
		public GameObject hourItem;
		public GameObject roomItem;
		public GameObject partyItem;
		public GameObject cautionItem;
		public GameObject unlockNextDayItem;

		/// <summary>
		/// Starts at -1 so the first chatroom always gets an hour header.
		/// </summary>
		private int currentHour = -1;
		private string currentHourLabel;

		///////////////////////
		/// Button Behaviour
		///////////////////////

		public void BackToDayList()
		{
			Audio.StartSfx(Constants.AUDIO.SFX.DIGI_COWBELL);
			Level.LoadScene(Constants.LEVELS.DAY_LIST);
		}

		///////////////////////
		/// Unity's Functions
		///////////////////////

		void Awake()
		{
			Day day = ListResolver.SelectedDay;

			BasePanel basePanel = FindObjectOfType<BasePanel>();
			basePanel.SetTitleBannerDayImage(day.Number);

			// Writes the default BGM volume into PlayerPrefs each time the list opens, replacing
			// any stored volume before the chat music starts.
			PlayerPrefs.SetFloat(Constants.SETTING.PREFS.SOUND.BGM, Audio.defaultVolume);
			Audio.UpdateBgmVolume(Audio.defaultVolume);
			Audio.PlayBgm(Constants.AUDIO.BGM.CHAT);
		}

		void Start()
		{
			MainThread.backToPreviousSceneAction = () => { BackToDayList(); };

			Player user = Cloud.Manager.Player;

			// Captures the content height before any items are added.
			initialOffset = scrollContent.GetComponent<RectTransform>().rect.height;

			// i counts processed chatrooms and equals k whenever it is tested below, so i + 1 <
			// Count means today has a later room.
			int i = 0;

			string route = user.CurrentSaveState.Route;
			// previousRoomSeen starts true so the first room is never held back. roomSeen is
			// assigned only for chatrooms with an ArchiveScript; otherwise it keeps the previous
			// chatroom's value.
			bool previousRoomSeen = true;
            bool roomSeen = false;
			bool storyRoomSeen = true;
			bool nextRoomAvailable = false;
			bool foundFirstIncompleteScript = false;
			bool lastRoomNotClosed = true;

			// Fetch day 
			List<Chatroom> chatroomsPreviousDay = ListResolver.GetChatrooms(ListResolver.PreviousDay);
			List<Chatroom> chatroomsToday = ListResolver.GetChatrooms(ListResolver.SelectedDay);
			// Party rooms are filtered out of the next day, so hasNextDay is false when tomorrow
			// has only party rooms.
			List<Chatroom> chatroomsNextDay = ListResolver.FilterOutParty(ListResolver.GetChatrooms(ListResolver.NextDay));

			// Passed to every room item as previousDayFinished.
			bool hasSeenAllChatroomsInYesterday = DialogueScriptSystem.HasSeenAllChatrooms(chatroomsPreviousDay);
			bool hasNextDay = ListResolver.NextDay != null && chatroomsNextDay.Count > 0;

			for (int k = 0; k < chatroomsToday.Count; k++)
			{
				storyRoomSeen = true;

				Chatroom chatroomChild = chatroomsToday[k];

				Cloud.Save.Script scriptChild = null;

				// A room is followed by an available one if today has a later room, or, for the
				// last room, if the next day has non-party chatrooms. The checks below can still
				// turn this to false.
				nextRoomAvailable = i + 1 < chatroomsToday.Count ? true : hasNextDay;

				// If there is a chatroom after this one, then next room unlocked...
				if (i + 1 < chatroomsToday.Count)
				{
					// A later party room that has not opened yet, judged by local game time and
					// elapsed days, makes the next room unavailable.
					Chatroom chatroomNext = chatroomsToday[k + 1];

					// but next room has not started yet...
					if (chatroomNext is Partyroom && !((Partyroom)chatroomNext).HasOpenTimePassed(Tracker.GetLocalGameTime(), Cloud.Manager.CalculateElapsedDays()))
					{
						nextRoomAvailable = false;
					}
				}

				i++;

				string scriptName = string.Empty;
				bool hasNormalMode = chatroomChild.HasNormalMode();
				bool shouldContinue = false;

				// When it has normal mode, set the script's archive name
				if (chatroomChild.ArchiveScript != null)
				{
                    scriptName = chatroomChild.ArchiveScript.Name;
					roomSeen = user.HasSeenChatroom(chatroomChild);
					scriptChild = DialogueScriptSystem.FindScriptByNameAndSection(user, scriptName, chatroomChild.Section);

					// If it has a story mode, we need to check the VN script registered
					if (chatroomChild.HasStoryMode())
					{
						// Story mode counts as seen only once its VN script has been saved. Rooms
						// without an ArchiveScript keep the true value set at the top of the loop.
						storyRoomSeen = DialogueScriptSystem.VnScriptHasBeenSaved(scriptChild);
					}
					else
					{
						storyRoomSeen = true;
					}
				}

				// For displaying just time on the first occurrence of a time group
				if (currentHour != chatroomChild.GetStartHour())
				{
					currentHour = chatroomChild.GetStartHour();
					AddHourItemChild(currentHour);
				}

				if (chatroomChild is Partyroom)
				{
					AddPartyroomChild(chatroomChild, previousRoomSeen);
				}
				else
				{
					Cloud.Save.Script previousScript = null;
					bool hasSeenAllChatroomsInToday = false;

					if (chatroomChild.HasRouteCheckpoint())
					{
						// If you're on a common route and have story mode that is unseen, it should show this first
						if (chatroomChild.RouteCheckpoint == Constants.ROUTES.CHECKPOINT.COMMON1 || chatroomChild.RouteCheckpoint == Constants.ROUTES.CHECKPOINT.COMMON2)
						{
							if (chatroomChild.HasStoryMode())
							{
								AddStoryItemChild(user, scriptChild, chatroomChild, scriptName, route, hasNormalMode);
								// Prevents the same story item from being added a second time
								// after the room item.
								shouldContinue = true;
							}
						}

						// Computed only for checkpoint rooms; it decides whether the caution item
						// offers to unlock the route or only shows a notice.
						hasSeenAllChatroomsInToday = DialogueScriptSystem.HasSeenAllChatrooms(chatroomsToday, stopAtCheckpoint: true);
						previousScript = user.GetCloudScriptByChatroom(chatroomChild);

						// A missing cloud script, or one that has not passed its checkpoint, makes
						// this room the stopping point. The room is then shown without a next room
						// available.
						if (previousScript == null)
						{
							foundFirstIncompleteScript = true;
							nextRoomAvailable = false;
						}
						else
						{
							if (!previousScript.HasPassedCheckpoint)
							{
								foundFirstIncompleteScript = true;
								nextRoomAvailable = false;
							}
						}
					}

					// If you have a normal mode but you're on an alt path, don't create unintended room
					if (hasNormalMode)
					{
						// Skips the room only when the script name contains "ending" and the
						// section contains "-"; either condition alone still adds it.
						if (!scriptName.Contains("ending") || !chatroomChild.Section.Contains("-"))
						{
							AddRoomItemChild(user, chatroomChild, scriptName, previousRoomSeen, roomSeen, nextRoomAvailable, hasSeenAllChatroomsInYesterday);
						}
					}

					// The caution item becomes the last entry. The story item after this room, the
					// last-room check, the previousRoomSeen update and every later chatroom are
					// all skipped.
					if (foundFirstIncompleteScript)
					{
						AddCautionChild(user, chatroomChild, hasSeenAllChatroomsInToday, previousScript);
						break;
					}

					// If you're on a common route and have story mode that is unseen, it should show this after normal mode
					if (chatroomChild.HasStoryMode() && !shouldContinue)
					{
						AddStoryItemChild(user, scriptChild, chatroomChild, scriptName, route, hasNormalMode);
					}
				}

				// Once a room that closes the day for this route has been listed, no
				// unlock-next-day item is added.
				if (Arbiter.IsLastChatroom(route, chatroomsToday[k]))
				{
					lastRoomNotClosed = false;
				}

				// The next room opens only when this room and its story part have both been seen.
				previousRoomSeen = !roomSeen ? false : storyRoomSeen;
			}

			// Scroll to the top (at this stage the children positions are calculated and top row is stable)
			scrollRect.verticalNormalizedPosition = 1;

			// The unlock-next-day item appears only when every room today is seen, no checkpoint
			// stopped the list, no closing room was listed, and the next day is missing or has
			// only party rooms.
			if (DialogueScriptSystem.HasSeenAllChatrooms(chatroomsToday) && !foundFirstIncompleteScript)
			{
				if (lastRoomNotClosed)
				{
                    if (ListResolver.NextDay == null)
                    {
            			AddUnlockNextDayItem();
                    }
                    else if (chatroomsNextDay.Count == 0)
                    {
                        AddUnlockNextDayItem();
                    }
                    else if (Arbiter.ShouldThisDayOpen(user.CurrentSaveState.Route, ListResolver.NextDay.Number) && chatroomsNextDay.Count == 0)
                    {
                        AddUnlockNextDayItem();
                    }
				}
			}

			// Resize the scroll rect with the children's total height
			ResizeScrollRect();
		}

		//////////////////
		/// Board Items
		//////////////////

		private void AddHourItemChild(int hour)
		{
			// Every builder ends the same way. Passing false to SetParent keeps the prefab's local
			// layout rather than its world position, and the enqueue order is the display order.
			GameObject child = Instantiate(hourItem);
			child.GetComponent<HourItem>().SetTimeText(hour);
			child.transform.SetParent(scrollContent.transform, false);
			children.Enqueue(child);
		}

		private void AddRoomItemChild(Player player, Chatroom chatroom, string scriptName, bool previousRoomSeen, bool roomSeen, bool nextRoomAvailable, bool previousDayFinished)
		{
			GameObject child = Instantiate(this.roomItem);
			RoomItem roomItem = child.GetComponent<RoomItem>();

			Cloud.Save.Script cloudScript = player.GetCloudScriptByChatroom(chatroom);
			// The hourglass cost is charged only after the dialogue script exists.
			int hgNeeded = Constants.HOURGLASS_COST.CHAT.FORCE_PARTICIPATE;

			// RoomItem setters return the item so they can chain. The main button opens the room
			// through LoadChatroom, and the force-participate button pays hourglasses to open it.
			roomItem.SetTimeText(chatroom.GetFormattedStartTime())
					.SetTitleText(chatroom.GetLocalizedTitle())
					.SetImages(chatroom.Participants, chatroom.LateParticipants, player.HasParticipatedInChatroom(chatroom), roomSeen)
					.SetSmallImages(chatroom.Participants, chatroom.LateParticipants, player.HasParticipatedInChatroom(chatroom), roomSeen)
					.SetButtonState(cloudScript, roomSeen, previousRoomSeen, previousDayFinished)
					.SetButtonAction(() => { LoadChatroom(player, chatroom, scriptName, nextRoomAvailable); })
					.SetForceParticipateButtonAction(cloudScript, chatroom, nextRoomAvailable,
					delegate
					{
						// Force participation shows loading, then checks the hourglass balance and
						// creates the script with its second argument set to true. It then charges
						// and logs the cost, stores scripts, and reloads this list so the room's
						// new state is drawn.
						Mystic.Component.SoftLoadingView loadingView = UserInterface.ShowAndGetSoftLoadingView(
							Translation.Get("loading.save_data"));
						Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_HARP_DUO_MID);	

						Manager.CanConsumeHourglasses(hgNeeded, delegate {
                            DialogueScriptSystem.CreateDialogueScriptIfNeeded(scriptName, true, nextRoomAvailable, chatroom, delegate(Cloud.Save.Script script)
                            {
                                Manager.ConsumeHourglasses(hgNeeded, Constants.LOGGLY.ACTION.HOURGLASS.OPEN_CHATROOM, delegate {
                                    // Joins the script name and section with an underscore, e.g.
                                    // "room3" and "a" give "room3_a".
                                    string noticeText = script.Name + "_" + script.Section;
                                    Loggly.LogNotice(Constants.LOGGLY.ACTION.HOURGLASS.OPEN_CHATROOM, noticeText);

                                    Manager.Player.StoreScripts(delegate {
                            			Level.ReloadChatroomListScene();
                            		});
                                });
                            }, false, true);
						},
						delegate {
							// The second callback passed to CanConsumeHourglasses removes the
							// loading view.
							loadingView.Oblirerate();
						});
					});

			child.transform.SetParent(scrollContent.transform, false);
			children.Enqueue(child);
		}

		private void AddStoryItemChild(Player player, Cloud.Save.Script script, Chatroom chatroomChild, string scriptName, string route, bool hasNormalMode)
		{
			GameObject child = Instantiate(this.storyItem);
			StoryItem storyItem = child.GetComponent<StoryItem>();

			// The title depends on the route of the current save state.
			string storyTitle = chatroomChild.ResolveStoryTitleByRoute(route);

			storyItem.SetTitle(storyTitle)
					.SetButtonSprites(General.ResolveStoryButtonImage(chatroomChild.StoryParticipants), General.ResolveStoryButtonImage(chatroomChild.StoryParticipants, seen: true));

			// Story-only rooms can always be opened; the script is created on demand before the
			// visual novel loads.
			if (!hasNormalMode)
			{
				storyItem.SetButtonAction(delegate
				{
					Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_HARP_QUESTION);
					DialogueScriptSystem.CreateDialogueScriptIfNeeded(scriptName, false, true, chatroomChild, delegate(Cloud.Save.Script newScript)
					{
						Level.LoadVisualNovel(newScript, chatroomChild);
					});
				});
			}
			else if (script == null)
			{
				if (hasNormalMode)
				{
					// Has normal mode dialogue scripts are most likely unlocked when they pass a checkpoint
					storyItem.SetAsInactive();
				}
				else
				{
					storyItem.SetButtonAction(delegate
					{
						Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_HARP_QUESTION);
						DialogueScriptSystem.CreateDialogueScriptIfNeeded(scriptName, false, true, chatroomChild, delegate(Cloud.Save.Script newScript)
						{
							Level.LoadVisualNovel(newScript, chatroomChild);
						});
					});
				}
			}
			else if (script.ForceAvailable || !script.Seen)
			{
				// A script that is force-available or not yet seen keeps the story item inactive.
				// Only a seen script replays its visual novel directly.
				storyItem.SetAsInactive();
			}
			else
			{
				storyItem.SetButtonAction(() =>
				{
					Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_HARP_QUESTION);
					Level.LoadVisualNovel(script, chatroomChild);
				});
			}

			child.transform.SetParent(scrollContent.transform, false);
			children.Enqueue(child);
		}
		
		private void AddCautionChild(Player player, Chatroom chatroom, bool hasSeenTodaysRooms, Cloud.Save.Script cloudScript = null)
		{
			GameObject child = Instantiate(cautionItem);
			Button button = child.GetComponentInChildren<Button>();

			// If the prefab has no Button, the caution item is still listed but does nothing.
			if (button != null)
			{
				// If today's rooms up to the checkpoint are all seen, confirming resolves the
				// route from the checkpoint, checks its bundles, unlocks the rooms and returns to
				// the day list. Otherwise the button only shows a stop notice.
				if (hasSeenTodaysRooms)
				{
					button.onClick.AddListener(delegate
					{
						UserInterface.ShowPopup(Translation.Get("chatroom.branch_notice_allok"), delegate
						{
							string routeToUnlock = Route.GetRouteFromCheckpoint(Manager.Player, chatroom, cloudScript);

							Level.CheckBundlesBeforeUnlockRooms(routeToUnlock, delegate
							{
								// Determine route before moving on to daylist
								Manager.UnlockRoomsAfterDetermingRoute(chatroom, cloudScript, delegate
								{
									Level.LoadScene(Constants.LEVELS.DAY_LIST);
								});
							});
						});
					});
				}
				else
				{
					button.onClick.AddListener(() =>
					{
						UserInterface.ShowPopup(Translation.Get("chatroom.branch_notice_stop"));
					});
				}
			}

			child.transform.SetParent(scrollContent.transform, false);
			children.Enqueue(child);
		}

		private void AddPartyroomChild(Chatroom chatroomChild, bool previousRoomSeen)
		{
			GameObject child = Instantiate(partyItem);
			Partyroom partyroom = chatroomChild as Partyroom;
			Button button = child.GetComponentInChildren<Button>();
			// Elapsed days are read once, when the item is built, so whether the room is open is
			// judged at list-building time.
			int elapsedDaysAmount = Cloud.Manager.CalculateElapsedDays();

			if (button != null)
			{
				button.onClick.AddListener(delegate 
				{
					UserInterface.ShowPopup(Translation.Get("chat.party_room_enter"), delegate
					{
						UserInterface.ShowAndGetSoftLoadingView(
							Translation.Get("loading.load_data"));
						Level.LoadRfaPartyScene(chatroomChild);
					});
				});

				// If not open, Disable button
				if (!partyroom.HasOpenTimePassed(Tracker.GetLocalGameTime(), elapsedDaysAmount) || previousRoomSeen == false)
				{
					// The listener stays attached, but a non-interactable button raises no clicks.
					// A gray tint replaces the normal transition, and an unseen previous room
					// disables the button too.
					button.transition = Selectable.Transition.None;
					button.interactable = false;
					button.GetComponent<Image>().color = Color.gray;
				}
			}

			child.transform.SetParent(scrollContent.transform, false);
			children.Enqueue(child);
		}

		private void AddUnlockNextDayItem()
		{
			GameObject child = Instantiate(unlockNextDayItem);
			child.transform.SetParent(scrollContent.transform, false);
			children.Enqueue(child);
		}

		private void LoadChatroom(Player player, Chatroom chatroom, string scriptName, bool nextRoomAvailable)
		{
			// Records the chosen room in ListResolver before the asynchronous script creation
			// starts.
			ListResolver.SelectedRoom = chatroom;
			UserInterface.ShowLoadingView(player);
			Scheduler.SetupTextMessages();

			DialogueScriptSystem.CreateDialogueScriptIfNeeded(scriptName, false, nextRoomAvailable, chatroom, delegate (Cloud.Save.Script script) {
                // Availability is checked again once the script exists; an unavailable room sends
                // the player back to the day list instead of opening.
                bool isRoomAvailable = ListResolver.IsRoomAvailable(chatroom, script);

                if (isRoomAvailable)
                {
					DialogueScriptSystem.TimeMiddlewareCheck(script, 
		                delegate {
		                    Level.LoadDialogueScene(chatroom);
		                });
                }
                else
                {
                	UserInterface.ShowPopup("Room no longer available!", delegate
					{
						Level.LoadScene(Constants.LEVELS.DAY_LIST);
					}, null, -1, false, false, true);
                }
            });
		}

        ///////////////////
        /// Native Callbacks
        ///////////////////

        void OnApplicationPause(bool pauseStatus)
        {
            // Pausing does nothing. On resume the scene is replaced by the day list, so the board
            // is not kept with the states computed in Start.
            if (pauseStatus)
            {
            }
            else
            {
                Level.LoadScene(Constants.LEVELS.DAY_LIST);
            }
        }
	}
}
