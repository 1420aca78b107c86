using System;
using System.Collections.Generic;
using IMG = Mystic.Config.Images.CHAT.COMMAND.IMG;
using GUEST = Mystic.Config.Constants.GUEST;
using NAMES = Mystic.Config.Constants.NAMES;
using ROUTES = Mystic.Config.Constants.ROUTES;
using SCRIPT = Mystic.Config.LifeTime.SCRIPT;
using TEXT_MESSAGE = Mystic.Config.Archives.TEXT_MESSAGE;
using MAPPING = Mystic.Config.LastChatroom.MAPPING;

namespace Mystic.Config
{
    /**
     * This class arbitrates the configuration data
     * by managing the amount, structures, and getters/setters
     * of configuration maps (brought in statically via "using"),
     * data constants, etc.
     */
    public class Arbiter
    {
        /**
         * Returns thread type specific image map,
         * key as the settings-defined image name,
         * value as the actual image file name
         *
         * @param string  type  Type of image
         * @return  Dictionary<string, string> : map of image key to value
         **/
        public static Dictionary<string, string>
            GetImgCommandMapByType(string type)
        {
            // An unknown type yields a fresh empty map. A known type yields the shared map itself,
            // so changes a caller makes to it alter IMG.LIST_MAP.
            Dictionary<string, Dictionary<string, string>> LIST_MAP =
                    IMG.LIST_MAP;
            Dictionary<string, string> map =
                    new Dictionary<string, string>();
            if (LIST_MAP.ContainsKey(type))
            {
                map = LIST_MAP[type];
            }
            return map;
        }

        /**
         * Returns the index of the image by name, relative to
         * the image map of the type that holds it
         *
         * If not found, returns -1
         *
         * @param string  name  Name of the image file
         * @return  int : index of the image
         **/
        public static int GetImageIndexByName(string name)
        {
            Dictionary<string, Dictionary<string, string>> LIST_MAP =
                IMG.LIST_MAP;
            int index = -1;
            // Every entry here must be a key of IMG.LIST_MAP. A missing one makes the indexer
            // below throw KeyNotFoundException rather than return -1.
            string[] TYPES =
            {
                "h",
                "g",
                "s",
                "y",
                "j",
                "v",
                "c"
            };
            // The loop does not stop after a hit. If the name sits in more than one type map, the
            // index from the last matching type in TYPES order is returned.
            for (int i = 0; i < TYPES.Length; ++i)
            {
                Dictionary<string, string> map = LIST_MAP[TYPES[i]];
                if (map.ContainsKey(name))
                {
                    int j = 0;
                    // The index is the key's position in the dictionary's enumeration order, not
                    // an index the map defines. It only means something to callers who enumerate
                    // the same map the same way.
                    foreach (KeyValuePair<string, string> m in map)
                    {
                        if (m.Key == name)
                        {
                            index = j;
                            break;
                        }
                        ++j;
                    }
                }
            }
            return index;
        }

        /**
         * Returns image's type by the image name
         *
         * If not found, returns string.Empty
         *
         * @param string   Name of the image file
         * @return  string : Type of the image
         **/
        public static string GetImageTypeByName(string name)
        {
            Dictionary<string, Dictionary<string, string>> LIST_MAP =
                IMG.LIST_MAP;
            string type = string.Empty;
            // This list must hold the same types, in the same order, as the list in
            // GetImageIndexByName for the two lookups to agree on single-type names.
            string[] TYPES =
            {
                "h",
                "g",
                "s",
                "y",
                "j",
                "v",
                "c"
            };
            // Unlike GetImageIndexByName, this returns on the first matching type in TYPES order.
            for (int i = 0; i < TYPES.Length; ++i)
            {
                Dictionary<string, string> map = LIST_MAP[TYPES[i]];
                if (map.ContainsKey(name))
                {
                    type = TYPES[i];
                    return type;
                }
            }
            return type;
        }

