using System;
using Mystic.Cloud.Client;
using Mystic.Cloud;
using UnityEngine;

namespace Mystic.TimeZone
{
	public class Tracker
	{
		/// <summary>
		/// Zero until TrySetTimeZoneOffset succeeds, so conversions before then treat local time as
		/// UTC.
		/// </summary>
		static TimeSpan timeZoneOffset = new TimeSpan(0);
		static bool isTimeZoneSet = false;
		
		// Get local time, adjusted by time zone offset.
		public static DateTime GetLocalGameTime(bool skipTime = true)
		{
			TrySetTimeZoneOffset();
			DateTime utcGameTime = GetUtcGameTime(skipTime);
			DateTime adjustedGameTime = utcGameTime.Add(timeZoneOffset);
			
			return adjustedGameTime;
		}
		
		// Get UTCNow adjusted by the skipped minutes.
		public static DateTime GetUtcGameTime(bool skipTime = true)
		{
			DateTime utcGameTime = RealTime.GetUtcNow(skipTime);
			
			return utcGameTime;
		}
		
		public static string GetUtcGameTimeString(bool skipTime = true)
		{
			return GetUtcGameTime(skipTime).ToString(RealTime.ISO_8601_FORMAT);
		}
		
		// Receive UTC time string then convert to local game time.
		public static DateTime ConvertUtcToLocalTime(string utcTimeString)
		{
			TrySetTimeZoneOffset();
			DateTime utcTime = RealTime.ParseStringToDate(utcTimeString);
			DateTime localTime = utcTime.Add(timeZoneOffset);
		
			return localTime;
		}
	
		// Receive UTC time string then convert to local game time.
		public static DateTime ConvertUtcToLocalGameTime(string utcTimeString)
		{
			DateTime localGameTime = ConvertUtcToLocalTime(utcTimeString);
		
			return localGameTime;
		}
		
		public static DateTime ConvertLocalToUtcTime(DateTime localTime)
		{
			TrySetTimeZoneOffset();
			DateTime utcTime = localTime.Subtract(timeZoneOffset);
		
			return utcTime;
		}
		
		// Get the display text from local time zone setting.
		public static string GetNiceTimeZoneDisplay()
		{
			string timeZoneOffsetString = GetTimeZoneOffset();
			// The standard name is used even while daylight saving is active.
			string displayZoneName = System.TimeZone.CurrentTimeZone.StandardName;
	
			return string.Format("{0} ({1})", timeZoneOffsetString, displayZoneName);
		}
	
		// Get timezone offset from local client.
		public static string GetTimeZoneOffset()
		{
			// The offset is taken for the current moment and prints like "09:00:00" or
			// "-05:00:00".
			return System.TimeZone.CurrentTimeZone.GetUtcOffset(System.DateTime.Now).ToString();
		}

		// Get timezone offset from local client.
		public static string GetShortTimeZoneOffset()
		{
			string intervalString = GetTimeZoneOffset();
			var splits = intervalString.Split(':');
			
			// Only the hour part is kept, e.g. "-05:00:00" gives "-05"; minute parts like ":30"
			// are dropped.
			return splits[0];
		}
		
		
		/// <summary>
		/// Counts seconds since midnight of the given time, e.g. 01:02:03 gives 3723.
		/// </summary>
		public static long ConvertUtcSeconds(DateTime time)
		{
			int totalHour = time.Hour * 60 * 60;
			int totalMinute = time.Minute * 60;
			int totalSecond = time.Second;
			
			return totalHour + totalMinute + totalSecond;
		}

		static void TrySetTimeZoneOffset()
		{
			// The offset is cached after the first successful parse and never re-read during the
			// session.
			if (!isTimeZoneSet)
			{
				Player player = Cloud.Manager.Player;
				
				if (player != null)
				{
					if (player.User.IsTimeZoneSet())
					{
						string timeZoneHour = player.User.TZ;
						// The stored hour string gets ":00" appended, e.g. "9" parses as 9 hours.
						isTimeZoneSet = TimeSpan.TryParse(timeZoneHour + ":00", out timeZoneOffset);
					}
				}
				else
				{
					// Without a player the device offset is used; the player's saved zone replaces
					// it once a player is available.
					string intervalString = GetShortTimeZoneOffset();
					TimeSpan.TryParse(intervalString + ":00", out timeZoneOffset);
				}
			}
		}
	}
}
