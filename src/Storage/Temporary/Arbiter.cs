/*
 * Collects pending in-game results in static lists (lines, guests, selections, photos, hearts and
 * text messages) plus an hourglass count, for other code to drain later. Add* methods append:
 * guests and photos skip exact duplicates, hearts are merged per NPC, and for text messages only
 * the first entry per section is kept. Each Pop* method returns a snapshot of one list and then
 * empties it, and Clear resets every list along with HourGlassCount. The state is shared by the
 * whole process, and nothing here synchronizes access to it.
 */
using System;
using System.Collections.Generic;

namespace Mystic.Storage.Temporary
{
    public class Heart
    {
        public string Uid { get; set; }
        public string Npc { get; set; }
        public int Quantity { get; set; }
    }
    public class TextMessage
    {
        public string Npc { get; set; }
        public string Section { get; set; }
        public bool IsPresent { get; set; }
    }
    public static class Arbiter
    {
        public static int HourGlassCount { get; set; }
        private static List<string> lines = new List<string>();
        private static List<int> potentialGuests = new List<int>();
        private static List<string> potentialSelects = new List<string>();
        private static List<string> potentialPhotos = new List<string>();
        private static List<Heart> potentialHearts = new List<Heart>();
        private static List<TextMessage> potentialTextMessages = new List<TextMessage>();
        public static void AddLine(string line)
        {
            lines.Add(line);
        }
        public static void AddGuest(int guestIndex)
        {
            if(!potentialGuests.Contains(guestIndex))
            {
                potentialGuests.Add(guestIndex);
            }
        }
        public static void AddSelect(string uniqueId)
        {
            potentialSelects.Add(uniqueId);
        }
        public static void AddPhoto(string photoName)
        {
            if (!potentialPhotos.Contains(photoName))
            {
                potentialPhotos.Add(photoName);
            }
        }
        /// <summary>
        /// Hearts are merged by route, compared case-insensitively, not by uid. A later call for
        /// the same route adds its amount to the existing entry and drops its own uid. For example,
        /// AddHeart("a","Route",2) followed by AddHeart("b","ROUTE",3) leaves one Heart with Uid
        /// "a", Npc "Route" and Quantity 5.
        /// </summary>
        public static void AddHeart(string uid, string route, int amount)
        {
            Heart foundHeart = FindHeart(route);
            if (foundHeart != null)
            {
                foundHeart.Quantity += amount;
            }
            else
            {
                Heart heart = new Heart { Uid = uid, Npc = route, Quantity = amount };
                potentialHearts.Add(heart);
            }
        }
        /// <summary>
        /// Only the first message for a section is kept. Later calls for the same section, compared
        /// case-insensitively, are ignored even when npc or isPresent differ.
        /// </summary>
        public static void AddTextMessage(string npc, string section, bool isPresent)
        {
            TextMessage foundMessage = FindTextMessage(section);
            if (foundMessage == null)
            {
                TextMessage textMessage = new TextMessage { Npc = npc, Section = section, IsPresent = isPresent };
                potentialTextMessages.Add(textMessage);
            }
        }
        public static List<string> PopLines()
        {
            // The caller gets a new list, so its contents survive the Clear on the next line.
            List<string> temp = new List<string>(lines);
            lines.Clear();
            return temp;
        }
        public static List<int> PopGuests()
        {
            List<int> temp = new List<int>(potentialGuests);
            potentialGuests.Clear();
            return temp;
        }
        public static List<string> PopSelects()
        {
            List<string> temp = new List<string>(potentialSelects);
            potentialSelects.Clear();
            return temp;
        }
        public static List<string> PopPhotos()
        {
            List<string> temp = new List<string>(potentialPhotos);
            potentialPhotos.Clear();
            return temp;
        }
        public static List<Heart> PopHearts()
        {
            List<Heart> temp = new List<Heart>(potentialHearts);
            potentialHearts.Clear();
            return temp;
        }
        public static List<TextMessage> PopTextMessages()
        {
            List<TextMessage> temp = new List<TextMessage>(potentialTextMessages);
            potentialTextMessages.Clear();
            return temp;
        }
        public static void Clear()
        {
            HourGlassCount = 0;
            lines.Clear();
            potentialGuests.Clear();
            potentialSelects.Clear();
            potentialPhotos.Clear();
            potentialHearts.Clear();
            potentialTextMessages.Clear();
        }
        /// <summary>
        /// Linear search that returns the first match or null. Equals is called on each stored Npc,
        /// so a stored null Npc throws.
        /// </summary>
        private static Heart FindHeart(string npc)
        {
            Heart found = null;
            foreach (Heart current in potentialHearts)
            {
                if (current.Npc.Equals(npc, StringComparison.InvariantCultureIgnoreCase))
                {
                    found = current;
                    break;
                }
            }
            return found;
        }
        private static TextMessage FindTextMessage(string section)
        {
            TextMessage found = null;
            foreach (TextMessage current in potentialTextMessages)
            {
                if (current.Section.Equals(section, StringComparison.InvariantCultureIgnoreCase))
                {
                    found = current;
                    break;
                }
            }
            return found;
        }
    }
}
