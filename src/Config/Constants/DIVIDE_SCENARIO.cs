/*
 * Keeps three lists in the same order, so index 0 of each refers to the prologue and index 1 to
 * Yoosung's good end, giving its script name, its chatroom and its script.
 */
using System.Collections.Generic;
using Mystic.ChatroomList;
using Mystic.Config.Archives;

namespace Mystic.Config.Constants
{
    public static class DIVIDE_SCENARIO
    {
        public static readonly List<string> DIVIDE_SCENARIO_LIST = new List<string>()
        {
            SCRIPT.PROLOGUE,
            SCRIPT.YOOSUNG_GOOD_END
        };

        /// <summary>
        /// Two-entry string table, with "v" at index 1.
        /// </summary>
        public static readonly string[] VISUALNOVEL_MAPPING = new string[] {string.Empty, "v" };

        /// <summary>
        /// The prologue entry is the second element of PROLOGUE_NEW, not its first.
        /// </summary>
        public static readonly List<Chatroom> DIVIDE_CHATROOM_LIST = new List<Chatroom>()
        {
            ClassConstants.CHATROOM_LIST.PROLOGUE_NEW[1],
            new Chatroom(Config.Archives.DIALOGUE.YOOSUNG_GOOD_END, "1", "00:00", null, null, string.Empty, null, "yoosung_good_end", null, string.Empty, null)
        };

        public static readonly List<Archive.Script> DIVIDE_SCRIPT_LIST = new List<Archive.Script>()
        {
            Config.Archives.DIALOGUE.PROLOGUE,
            Config.Archives.DIALOGUE.YOOSUNG_GOOD_END
        };
    }
}