        /**
         * Given guest name, returns guest array index
         *
         * @param string  name  The name (key) of guest, lowercase
         * @return  int : index of the guest array in the game
         **/
        public static int GetGuestIndexByName(string name)
        {
            // ToLower uses the current culture, so keys in NAME_ID_MAP must match its output. A
            // null name throws here.
            name = name.ToLower();
            Dictionary<string, int> NAME_ID_MAP = GUEST.NAME_ID_MAP;
            // -1 means the guest is unknown.
            int index = -1;
            if (NAME_ID_MAP.ContainsKey(name))
            {
                index = NAME_ID_MAP[name];
            }
            return index;
        }

        /**
         * Given an index, return a lowercased guest name
         *
         * @param int  index  The index of game guest array
         * @return  string : the name of guest
         **/
        public static string GetGuestNameByIndex(int index)
        {
            Dictionary<int, string> ID_NAME_MAP = GUEST.ID_NAME_MAP;
            string name = string.Empty;
            if (ID_NAME_MAP.ContainsKey(index))
            {
                name = ID_NAME_MAP[index];
            }
            // An unknown index gives an empty string.
            return name.ToLowerInvariant();
        }

        /**
         * Given a lifetime script column name, get the length of all values
         * in the index map where the column is used to define
         *
         * @param string  column  Name of the column
         * @return  int : Length of columns recorded in index map
         **/
        public static int GetLifeTimeScriptColumnDataSize(string column)
        {
            Dictionary<string, List<string>> COLUMN_MAP = SCRIPT.COLUMN_MAP;
            // An unknown column gives 0.
            int size = 0;
            if (COLUMN_MAP.ContainsKey(column))
            {
                // Every name listed for the column must be a key of INDEX_MAP, or the indexer
                // throws. For example, a column listing two names whose index maps hold 3 and 4
                // entries gives 7.
                IList<string> names = COLUMN_MAP[column];
                Dictionary<string, Dictionary<string, int>> INDEX_MAP =
                    SCRIPT.INDEX_MAP;
                foreach (string s in names)
                {
                    size += INDEX_MAP[s].Count;
                }
            }
            return size;
        }

        /**
         * Given a shorthand, get NPC name
         *
         * @param  string  shorthand  NPC's shorthand
         * @return  string : NPC's name, if not found, string.Empty
         **/
        public static string GetNpcNameByShorthand(string shorthand)
        {
            Dictionary<string, string> SHORT_TO_NAME_MAP = NAMES.SHORT_TO_NAME_MAP;
            string name = string.Empty;
            // A null shorthand makes ContainsKey throw. An unknown one gives an empty string.
            if (SHORT_TO_NAME_MAP.ContainsKey(shorthand))
            {
                name = SHORT_TO_NAME_MAP[shorthand];
            }
            return name;
        }

        /**
         * Since floating text messages only shows for certain points
         * in the game for all playthroughs, it is necessary
         * to remember the ids of floating text that are available
         * in the last recorded routes. Once the chatroom is played,
         * this map is used to translate the chatroom-id -> message-id.
         *
         * @param  Chatroom  chatroom  Chatroom that is being forwarded
         * @return  List<string> : IDs of the floating text messages
         **/
        public static List<string> GetMissedTextMessageIdsByChatroom
                (ChatroomList.Chatroom chatroom)
        {
            // This empty list is returned when the chatroom has no archive script or the map lacks
            // its absent file or section.
            List<string> ids = new List<string>();
            Dictionary<string, Dictionary<string, List<string>>> MAP =
                    TEXT_MESSAGE.MISSED_TEXTS;
            Archive.Script script = chatroom.ArchiveScript;
            string section = chatroom.Section;
            if (script != null)
            {
                string name = script.AbsentFile;
                if (MAP.ContainsKey(name) && MAP[name].ContainsKey(section))
                {
                    // The list stored in MISSED_TEXTS is returned as is, so a caller that changes
                    // it changes the map.
                    ids = MAP[name][section];
                }
            }
            return ids;
        }

