/*
 * Resolves which days the day list shows and keeps the selected, previous and next day. GetDays
 * takes one of two paths. In extra mode with a SelectRoute, it starts from COMMON1 or COMMON2 (by
 * the second character) for 'c' or 'f' routes, appends the route's extra days and keeps days up to
 * 12. Otherwise it builds from the player's save: COMMON2 or COMMON1 by route letters, plus the
 * route's days, kept up to the elapsed day count capped at 11. ResolveNextFromSelected walks that
 * same list to find the day after SelectedDay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mystic.ChatroomList;
using Mystic.Cloud;
using Mystic.Cloud.Client;
using Mystic.Config;
using Mystic.Control;

namespace Mystic.DayList
{
	public static class ListResolver
	{
		static ListResolver()
		{
			// SelectedDay starts at the first common day, so it is set before any selection is
			// made.
			SelectedDay = ClassConstants.DAY_LIST.COMMON1[0];
		}

        // 각 루트를 선택하면 게임에서 일기장으로 갔을때 루트에 맞는 화면으로 이동
        public static string SelectRoute { get; set; }

        // 지금까지 클리어한 루트 확인
        public static string ClearedRoutes { get; set; }

		// 루트에 맞는 날들을 리턴
		public static List<Day> GetDays(bool filterByTime = true)
		{
			// Both conditions are needed; a SelectRoute outside extra mode falls through to the
			// save-based list.
			if (SelectRoute != null && Control.Extra.ExtraMode)
			{
                // Fixed at 12, so the time filter keeps every day numbered up to 12.
                int thisDay = 12;

                List<Day> days;

                if (SelectRoute[0] == 'c' || SelectRoute[0] == 'f')
                {
                    if (SelectRoute[1] == '1')
                    {
                        days = new List<Day>(ClassConstants.DAY_LIST.COMMON1);
                        days = AppendExtraRouteDays(days, SelectRoute);
                    }
                    else
                    {
                        days = new List<Day>(ClassConstants.DAY_LIST.COMMON2);
                        days = AppendExtraRouteDays(days, SelectRoute);
                    }
                }

                else
                {
                    // Routes not starting with 'c' or 'f' get only their extra days, with no
                    // common days before them.
                    days = AppendExtraRouteDays(new List<Day>(), SelectRoute);
                }

                if (filterByTime)
                {
                    return days.Where(d => thisDay >= d.Number).ToList();
                }

                else
                    return days;
			}

			if (Manager.Player != null && Manager.Player.CurrentSaveState != null)
			{
			    var player = Manager.Player;
			    var thisDay = Manager.CalculateElapsedDays(true);

                // With the cap, 14 elapsed days still shows only days up to 11; 3 elapsed days
                // keeps days 1 to 3.
                if (thisDay > 11)
                    thisDay = 11;

			    List<Day> days;

				// Contains matches anywhere in the route string, so any route containing 'h' or
				// 's' uses COMMON2.
				if (player.CurrentSaveState.Route.Contains("c2") 
					|| player.CurrentSaveState.Route.Contains("h") 
					|| player.CurrentSaveState.Route.Contains("s"))
					days = AppendRouteDays(new List<Day> (ClassConstants.DAY_LIST.COMMON2), player.CurrentSaveState.Route);
				else
					days = AppendRouteDays(new List<Day> (ClassConstants.DAY_LIST.COMMON1), player.CurrentSaveState.Route);

			    if (filterByTime)
			    {
			        return days.Where(d => thisDay >= d.Number).ToList();
			    }

                else
                    return days;
			}

			// With no player or save, callers get an empty list rather than null.
			return new List<Day>();
		}

		public static Day SelectedDay { get; set; }

		public static Day PreviousDay { get; set;}

		public static Day NextDay { get; set; }


		public static Day ResolveNextFromSelected()
		{
			var days = GetDays().ToArray();
			Day nextDay = null;
	
			for (int index = 0; index < days.Length; index++)
			{
				var current = days[index];
				// Day does not override Equals, so this matches the same object, which works
				// because the day lists share their Day instances.
				if (current.Equals (SelectedDay))
				{
					int nextIndex = index + 1;
					if (nextIndex < days.Length)
					{
						nextDay = days [nextIndex];
						break;
					}
				}
			}

			// Null when SelectedDay is last or not in the list.
			return nextDay;
		}

	    private static List<Day> AppendRouteDays(List<Day> days, string route)
	    {
	        var list = new List<Day>();
			// Groups are checked in order and the first match wins; an unknown route appends
			// nothing and returns days unchanged.
			if (Constants.ROUTES.YOOSUNG_GROUP.Contains(route))
			{
				list = new List<Day>(ClassConstants.DAY_LIST.YOOSUNG);
			}
			else if (Constants.ROUTES.JAEHEE_GROUP.Contains(route))
			{
				list = new List<Day>(ClassConstants.DAY_LIST.JAEHEE);
			}
			else if (Constants.ROUTES.ZEN_GROUP.Contains(route))
			{
				list = new List<Day>(ClassConstants.DAY_LIST.ZEN);
			}
			else if (Constants.ROUTES.JUMIN_GROUP.Contains(route))
			{
				list = new List<Day>(ClassConstants.DAY_LIST.JUMIN);
			}
			else if (Constants.ROUTES.SEVEN_GROUP.Contains(route))
			{
				list = new List<Day>(ClassConstants.DAY_LIST.SEVEN);
			}
			else if (route == Constants.ROUTES.COMMON1_BAD)
			{
				list = new List<Day>(ClassConstants.DAY_LIST.COMMON1_BAD);
			}
			else if (route == Constants.ROUTES.COMMON2_BAD)
			{
				list = new List<Day>(ClassConstants.DAY_LIST.COMMON2_BAD);
			}

			if (list.Count > 0) {
				for(int index = 0; index < list.Count; index++)
				{
					// The passed list is changed in place and also returned.
					days.Add(list[index]);
				}
			}
			return days;
	    }

        /// <summary>
        /// Same matching as AppendRouteDays, but character routes take their *_EXTRA lists; the two
        /// bad-ending lists are the same in both.
        /// </summary>
        private static List<Day> AppendExtraRouteDays(List<Day> days, string route)
        {
            var list = new List<Day>();
            if (Constants.ROUTES.YOOSUNG_GROUP.Contains(route))
            {
                list = new List<Day>(ClassConstants.DAY_LIST.YOOSUNG_EXTRA);
            }
            else if (Constants.ROUTES.JAEHEE_GROUP.Contains(route))
            {
                list = new List<Day>(ClassConstants.DAY_LIST.JAEHEE_EXTRA);
            }
            else if (Constants.ROUTES.ZEN_GROUP.Contains(route))
            {
                list = new List<Day>(ClassConstants.DAY_LIST.ZEN_EXTRA);
            }
            else if (Constants.ROUTES.JUMIN_GROUP.Contains(route))
            {
                list = new List<Day>(ClassConstants.DAY_LIST.JUMIN_EXTRA);
            }
            else if (Constants.ROUTES.SEVEN_GROUP.Contains(route))
            {
                list = new List<Day>(ClassConstants.DAY_LIST.SEVEN_EXTRA);
            }
            else if (route == Constants.ROUTES.COMMON1_BAD)
            {
                list = new List<Day>(ClassConstants.DAY_LIST.COMMON1_BAD);
            }
            else if (route == Constants.ROUTES.COMMON2_BAD)
            {
                list = new List<Day>(ClassConstants.DAY_LIST.COMMON2_BAD);
            }

            if (list.Count > 0)
            {
                list.ForEach(x => days.Add(x));
            }

            return days;
        }
	}
}
