using System;
using System.Collections.Generic;
using System.Linq;
using Mystic.DayList;
using Mystic.TimeZone;

namespace Mystic.ChatroomList
{
	/// <summary>
	/// Resolves the chatrooms of the player's route: every room of the route's days (DayList's
	/// ListResolver), the rooms open at the player's game time, and the selected, newest and
	/// previous rooms. A room opens at its start time on its day, day 1 being the game's start date.
	/// </summary>
	public static class ListResolver
	{
		/// <summary>
		/// Bad route suffixes in the order of their flags in DayList.ListResolver.ClearedRoutes,
		/// which holds the good ending flag, the normal ending flag, then these (see
		/// Player.BadEndingRewrite).
		/// </summary>
		static readonly string[] BAD_ROUTE_SUFFIXES = { "b", "b_rp", "b2", "b3", "b2_rp" };

		/// <summary>
		/// The newest available room that the last tracking call saw, and the player it saw it for.
		/// </summary>
		static Chatroom trackedRoom;
		static Cloud.Client.Player trackedPlayer;

		// The room the player opened from the chatroom list
		public static Chatroom SelectedRoom { get; set; }

		// Set by GetAvailableChatrooms(true, ...): the room that opened since the last tracking
		// call and the room before it, or null when none opened.
		public static Chatroom NewRoom { get; private set; }
		public static Chatroom OldRoom { get; private set; }

		// The days chosen on the day list
		public static Day SelectedDay { get { return DayList.ListResolver.SelectedDay; } }
		public static Day PreviousDay { get { return DayList.ListResolver.PreviousDay; } }
		public static Day NextDay { get { return DayList.ListResolver.NextDay; } }

		/// <summary>
		/// The day's rooms and those of its partial days that match the player's route. Unless
		/// ignoreTime is set, rooms that have not opened yet are left out; party rooms stay, as the
		/// list shows them closed until they open. In extra mode a route's replay rooms are given.
		/// </summary>
		public static List<Chatroom> GetChatrooms(Day day, bool ignoreTime = false, bool stopAtCheckpoint = false, bool excludeParty = false)
		{
			if (DayList.ListResolver.SelectRoute != null && Control.Extra.ExtraMode)
			{
				return GetExtraChatrooms(day, false);
			}

			List<Chatroom> chatrooms = new List<Chatroom>();
			if (day == null)
			{
				return chatrooms;
			}

			chatrooms.AddRange(day.Chatrooms);

			string route = GetRoute();
			if (route != null)
			{
				foreach (PartialDay partialDay in day.PartialDays)
				{
					if (partialDay.HasMatchingRoute(route))
					{
						chatrooms.AddRange(partialDay.Chatrooms);
					}
				}
			}

			if (!ignoreTime)
			{
				chatrooms = FilterByTime(chatrooms);
			}

			if (excludeParty)
			{
				chatrooms = FilterOutParty(chatrooms);
			}

			if (stopAtCheckpoint)
			{
				// The first checkpoint that the player has not passed is the last room listed.
				int checkpointIndex = chatrooms.FindIndex(IsUnpassedCheckpoint);
				if (checkpointIndex >= 0)
				{
					chatrooms = chatrooms.GetRange(0, checkpointIndex + 1);
				}
			}

			return chatrooms;
		}

		public static List<Chatroom> FilterOutParty(List<Chatroom> chatrooms)
		{
			return chatrooms.Where(c => !(c is Partyroom)).ToList();
		}

		/// <summary>
		/// Every room of the route's days, open or not, party rooms included.
		/// </summary>
		public static List<Chatroom> GetAllChatrooms()
		{
			List<Chatroom> chatrooms = new List<Chatroom>();
			foreach (Day day in DayList.ListResolver.GetDays(false))
			{
				chatrooms.AddRange(GetChatrooms(day, true));
			}
			return chatrooms;
		}

