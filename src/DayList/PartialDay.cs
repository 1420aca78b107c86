/*
 * Groups the chatrooms that one route has within a day, along with other routes that also count as
 * matching it.
 */
using System;
using System.Collections.Generic;
using Mystic.ChatroomList;

namespace Mystic.DayList
{
	public class PartialDay
	{
		public PartialDay(string route, Chatroom[] chatrooms, string[] otherRoutes = null)
		{
			Route = route;
			Chatrooms = chatrooms;
			if (otherRoutes != null) {
				OtherRoutes = new List<string> (otherRoutes);
			} else {
				OtherRoutes = new List<string> ();
			}
		}

		public string Route { get; set; }

		public Chatroom[] Chatrooms { get; set; }

		public List<string> OtherRoutes { get; set; }

		public bool HasMatchingRoute(string currentRoute)
		{
			// Only Route is lowercased, so currentRoute must already be lowercase to match it,
			// while OtherRoutes entries must match exactly.
			return OtherRoutes.Contains (currentRoute) || Route.ToLower() == currentRoute;
		}
	}
}