        /**
         * Returns whether given route is the last chatroom
         * that the user recorded in that route
         *
         * @param  string  route  Game route type, e.g. zen_common1
         * @param  Chatroom  chatroom  Chatroom to check against
         * @return  Boolean : whether passed chatroom is the last one
         **/
        public static bool IsLastChatroom
                (string route, ChatroomList.Chatroom chatroom)
        {
            Dictionary<string, ChatroomList.Chatroom> MAP = MAPPING.ROOMS;
            // MAPPING.ROOMS keys must be lowercase for a match. A null route throws.
            string r = route.ToLower();
            // The match depends on Chatroom.Equals, and the chatroom must not be null.
            if (MAP.ContainsKey(r) && chatroom.Equals(MAP[r]))
            {
                return true;
            }
            return false;
        }

        /**
         * Determines whether the received day is in withing
         * the allowed day of the route, because the bad ending routes
         * may end up appearing next to the normal to ending routes.
         *
         * @param  string  route  Game route
         * @param  int  day  Received day
         * @return  Boolean : whether received day is valid
         **/
        public static bool ShouldThisDayOpen(string route, int day)
        {
            // Routes that match none of the branches below leave isOpen true, so every day is open
            // on them. Route comparisons use exact, case-sensitive string equality, unlike
            // IsLastChatroom, which lowercases the route.
            bool isOpen = true;
            if (route == ROUTES.COMMON1_BAD ||
                route == ROUTES.COMMON2_BAD)
            {
                // Days up to and including the limit stay open. For example, on COMMON1_BAD day 5
                // is open and day 6 is closed.
                if (day > 5)
                {
                    isOpen = false;
                }
            }
            else if (route == ROUTES.JAEHEE_BAD ||
                     route == ROUTES.JAEHEE_BAD_RP)
            {
                if (day > 6)
                {
                    isOpen = false;
                }
            }
            else if (route == ROUTES.ZEN_BAD ||
                    route == ROUTES.ZEN_BAD_RP ||
                    route == ROUTES.SEVEN_BAD ||
                    route == ROUTES.SEVEN_BAD_RP ||
                    route == ROUTES.JUMIN_BAD ||
                    route == ROUTES.JUMIN_BAD_RP ||
                    route == ROUTES.JUMIN_BAD ||
                    route == ROUTES.JUMIN_BAD_RP ||
                    route == ROUTES.YOOSUNG_BAD ||
                    route == ROUTES.YOOSUNG_BAD_RP)
            {
                if (day > 7)
                {
                    isOpen = false;
                }
            }
            else if (route == ROUTES.JAEHEE_BAD2 ||
                     route == ROUTES.JUMIN_BAD2 ||
                     route == ROUTES.YOOSUNG_BAD2)
            {
                if (day > 8)
                {
                    isOpen = false;
                }
            }
            else if (route == ROUTES.ZEN_BAD2 ||
                     route == ROUTES.SEVEN_BAD2)
            {
                if (day > 9)
                {
                    isOpen = false;
                }
            }
            else if (route == ROUTES.ZEN_BAD2_RP ||
                     route == ROUTES.ZEN_BAD3 ||
                     route == ROUTES.YOOSUNG_BAD3 ||
                     route == ROUTES.YOOSUNG_BAD2_RP ||
                     route == ROUTES.SEVEN_BAD3 ||
                     route == ROUTES.SEVEN_BAD2_RP ||
                     route == ROUTES.JAEHEE_BAD3 ||
                     route == ROUTES.JAEHEE_BAD2_RP ||
                     route == ROUTES.JUMIN_BAD3 ||
                     route == ROUTES.JUMIN_BAD2_RP)
            {
                // This is the highest limit: on these routes day 10 is the last open day.
                if (day > 10)
                {
                    isOpen = false;
                }
            }
            return isOpen;
        }
    }
};