		/// <summary>
		/// The chat rooms open now, party rooms left out, in play order. With stopAtCheckpoint the
		/// list ends at the first route checkpoint that the player has not passed. With
		/// trackNewRoom, NewRoom and OldRoom tell what opened since the last tracking call.
		/// </summary>
		public static List<Chatroom> GetAvailableChatrooms(bool trackNewRoom, bool stopAtCheckpoint)
		{
			List<Chatroom> chatrooms = new List<Chatroom>();
			foreach (Day day in DayList.ListResolver.GetDays())
			{
				List<Chatroom> dayChatrooms = GetChatrooms(day, false, stopAtCheckpoint, true);
				chatrooms.AddRange(dayChatrooms);

				if (stopAtCheckpoint && dayChatrooms.Count > 0 && IsUnpassedCheckpoint(dayChatrooms[dayChatrooms.Count - 1]))
				{
					break;
				}
			}

			// Extra mode lists replay rooms, which open nothing in the player's game.
			if (trackNewRoom && !Control.Extra.ExtraMode)
			{
				TrackNewRoom(chatrooms);
			}

			return chatrooms;
		}

		/// <summary>
		/// False when the room is neither open nor forced open, e.g. after the game time went back.
		/// </summary>
		public static bool IsRoomAvailable(Chatroom chatroom, Cloud.Save.Script script)
		{
			if (script != null && script.ForceAvailable)
			{
				return true;
			}
			return GetAvailableChatrooms(false, true).Contains(chatroom);
		}

		/// <summary>
		/// The newest open room, on the player's side of the next route checkpoint.
		/// </summary>
		public static Chatroom GetMintChatroom()
		{
			return GetAvailableChatrooms(false, true).LastOrDefault();
		}

		public static Chatroom GetFinalAvailableChatroom()
		{
			return GetAvailableChatrooms(false, false).LastOrDefault();
		}

		public static Chatroom GetFinalAvailableChatroomBeforeBranch()
		{
			return GetAvailableChatrooms(false, true).LastOrDefault();
		}

		/// <summary>
		/// The last open room that was forced open (by hourglasses or a bought day) and not played
		/// since, or null.
		/// </summary>
		public static Chatroom GetFinalForcedChatroom()
		{
			return GetAvailableChatrooms(false, false).LastOrDefault(c =>
			{
				Cloud.Save.Script script = Cloud.Manager.Player.GetCloudScriptByChatroom(c);
				return script != null && script.ForceAvailable;
			});
		}

		/// <summary>
		/// The room after the given one on the route, or null after the last.
		/// </summary>
		public static Chatroom GetNextChatroomOfChatroom(Chatroom chatroom)
		{
			List<Chatroom> chatrooms = GetAllChatrooms();
			int index = chatrooms.IndexOf(chatroom);
			if (index >= 0 && index + 1 < chatrooms.Count)
			{
				return chatrooms[index + 1];
			}
			return null;
		}

		/// <summary>
		/// The first room of the route's last day, or null without a route.
		/// </summary>
		public static Chatroom GetLastDayChatrooom()
		{
			List<Day> days = DayList.ListResolver.GetDays(false);
			if (days.Count == 0)
			{
				return null;
			}
			return GetChatrooms(days[days.Count - 1], true).FirstOrDefault();
		}

		/// <summary>
		/// Replay rooms of an extra mode day: the day's rooms, then the rooms of the bad routes and
		/// endings that ClearedRoutes marks as cleared on the selected route (bad routes on their
		/// days, the normal and good endings on the last day).
		/// </summary>
		public static List<Chatroom> GetExtraChatrooms(Day day, bool filterByTime)
		{
			List<Chatroom> chatrooms = new List<Chatroom>();
			if (day == null)
			{
				return chatrooms;
			}

			chatrooms.AddRange(day.Chatrooms);

			string route = DayList.ListResolver.SelectRoute;
			string cleared = DayList.ListResolver.ClearedRoutes;
			Day[] routeDays;
			Chatroom[] normalEnding;
			Chatroom[] goodEnding;

			if (!string.IsNullOrEmpty(route) && !string.IsNullOrEmpty(cleared) && TryGetRouteReplay(route[0], out routeDays, out normalEnding, out goodEnding))
			{
				foreach (Day routeDay in routeDays.Where(d => d.Number == day.Number))
				{
					foreach (PartialDay partialDay in routeDay.PartialDays)
					{
						int flag = Array.IndexOf(BAD_ROUTE_SUFFIXES, partialDay.Route.Substring(1)) + 2;
						if (flag >= 2 && flag < cleared.Length && cleared[flag] == '1')
						{
							chatrooms.AddRange(partialDay.Chatrooms);
						}
					}
				}

				if (day.Number == routeDays[routeDays.Length - 1].Number)
				{
					if (cleared.Length > 1 && cleared[1] == '1')
					{
						chatrooms.AddRange(normalEnding);
					}
					if (cleared[0] == '1')
					{
						chatrooms.AddRange(goodEnding);
					}
				}
			}

			if (filterByTime)
			{
				chatrooms = FilterByTime(chatrooms);
			}

			return chatrooms;
		}

