/*
 * Keeps the saved state of one text-message thread with an NPC. DatedUids maps each line uid to a
 * date string, and a line counts as viewable once the current UTC time is past that date; the
 * resolver and latest-uid methods compare those dates with RealTime.GetUtcNow. HeartUids records
 * which heart uids have already been handled, so AppendNeededHearts returns each one only once.
 * Several methods create an empty DatedUids or HeartUids when it is null before using it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Mystic;
using Mystic.Storage.Temporary;
using Mystic.TimeZone;

namespace Mystic
{
	namespace Cloud
	{
		namespace Save
		{
			using RealTime = Mystic.TimeZone.RealTime;
			[Serializable]
			public class TextMessage
			{
				public string Npc { get; set; }

				public string Section { get; set; }

				public bool IsPresent { get; set; }

				public bool AnticipatingMessage { get; set; }

				public bool Seen { get; set; }

				/// <summary>
				/// Keys are line uids and values are date strings read with
				/// RealTime.ParseStringToDate.
				/// </summary>
				public Dictionary<string, string> DatedUids { get; set; }

				public List<string> HeartUids { get; set; } 



				public TextMessage ()
				{

				}



				public bool HasValidUids ()
				{
					return DatedUids == null ? false : true;
				}

				public bool HasValidHeartUids ()
				{
					return HeartUids == null ? false : true;
				}



                public string GetLatestViewableUid ()
				{
					KeyValuePair<string, string> latestViewable = ResolveLatestViewableDatedUid ();

					// Returns an empty string when no uid date has passed yet.
					return latestViewable.Key == null ? string.Empty : latestViewable.Key;
				}

				public DateTime? GetLastestViewableDate ()
				{
					KeyValuePair<string, string> latestViewable = ResolveLatestViewableDatedUid ();

					// Returns null when no uid has unlocked, otherwise the parsed date of the
					// latest unlocked one.
					return latestViewable.Key == null ? (DateTime?)null : RealTime.ParseStringToDate (latestViewable.Value);
				}

				public string GetLatestUid ()
				{
					// Walks this thread's uids in date order and keeps the last one that also
					// exists in the current text message with a date already past. If none
					// qualifies it returns the latest-dated uid even if it is still locked, and an
					// empty string when there are no uids.
					List<KeyValuePair<string, string>> datedUids = GetSortDatedUids ();

					string datedUid = string.Empty; //empty name

					TextMessage textMessage = Manager.GetCurrentTextMessage ();
					Dictionary<string, string> currentGameUids = null;

					if (textMessage != null && textMessage.DatedUids != null) {
						currentGameUids = textMessage.DatedUids;
					} 

					if (datedUids.Count > 0) {

						if (currentGameUids != null) {
							foreach (KeyValuePair<string, string> kvp in datedUids) {
								string uidName = kvp.Key;


								if (currentGameUids.Keys.Contains (uidName) && RealTime.GetUtcNow () > RealTime.ParseStringToDate (currentGameUids [uidName]))
									datedUid = uidName;
							}
						}

						if (datedUid != string.Empty)
							return datedUid;
						else
							return datedUids [datedUids.Count - 1].Key;
					}



					return string.Empty; //empty name
				}

                public KeyValuePair<string, string> ResolveLatestViewableDatedUid()
				{
					return ResolveDatedUidFromBound (DateTime.MinValue, true);
				}

				public bool HasHeartUid (string uid)
				{
					// Creates an empty HeartUids as a side effect when it was null.
					if (!HasValidHeartUids ()) {
						HeartUids = new List<string> ();
					}

					return HeartUids.Contains (uid);
				}

				public void AppendDatedUidDirectly (string uid)
				{
					if (!HasValidUids ()) {
						DatedUids = new Dictionary<string, string> ();
					}

					// A uid that is already present keeps its first date; a new one is stamped
					// with the current time.
					if (!DatedUids.ContainsKey (uid)) {
						DatedUids.Add (uid, RealTime.GetUtcNowString ());
					}
				}

				public int AppendDatedUidsFromCollection (Dictionary<string, string> potentialData)
				{
					if (!HasValidUids ()) {
						DatedUids = new Dictionary<string, string> ();
					}

					int addCount = 0;
					// Existing keys are never overwritten, and the returned count covers only the
					// new keys.
					foreach (KeyValuePair<string, string> kvp in potentialData) {
						if (!DatedUids.ContainsKey (kvp.Key)) {
							DatedUids [kvp.Key] = kvp.Value;
							addCount++;
						}
					}

					return addCount;
				}

				public List<Storage.Temporary.Heart> AppendNeededHearts (List<Storage.Temporary.Heart> heartData)
				{
					if (!HasValidHeartUids ()) {
						HeartUids = new List<string> ();
					}
				
					List<Storage.Temporary.Heart> heartsToSet = new List<Storage.Temporary.Heart> ();

					foreach (Storage.Temporary.Heart heart in heartData) {
						string uid = heart.Uid;

						// Each uid is recorded as soon as it is returned, so a uid repeated inside
						// heartData is returned once.
						if (!HeartUids.Contains (uid)) {
							heartsToSet.Add (heart);
							HeartUids.Add (uid);
						}
					}

					return heartsToSet;
				}

				public DateTime ResolveDateTimeFromLine (string uid = null)
				{
					string timeToParse = RealTime.GetUtcNowString ();

					// A known uid gives its own date. Otherwise the last entry of the converted
					// DatedUids list is used, and with no entries the current time is returned.
					if (uid != null && DatedUids.ContainsKey (uid)) {
						timeToParse = DatedUids [uid];
					} else {
						if (DatedUids.Count > 0) {
							List<KeyValuePair<string, string>> datedUidList = Boilerplate.DictionaryToList<string, string> (DatedUids);
							if (datedUidList.Count > 0) {
								timeToParse = datedUidList [datedUidList.Count - 1].Value;
							}
						}
					}

					return RealTime.ParseStringToDate (timeToParse);
				}

				public bool IsNewTextMessageAvailable ()
				{
					DateTime textMessageDate = ResolveDateTimeFromLine ();

					// The comparison is strictly later, so a line dated exactly now does not count
					// yet.
					return RealTime.GetUtcNow () > textMessageDate;
				}

				public bool IsUnread ()
				{
					return ((!Seen || AnticipatingMessage) && IsNewTextMessageAvailable ()); //if already seen and the system isn't anticipating a new one, there is no reason to check
				}


				public List<KeyValuePair<string, string>> GetSortDatedUids ()
				{
					List<KeyValuePair<string, string>> unsortedPairs = Boilerplate.DictionaryToList (DatedUids);
					List<KeyValuePair<string, string>> sortedPairs = new List<KeyValuePair<string, string>> ();

					if (unsortedPairs.Count > 0) {
						// Sorted ascending by parsed date, so the earliest line comes first and
						// the last element is the newest.
						sortedPairs = unsortedPairs.OrderBy (pair => RealTime.ParseStringToDate (pair.Value)).ToList ();
					}

					return sortedPairs;
				}

				/// <summary>
				/// The bound and later parameters are not read. The method returns the unlocked
				/// pair with the latest date.
				/// </summary>
				public KeyValuePair<string, string> ResolveDatedUidFromBound (DateTime bound, bool later)
				{
					// Starts from a null key so callers can tell that nothing has unlocked.
					KeyValuePair<string, string> returnValue = new KeyValuePair<string, string> (null, RealTime.GetUtcNowString ());

					if (HasValidUids ()) { //do not crash
						DateTime realNow = RealTime.GetUtcNow ();

						Dictionary<string, string> unsortedPairs = DatedUids; //Dictionary for optomization

						int loopAmount = 0;
						int fails = 0;
						if (unsortedPairs.Count > 0) {
							foreach (KeyValuePair<string, string> kvp in unsortedPairs) {
								loopAmount++;
						
								DateTime uidCreationDate = RealTime.ParseStringToDate (kvp.Value);

								int computation = DateTime.Compare (realNow, uidCreationDate);

								// A pair qualifies only if its date is strictly before now; among
								// qualifying pairs the latest date wins, and ties go to the pair
								// enumerated later. With now at 12:00 and dates of 10:00, 11:00
								// and 13:00, the 11:00 pair is returned.
								if (computation == 1 && (returnValue.Key == null || DateTime.Compare (uidCreationDate, RealTime.ParseStringToDate (returnValue.Value)) >= 0)) {
									returnValue = kvp;
								} else {
									fails++;
								}
							}
						}
					}

					return returnValue;
				}


				public override string ToString()
				{
					return string.Format("[TextMessage: Npc={0}, Section={1}, IsPresent={2}, AnticipatingMessage={3},Seen={4}, DatedUids={5}, HeartUids={6}]", Npc, Section, IsPresent, AnticipatingMessage, Seen, DatedUids, HeartUids);
				}
			}

		}
	}
}
