using System;
using Mystic.Archive;

namespace Mystic.ChatroomList
{
    /// <summary>
    /// The party at the end of a route. It has no chat script of its own (ArchiveScript stays
    /// null): the party plays the route's normal or good ending, as Route.DetermineRouteEndingScript
    /// decides.
    /// </summary>
    public class Partyroom : Chatroom
    {
        public Partyroom(Script normalEnding, Script goodEnding, string section, string startTime,
            string[] participants = null, string title = "")
            : base(null, section, startTime, participants, null, title)
        {
            NormalEnding = normalEnding;
            GoodEnding = goodEnding;
        }

        public Script NormalEnding { get; protected set; }
        public Script GoodEnding { get; protected set; }

        /// <summary>
        /// The party opens at its start time on its own day; on any later day it is open all day.
        /// </summary>
        public bool HasOpenTimePassed(DateTime localGameTime, int elapsedDays)
        {
            return elapsedDays > Day || (elapsedDays == Day && localGameTime.TimeOfDay >= StartTime);
        }
    }
}