		///////////////////////
		/// Private
		///////////////////////

		static string GetRoute()
		{
			Cloud.Client.Player player = Cloud.Manager.Player;
			if (player == null || player.CurrentSaveState == null)
			{
				return null;
			}
			return player.CurrentSaveState.Route;
		}

		static List<Chatroom> FilterByTime(List<Chatroom> chatrooms)
		{
			DateTime localGameTime = Tracker.GetLocalGameTime();
			int elapsedDays = Cloud.Manager.CalculateElapsedDays();

			return chatrooms.Where(c => c is Partyroom
				|| elapsedDays > c.Day
				|| (elapsedDays == c.Day && localGameTime.TimeOfDay >= c.StartTime)).ToList();
		}

		static bool IsUnpassedCheckpoint(Chatroom chatroom)
		{
			if (!chatroom.HasRouteCheckpoint())
			{
				return false;
			}
			Cloud.Save.Script script = Cloud.Manager.Player.GetCloudScriptByChatroom(chatroom);
			return script == null || !script.HasPassedCheckpoint;
		}

		static void TrackNewRoom(List<Chatroom> chatrooms)
		{
			Chatroom newestRoom = chatrooms.LastOrDefault();

			NewRoom = null;
			OldRoom = null;
			// The first call for a player only records the newest room.
			if (trackedPlayer != Cloud.Manager.Player)
			{
				trackedPlayer = Cloud.Manager.Player;
				trackedRoom = null;
			}
			if (newestRoom != null && trackedRoom != null && !newestRoom.Equals(trackedRoom))
			{
				NewRoom = newestRoom;
				if (chatrooms.Count > 1)
				{
					OldRoom = chatrooms[chatrooms.Count - 2];
				}
			}
			trackedRoom = newestRoom;
		}

		/// <summary>
		/// A character route's days and its ending replay rooms, by the route's first letter.
		/// </summary>
		static bool TryGetRouteReplay(char route, out Day[] days, out Chatroom[] normalEnding, out Chatroom[] goodEnding)
		{
			switch (route)
			{
				case 'y':
					days = ClassConstants.DAY_LIST.YOOSUNG;
					normalEnding = ClassConstants.CHATROOM_LIST.YOOSUNG2_4_EXTRA_NORMAL_END;
					goodEnding = ClassConstants.CHATROOM_LIST.YOOSUNG2_4_EXTRA_GOOD_END;
					return true;
				case 'j':
					days = ClassConstants.DAY_LIST.JAEHEE;
					normalEnding = ClassConstants.CHATROOM_LIST.JAEHEE2_4_EXTRA_NORMAL_END;
					goodEnding = ClassConstants.CHATROOM_LIST.JAEHEE2_4_EXTRA_GOOD_END;
					return true;
				case 'g':
					days = ClassConstants.DAY_LIST.ZEN;
					normalEnding = ClassConstants.CHATROOM_LIST.ZEN2_4_EXTRA_NORMAL_END;
					goodEnding = ClassConstants.CHATROOM_LIST.ZEN2_4_EXTRA_GOOD_END;
					return true;
				case 'h':
					days = ClassConstants.DAY_LIST.JUMIN;
					normalEnding = ClassConstants.CHATROOM_LIST.JUMIN2_4_EXTRA_NORMAL_END;
					goodEnding = ClassConstants.CHATROOM_LIST.JUMIN2_4_EXTRA_GOOD_END;
					return true;
				case 's':
					days = ClassConstants.DAY_LIST.SEVEN;
					normalEnding = ClassConstants.CHATROOM_LIST.SEVEN2_4_EXTRA_NORMAL_END;
					goodEnding = ClassConstants.CHATROOM_LIST.SEVEN2_4_EXTRA_GOOD_END;
					return true;
				default:
					days = null;
					normalEnding = null;
					goodEnding = null;
					return false;
			}
		}
	}
}
