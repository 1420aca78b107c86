/*
 * Builds the replay list for one extra day: an hour header each time the start hour changes, a
 * room row for each room, and a story row after a room that has a story mode and a known status.
 * The status found by ResolveParticipation sets the room's images and button state. It is also
 * passed to the dialogue script system, so that the room replays with the player present or
 * absent. The lifetime chat records that drive the status are cleared when leaving for the day
 * list.
 */
using UnityEngine;
using Mystic.Board;
using Mystic.ChatroomList;
using Mystic.ChatroomList.Component;
using Mystic.Cloud.Save;
using Mystic.Cloud.SubManager;
using Mystic.Config;
using Mystic.Control;
using Mystic.Layout;
using Mystic.SpriteControl;
using Mystic.Threading;

namespace Mystic.ExtraChatroomList
{
	/// <summary>
	/// The replay rooms of the day chosen on the extra day list (ListResolver.GetExtraChatrooms).
	/// A room replays as the player took part in it or missed it, by the lifetime chat records
	/// that Level.LoadExtraChatroomListScene loaded; a room with neither stays locked.
	/// </summary>
	public class BoardManager : BaseScroll
	{
		public GameObject storyItem;
		public GameObject hourItem;
		public GameObject roomItem;

		/// <summary>
		/// Starts at -1 so the first room always gets an hour header.
		/// </summary>
		private int currentHour = -1;

		public void BackToDayList()
		{
			Audio.StartSfx(Constants.AUDIO.SFX.DIGI_COWBELL);
			// The lifetime chat records belong to this list only, so they are dropped before
			// returning to the day list.
			Cloud.Manager.Player.LTChats.Clear();
			Level.LoadScene(Constants.LEVELS.EXTRA_DAY_LIST);
		}

		void Awake()
		{
			MainThread.backToPreviousSceneAction = () => { BackToDayList(); };

			BasePanel basePanel = FindObjectOfType<BasePanel>();
			basePanel.SetTitleBannerDayImage(ListResolver.SelectedDay.Number);

			Audio.PlayBgm(Constants.AUDIO.BGM.CHAT);
		}

		void Start()
		{
			initialOffset = scrollContent.GetComponent<RectTransform>().rect.height;

			foreach (Chatroom chatroom in ListResolver.GetExtraChatrooms(ListResolver.SelectedDay, false))
			{
				// A header is added only when the hour differs from the previous room's. Rooms at
				// 9, 9 and 13 give headers for 9 and 13, and a later room at 9 would get a second
				// 9 header.
				if (currentHour != chatroom.GetStartHour())
				{
					currentHour = chatroom.GetStartHour();
					AddHourItemChild(currentHour);
				}

				string status = ResolveParticipation(chatroom);
				AddRoomItemChild(chatroom, status);

				// A story with no recorded status is left out instead of being shown locked.
				if (chatroom.HasStoryMode() && status != null)
				{
					AddStoryItemChild(chatroom, status);
				}
			}

			ResizeScrollRect();
			scrollRect.verticalNormalizedPosition = 1;
		}

		/// <summary>
		/// "participation" when the player took part in the room, "absent" when the player missed
		/// it, null when the lifetime records hold neither.
		/// </summary>
		private string ResolveParticipation(Chatroom chatroom)
		{
			// The section is counted from 1, while the flag strings are indexed from 0, so section
			// "3" reads character 2.
			int section = System.Convert.ToInt32(chatroom.Section) - 1;

			foreach (LifeTimeChat ltChat in Cloud.Manager.Player.LTChats)
			{
				// Only a record for this room's script that is long enough for the index is read.
				// A record that has neither flag set lets the search go on to the next record.
				if (ltChat.GetScriptName() == chatroom.ArchiveScript.Name && section < ltChat.Participation.Length)
				{
					// Participation is checked first, so a room flagged both ways counts as taken
					// part in.
					if (ltChat.Participation[section] == '1')
					{
						return "participation";
					}
					if (ltChat.Absent[section] == '1')
					{
						return "absent";
					}
				}
			}

			return null;
		}

		private void AddHourItemChild(int hour)
		{
			GameObject child = Instantiate(hourItem);
			child.GetComponent<HourItem>().SetTimeText(hour);
			child.transform.SetParent(scrollContent.transform, false);
			children.Enqueue(child);
		}

		private void AddRoomItemChild(Chatroom chatroom, string status)
		{
			GameObject child = Instantiate(roomItem);

			// The room shows full images only for "participation". Any known status unlocks the
			// room; a null status leaves it locked.
			child.GetComponent<RoomItem>()
				.SetTimeText(chatroom.GetFormattedStartTime())
				.SetTitleText(chatroom.GetLocalizedTitle())
				.SetImages(chatroom.Participants, chatroom.LateParticipants, status == "participation", status != null)
				.SetSmallImages(chatroom.Participants, chatroom.LateParticipants, status == "participation", status != null)
				.SetButtonState(null, status != null, false, true)
				.SetButtonAction(() =>
				{
					// The selected room is stored before the script is created, so the dialogue
					// scene that loads it can read it.
					ListResolver.SelectedRoom = chatroom;
					DialogueScriptSystem.CreateExtraDialogueScriptIfNeeded(chatroom.ArchiveScript.Name, false, chatroom, script =>
					{
						Level.LoadDialogueScene(chatroom);
					}, status);
				});

			child.transform.SetParent(scrollContent.transform, false);
			children.Enqueue(child);
		}

		private void AddStoryItemChild(Chatroom chatroom, string status)
		{
			GameObject child = Instantiate(storyItem);

			child.GetComponent<StoryItem>()
				.SetTitle(chatroom.ResolveStoryTitleByRoute(DayList.ListResolver.SelectRoute))
				.SetButtonSprites(General.ResolveStoryButtonImage(chatroom.StoryParticipants), General.ResolveStoryButtonImage(chatroom.StoryParticipants, seen: true))
				.SetButtonAction(() =>
				{
					// The story row plays the harp sound and then goes to the visual novel, not to
					// the chat scene.
					Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_HARP_QUESTION);
					ListResolver.SelectedRoom = chatroom;
					DialogueScriptSystem.CreateExtraDialogueScriptIfNeeded(chatroom.ArchiveScript.Name, false, chatroom, script =>
					{
						Level.LoadVisualNovel(script, chatroom);
					}, status);
				});

			child.transform.SetParent(scrollContent.transform, false);
			children.Enqueue(child);
		}
	}
}
