/*
 * Stores, per user, the status of every photo slot in seven albums as integer lists, mapped to a
 * DynamoDB table keyed by ID. MakeFor builds a fresh record in which each album holds 64 entries
 * at the LOCKED status. SaveAsSeenIfNeeded writes the SEEN status into one slot and tells the
 * caller whether a save is due. SyncWithRemoteDocument and InitFromRemoteDocument read a raw
 * DynamoDB attribute map, converting each number set from strings to ints: the first writes into
 * this instance and the second into a new one.
 */
using System;
using System.Collections.Generic;
using Mystic.Config;
using Mystic.TimeZone;
using Amazon.DynamoDBv2.DataModel;
using System.Linq;

namespace Mystic.Cloud.Save
{
	[DynamoDBTable("LifeTimePhoto")]
	public class LifeTimePhoto
	{
		/// <summary>
		/// Hash key of the table. MakeFor copies it from the user's ID, and both remote readers
		/// take it from the string attribute named ID.
		/// </summary>
		[DynamoDBHashKey]
		public string ID { get; set; }

		/// <summary>
		/// Each album list holds one status per photo slot, addressed by index. MakeFor and
		/// SaveAsSeenIfNeeded write values from Constants.PHOTO_ALBUM.STATUS into it.
		/// </summary>
		[DynamoDBProperty]
		public List<int> Jumin { get; set; }
		[DynamoDBProperty]
		public List<int> Zen { get; set; }
		[DynamoDBProperty]
		public List<int> Seven { get; set; }
		[DynamoDBProperty]
		public List<int> Yoosung { get; set; }
        [DynamoDBProperty]
        public List<int> Jaehee { get; set; }
        [DynamoDBProperty]
        public List<int> V { get; set; }
        [DynamoDBProperty]
        public List<int> Common { get; set; }


        /// <summary>
        /// Marks the slot at index in the album named by type as SEEN. It returns true whenever
        /// status is not SEEN, even when type matches no album or index is past the end of the list
        /// and nothing is written. When status is already SEEN, nothing changes and it returns
        /// false. Example: status LOCKED, type ZEN and index 3 on a 64-entry list set Zen[3] to
        /// SEEN and return true.
        /// </summary>
        public bool SaveAsSeenIfNeeded(int status, int index, string type)
        {
            int seenState = Constants.PHOTO_ALBUM.STATUS.SEEN;
            bool needToSave = false;
            // The list entry itself is never read here, so the caller's status argument alone
            // decides whether a write is attempted.
            if (status != seenState) {
                // Only the first branch whose type matches is tried. The Count check skips an
                // index beyond that album's list instead of throwing.
                if(type == Constants.PHOTO_ALBUM.TYPE.JUMIN && index < Jumin.Count ) {
                    Jumin[index] = seenState;
                } else if(type == Constants.PHOTO_ALBUM.TYPE.ZEN && index < Zen.Count) {
                    Zen[index] = seenState;
                } else if(type == Constants.PHOTO_ALBUM.TYPE.SEVEN && index < Seven.Count) {
                    Seven[index] = seenState;
                } else if (type == Constants.PHOTO_ALBUM.TYPE.YOOSUNG && index < Yoosung.Count) {
                    Yoosung[index] = seenState;
                } else if (type == Constants.PHOTO_ALBUM.TYPE.JAEHEE && index < Jaehee.Count) {
                    Jaehee[index] = seenState;
                } else if (type == Constants.PHOTO_ALBUM.TYPE.V && index < V.Count) {
                    V[index] = seenState;
                } else if (type == Constants.PHOTO_ALBUM.TYPE.COMMON && index < Common.Count) {
                    Common[index] = seenState;
                }
                needToSave = true;
            }
            return needToSave;
        }

