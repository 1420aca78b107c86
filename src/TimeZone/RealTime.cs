/*
 * Converts between DateTime, the space-separated yyyy-MM-dd HH:mm:ss string and Unix seconds, with
 * "now" shifted by the player's skipped minutes when asked.
 */
using System;
using System.Globalization;
using UnityEngine;
using Mystic.Cloud.Client;
using Mystic.Cloud;

namespace Mystic.TimeZone
{
	public class RealTime
	{
		public static readonly String ISO_8601_FORMAT = "yyyy-MM-dd HH:mm:ss";
		public static readonly DateTime EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		
		public static DateTime GetUtcNow(bool skipTime = true)
		{
			// With skipTime, the clock moves ahead by the skipped minutes, so 30 skipped minutes
			// make now 30 minutes later.
			int minutesSkipped = skipTime ? Manager.GetMinutesSkipped() : 0;
			DateTime utcNow = DateTime.UtcNow.AddMinutes(minutesSkipped);
			
			return utcNow;
		}
		
		public static string GetUtcNowString(bool skipTime = true)
		{
			return GetUtcNow(skipTime).ToString(ISO_8601_FORMAT);
		}
		
		public static DateTime ParseStringToDate(string timeString)
		{
			DateTime result;
			bool success = DateTime.TryParseExact(
				timeString,
				ISO_8601_FORMAT,
				CultureInfo.InvariantCulture,
				DateTimeStyles.None,
				out result);
			
			if (!success)
			{
				// The exact invariant-culture format is tried first. Other forms fall back to
				// culture-dependent parsing, which throws if it fails too.
				result = DateTime.Parse(timeString);
			}
			
			return result;
		}
		
		public static string ParseDateToString(DateTime dateTime)
		{
			return dateTime.ToString(ISO_8601_FORMAT);
		}
        
		public static long ParseDateToTimestamp(DateTime dateTime)
        {
            // Kind is ignored in the subtraction, so the value is read as UTC. One day after EPOCH
            // gives 86400, and fractions of a second are truncated.
            TimeSpan timeSpan = (dateTime - EPOCH);

            return (long)timeSpan.TotalSeconds;
        }
        
		public static DateTime ParseTimestampToDate(long timestamp)
        {
            DateTime datetime = EPOCH.AddSeconds(timestamp);
			
            return datetime;
        }
        
		public static DateTime ParseTimestampToDate(double timestamp)
        {
            DateTime datetime = EPOCH.AddSeconds(timestamp);
			
            return datetime;
        }
	}
}
