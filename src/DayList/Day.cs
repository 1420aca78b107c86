/*
 * Holds one day's number with its chatrooms and route-specific partial days, and on construction
 * stamps that number onto every chatroom, including those inside each partial day.
 */
using Mystic.ChatroomList;

namespace Mystic.DayList
{
	public class Day
	{
		public Day(int number, Chatroom[] chatrooms, PartialDay[] partialDays = null)
		{
			Number = number;
			// Number must be set before these calls, since both ApplyDayNumber overloads read it.
			Chatrooms = ApplyDayNumber (chatrooms);
			PartialDays = ApplyDayNumber (partialDays);
		}

		public int Number { get; private set; }

		public string Identifier { get; private set; }

		public Chatroom[] Chatrooms { get; private set; }

		public PartialDay[] PartialDays { get; private set; }

		public bool HasPartialDays()
		{
			return PartialDays != null && PartialDays.Length > 0;
		}

		public override string ToString()
		{
			return string.Format("[Day: Number={0}, Identifier={1}, Chatrooms={2}, PartialDays={3}]", Number, Identifier, Chatrooms, PartialDays);
		}

		/// <summary>
		/// A null array becomes an empty one, so Chatrooms and PartialDays are never null after
		/// construction; the same chatroom objects are kept and their Day is set in place.
		/// </summary>
		private Chatroom[] ApplyDayNumber(Chatroom[] chatrooms)
		{
			var chatroomList = new System.Collections.Generic.List<Chatroom> ();
			if (chatrooms != null) {
				foreach (Chatroom chatroom in chatrooms) {
					chatroom.Day = Number;
					chatroomList.Add (chatroom);
				}
			}
			return chatroomList.ToArray ();
		}

		private PartialDay[] ApplyDayNumber(PartialDay[] partialDays)
		{
			var partialDayList = new System.Collections.Generic.List<PartialDay> ();
			if (partialDays != null) {
				foreach (PartialDay partialDay in partialDays) {
					// Partial days are kept as the same objects, with their Chatrooms array
					// replaced by the stamped copy.
					partialDay.Chatrooms = ApplyDayNumber(partialDay.Chatrooms);
					partialDayList.Add (partialDay);
				}
			}
			return partialDayList.ToArray ();
		}
	}
}
