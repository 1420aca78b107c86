/*
 * Occasionally gifts an hourglass depending on how long it has been since the last check.
 * UpdateHourglassTracking compares the UTC game time stored in a file under the persistent path
 * with the current game time, rolls a chance chosen by the size of the gap, then overwrites the
 * stored time. Each call therefore measures the gap since the previous call. Saving before
 * checking would make every gap near zero.
 */
using System;
using Mystic.Cloud;
using Mystic.Config;
using Mystic.Control;
using Mystic.Localization;
using Mystic.Storage;
using Mystic.Threading;
using Mystic.TimeZone;
using UnityEngine;
using UnityEngine.Events;

namespace Mystic.RealTime {
	public class HourglassArbiter {

		private static string timeStorePath = Mystic.Native.Manager.GetPersistentPath() + System.IO.Path.DirectorySeparatorChar + Constants.STORAGE.TIME_STORE;

		public static void UpdateHourglassTracking() {
			CheckTimeElapsed ();
			SaveNewTime ();
		}

		static void CheckTimeElapsed() {
			var stringTime = Mystic.Storage.Control.Load<string> (timeStorePath);
			if (stringTime != null) {
				var pastTime = Mystic.TimeZone.RealTime.ParseStringToDate (stringTime);
				var gameTime = Tracker.GetUtcGameTime (true);
				var span = gameTime - pastTime;
				// Hours is the hour component, 0 to 23, not total hours. Gaps over one day are
				// handled before it is used.
				var hours = span.Hours;
				int occured = 0;
				// A roll of exactly 1 grants the gift. Gaps of 1 to 3 hours, and from 60 seconds
				// to 1 hour, leave occured at 0, so they never grant one.
				if (span.TotalDays > 1) {
					occured = Probability.Next (1, 4); // 3
				} else if (span.TotalHours > 1) {
					if (hours >= 3 && hours < 5) {
						occured = Probability.Next (1, 501); // 500
					} else if (hours >= 5 && hours < 10) {
						occured = Probability.Next (1, 351); // 350
					} else if (hours >= 10 && hours < 24) {
						occured = Probability.Next (1, 111); // 110
					}
				} else if (span.TotalSeconds < 60 && Probability.ChanceIsMet (Constants.CHAT.PROBABILITY.ONE_IN_10000)) {
					occured = 1;
				}

				// The hourglass is added only in the popup's action, not when the popup opens.
				if (occured == 1 && Mystic.Cloud.Manager.Player != null) {
					UserInterface.ShowPopup (Translation.Get ("general.gift_hourglass"), () => {
						Mystic.Cloud.Manager.Player.UpdateHourGlasses(1);
					}, null, 1, true, true, false);
				}
			}
		}

		static void SaveNewTime() {
			Mystic.Storage.Control.Save<string> (Tracker.GetUtcGameTimeString (true), timeStorePath);
		}
	}
}