        /// <summary>
        /// Creates the starting record for a user: the ID comes from user.ID, and every album gets
        /// 64 entries from the array passed through Boilerplate.ArrayFill with the LOCKED status.
        /// </summary>
        public static LifeTimePhoto MakeFor(User user)
        {
            var values = Boilerplate.ArrayFill<int>(new int[64], Constants.PHOTO_ALBUM.STATUS.LOCKED);
            LifeTimePhoto lp = new LifeTimePhoto();
            lp.ID = user.ID;
            // Each List constructor copies the array, so the seven albums share no storage and a
            // write to one slot changes only that album.
            lp.Jumin = new List<int>(values);
            lp.Zen = new List<int>(values);
            lp.Seven = new List<int>(values);
            lp.Yoosung = new List<int>(values);
            lp.Jaehee = new List<int>(values);
            lp.V = new List<int>(values);
            lp.Common = new List<int>(values);
            return lp;
        }
        /// <summary>
        /// Reads the raw DynamoDB attribute map into this instance. Each album present in the map
        /// replaces the list this instance held for it.
        /// </summary>
        public void SyncWithRemoteDocument(Dictionary<string, Amazon.DynamoDBv2.Model.AttributeValue> attributeList)
        {
            // Attributes are applied in the map's enumeration order. Names other than ID and the
            // seven album names are ignored, so albums missing from the map keep their current
            // lists.
            foreach (KeyValuePair<string, Amazon.DynamoDBv2.Model.AttributeValue> kvp in attributeList)
            {
                string attributeName = kvp.Key;
                Amazon.DynamoDBv2.Model.AttributeValue value = kvp.Value;
                if (attributeName == "ID")
                {
                    // A null string value gives an empty ID rather than null.
                    ID = value.S != null ? value.S : string.Empty;
                }

                if (attributeName == "Jumin")
                {
                    // A DynamoDB number set arrives as strings. A missing set is treated as empty,
                    // leaving the album empty. Convert.ToInt32 throws on text that is not an
                    // integer or is out of int range.
                    List<string> ns = value.NS != null ? value.NS : new List<string>();
                    // A fresh list is built instead of clearing the old one, so a reference a
                    // caller still holds to the previous list keeps its old entries.
                    Jumin = new List<int>();
                    for (int i = 0; i < ns.Count; i++)
                    {
                        Jumin.Add(Convert.ToInt32(ns[i]));
                    }
                } 

                if (attributeName == "Zen")
                {
                    List<string> ns = value.NS != null ? value.NS : new List<string>();
                    Zen = new List<int>();
                    for (int i = 0; i < ns.Count; i++)
                    {
                        Zen.Add(Convert.ToInt32(ns[i]));
                    }
                }

                if (attributeName == "Seven")
                {
                    List<string> ns = value.NS != null ? value.NS : new List<string>();
                    Seven = new List<int>();
                    for (int i = 0; i < ns.Count; i++)
                    {
                        Seven.Add(Convert.ToInt32(ns[i]));
                    }
                }

                if (attributeName == "Yoosung")
                {
                    List<string> ns = value.NS != null ? value.NS : new List<string>();
                    Yoosung = new List<int>();
                    for (int i = 0; i < ns.Count; i++)
                    {
                        Yoosung.Add(Convert.ToInt32(ns[i]));
                    }
                }

                if (attributeName == "Jaehee")
                {
                    List<string> ns = value.NS != null ? value.NS : new List<string>();
                    Jaehee = new List<int>();
                    for (int i = 0; i < ns.Count; i++)
                    {
                        Jaehee.Add(Convert.ToInt32(ns[i]));
                    }
                }

                if (attributeName == "V")
                {
                    List<string> ns = value.NS != null ? value.NS : new List<string>();
                    V = new List<int>();
                    for (int i = 0; i < ns.Count; i++)
                    {
                        V.Add(Convert.ToInt32(ns[i]));
                    }
                }

                if(attributeName == "Common")
                {
                    List<string> ns = value.NS != null ? value.NS : new List<string>();
                    Common = new List<int>();
                    for (int i = 0; i < ns.Count; i++)
                    {
                        Common.Add(Convert.ToInt32(ns[i]));
                    }
                }
            }
        }
        /// <summary>
        /// Builds a new record from the attribute map and returns it; this instance is not changed.
        /// </summary>
        public LifeTimePhoto InitFromRemoteDocument(Dictionary<string, Amazon.DynamoDBv2.Model.AttributeValue> attributeList)
        {
            // The new instance starts with every album null. An album gets a list only if its
            // attribute is in the map, so callers can receive null lists for missing albums.
            LifeTimePhoto lp = new LifeTimePhoto();
            foreach (KeyValuePair<string, Amazon.DynamoDBv2.Model.AttributeValue> kvp in attributeList)
            {
                string attributeName = kvp.Key;
                Amazon.DynamoDBv2.Model.AttributeValue value = kvp.Value;
                if (attributeName == "ID")
                {
                    lp.ID = value.S != null ? value.S : string.Empty;
                }

                if (attributeName == "Jumin")
                {
                    // Same conversion as in SyncWithRemoteDocument: a null number set gives an
                    // empty list, and each string goes through Convert.ToInt32.
                    List<string> ns = value.NS != null ? value.NS : new List<string>();
                    lp.Jumin = new List<int>();
                    for (int i = 0; i < ns.Count; i++)
                    {
                        lp.Jumin.Add(Convert.ToInt32(ns[i]));
                    }
                }

                if (attributeName == "Zen")
                {
                    List<string> ns = value.NS != null ? value.NS : new List<string>();
                    lp.Zen = new List<int>();
                    for (int i = 0; i < ns.Count; i++)
                    {
                        lp.Zen.Add(Convert.ToInt32(ns[i]));
                    }
                }

                if (attributeName == "Seven")
                {
                    List<string> ns = value.NS != null ? value.NS : new List<string>();
                    lp.Seven = new List<int>();
                    for (int i = 0; i < ns.Count; i++)
                    {
                        lp.Seven.Add(Convert.ToInt32(ns[i]));
                    }
                }

                if (attributeName == "Yoosung")
                {
                    List<string> ns = value.NS != null ? value.NS : new List<string>();
                    lp.Yoosung = new List<int>();
                    for (int i = 0; i < ns.Count; i++)
                    {
                        lp.Yoosung.Add(Convert.ToInt32(ns[i]));
                    }
                }

                if (attributeName == "Jaehee")
                {
                    List<string> ns = value.NS != null ? value.NS : new List<string>();
                    lp.Jaehee = new List<int>();
                    for (int i = 0; i < ns.Count; i++)
                    {
                        lp.Jaehee.Add(Convert.ToInt32(ns[i]));
                    }
                }
                
                if (attributeName == "V")
                {
                    List<string> ns = value.NS != null ? value.NS : new List<string>();
                    lp.V = new List<int>();
                    for (int i = 0; i < ns.Count; i++)
                    {
                        lp.V.Add(Convert.ToInt32(ns[i]));
                    }
                }

                if (attributeName == "Common")
                {
                    List<string> ns = value.NS != null ? value.NS : new List<string>();
                    lp.Common = new List<int>();
                    for (int i = 0; i < ns.Count; i++)
                    {
                        lp.Common.Add(Convert.ToInt32(ns[i]));
                    }
                }
            }
            return lp;
        }
    }
}
