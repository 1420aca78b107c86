using Mystic.ChatroomList;
using Mystic.Cloud;
using Mystic.Config.Constants;
using Mystic.Control;
using System;
using System.Collections.Generic;
using Mystic.TimeZone;

namespace Mystic.EmailBox
{
	using RealTime = Mystic.TimeZone.RealTime;
	/// <summary>
	/// Works out when guest replies arrive, in UTC game time.
	/// </summary>
	public class Scheduler
	{
		/// <summary>
		/// GenerateNewResponseDate()
		/// </summary>
		/// <returns></returns>
		public static DateTime GenerateNewResponseDate()
		{
			// New response date
			int minutes = Probability.Next(
                Constants.EMAIL_BOX.RESCHEDULE.MIN,
                Constants.EMAIL_BOX.RESCHEDULE.MAX);
            // Gives a random delay between the reschedule MIN and MAX minutes. Whether MAX can be
            // reached depends on Probability.Next.
            return Tracker.GetUtcGameTime().AddMinutes(minutes);
		}

		/// <summary>
		/// CreateResponseList()
		/// </summary>
		/// <returns></returns>
		public static DateTime[] CreateResponseList()
		{
			// Todays timestamp
			DateTime presentDate = Tracker.GetUtcGameTime();

			// Local game start time
			DateTime userLocalTime = Manager.GetGameLocalStartTime();

			// Get last day chatroom
			Chatroom endGameChatroom = ListResolver.GetLastDayChatrooom();

			// Get zero time stamp for day based on start game timestamp
			DateTime lastDayStartDate = endGameChatroom.ConvertStartTimeToDate(userLocalTime);

			// Convert to UTC using the user's time zone
			DateTime gameStartTimestamp = lastDayStartDate.Subtract(Manager.Player.User.GetTimeZone());
			// Stays empty when no spread of three times can be found.
			DateTime[] dates = new DateTime[] { };

			// Get how many seconds since epoch today (->)
			TimeSpan presentTimespan = presentDate - RealTime.EPOCH;

			// If at least 1 hour until reaching game start date, use that instead
			TimeSpan gameStartTimespan;
			// The last-day start is used as the end of the window only if it is more than an hour
			// away. Otherwise the window ends 24 hours from now.
			if ((gameStartTimestamp - presentDate).TotalSeconds > (60 * 60))
			{
				gameStartTimespan = gameStartTimestamp - RealTime.EPOCH;
			}
			else
			{
				// Otherwise use tomorrow
				gameStartTimespan = presentDate.AddDays(1) - RealTime.EPOCH;
			}

			List<long> timeSpans = GenerateSequentialDates(
				(long)presentTimespan.TotalSeconds,
				(long)gameStartTimespan.TotalSeconds);

			if (timeSpans.Count > 0)
			{
				// When the list is non-empty it always holds exactly three entries, because failed
				// attempts are cleared.
				dates = new DateTime[] {
					RealTime.EPOCH.AddSeconds(timeSpans[0]),
					RealTime.EPOCH.AddSeconds(timeSpans[1]),
					RealTime.EPOCH.AddSeconds(timeSpans[2])
				};
			}

			return dates;
		}

		/// <summary>
		/// GenerateSequentialDates()
		/// </summary>
		/// <param name="start"></param>
		/// <param name="end"></param>
		/// <returns></returns>
		private static List<long> GenerateSequentialDates(long start, long end)
		{
			List<long> generatedDates = new List<long>();

			// 30 minutes in seconds
			int safeRangeBuffer = (60 * 30);
			int retryCount = 0;

			// Makes sure random times are in range of the day
			if ((end - start) > (safeRangeBuffer * 2))
			{
				// Draws three random times and keeps them only if each one is more than 30 minutes
				// after the previous one. It gives up after 500 attempts and returns an empty
				// list.
				while (retryCount < 500)
				{
					// Random times within the range
					generatedDates.Add(Probability.NextLong(start, end));
					generatedDates.Add(Probability.NextLong(start, end));
					generatedDates.Add(Probability.NextLong(start, end));

					// Sort
					generatedDates.Sort();

					// Ensure completion range is achieved
					if (generatedDates[0] + safeRangeBuffer < generatedDates[1] &&
						generatedDates[1] + safeRangeBuffer < generatedDates[2])
					{
						break;
					}
					else
					{
						generatedDates.Clear();
					}

					retryCount++;
				}
			}

			return generatedDates;
		}
	}
}
