/*
 * Parses a section range of the form start_end with an optional participant, and tests whether a
 * section number, and optionally an npc, falls inside that range.
 */
using System;

using Mystic.Config;

namespace Mystic.Phone.Archive {
public class Interval {
    private int startingSection;
    private int endingSection;

    private string participant;



    public Interval(string section, bool hasOffset = false) {
            string[] splitValues       = section.Trim().Split('_');

            if(splitValues.Length < 2)
                throw new ArgumentException("The provided section value, " + section + ", isn't valid.");

            // With hasOffset, both ends move up by one, so "2_5" covers sections 3 through 6,
            // inclusive.
            int offsetValue    = !hasOffset ? 0 : 1;

            this.startingSection    = Int32.Parse(splitValues[0]) + offsetValue;
            this.endingSection      = Int32.Parse(splitValues[1]) + offsetValue;

            // Without a third part the participant is empty, so the two-argument IsWithin matches
            // only an empty npc string.
            this.participant        = splitValues.Length > 2 ? splitValues[2] : String.Empty;
        }

    public bool IsWithin(int section, string npc) {
            return participant == npc && IsWithin(section);
        }

    public bool IsWithin(int section) {
            return section >= this.startingSection && section <= this.endingSection;
        }

}
}
