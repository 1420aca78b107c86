/*
 * Models one save slot as a DynamoDB item and carries the helpers that build, restore and read it.
 * A slot is built through MakeFor, either fresh or copied from an earlier state, and rebuilt from
 * a raw attribute map by InitFromRemoteDocument. During play, TryAppendServerTime and
 * TryAppendServerTimeAndChatroomId keep short lists of the latest three chatroom times, which
 * GetLastChatroomTimestamp and the Cts readers parse back. The start-time methods shift
 * GameStartTimestamp and then call the local arbiter. PrepareLoadTime sets LoadDay, which
 * GetNormalizedLoadDay turns into a zero-based day.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Amazon.DynamoDBv2;
using Amazon.DynamoDBv2.DataModel;
using UnityEngine;
using Mystic;
using Mystic.ChatroomList;
using Mystic.DayList;
using Mystic.TimeZone;

namespace Mystic
{
	namespace Cloud
	{
		namespace Save
		{
			using RealTime = Mystic.TimeZone.RealTime;
			/// <summary>
			/// The hash key S_ID joins the user id and the slot index, so a user has one item per
			/// index.
			/// </summary>
			[Serializable]
			[DynamoDBTable ("SaveState")]
			public class SaveState
			{
				[DynamoDBHashKey]
				public string S_ID { get; private set; } //must be S_ID = userId + "_" + index

				[DynamoDBProperty]
				public string CreatedBy { get; set; }

				[DynamoDBProperty]
				public int Day { get; set; }

				[DynamoDBProperty]
				public int Index { get; set; }

				[DynamoDBProperty]
				public string Route { get; set; }

				[DynamoDBProperty]
				public string SlotName { get; set; }

				[DynamoDBProperty]
				public string UTCStartTime { get; set; }

				[DynamoDBProperty]
				[Obsolete ("Use GameStartTimestamp instead")]
				public string GameStartTime { get; set; }

				/// <summary>
				/// InitNewStartTime sets this to the UTC clock moved by the time zone offset, so it
				/// encodes local wall-clock time; UpdateGameStartTime steps it in whole days of
				/// 86400 units.
				/// </summary>
				[DynamoDBProperty]
				public long GameStartTimestamp { get; set; }

				/// <summary>
				/// UTC time string of the last save; the copying MakeFor stamps it with the current
				/// time, and CalculateLoadDayDifference compares its local time of day with the
				/// current one.
				/// </summary>
				[DynamoDBProperty]
				public string UTCSaveTime { get; set; }

				[DynamoDBProperty]
				public int MinutesSkipped { get; set; }

				[DynamoDBProperty]
				public bool HasUnopenedChatrooms { get; set; }

				[DynamoDBProperty]
				public int PurchasedDays { get; set; }

				[DynamoDBProperty]
				public string UnopenedCheckpointTime { get; set; }

				[DynamoDBProperty]
				public string S3KeyName { get; set; }

				[DynamoDBProperty]
				public string PreviousS3KeyName { get; set; }

				[DynamoDBIgnore]
				public int LoadDay { get; set; } //not saved, but contains the actual day the user will load into, prevents making a save with day 10 after loading day 1 because the top day is day 10

				[DynamoDBProperty]
				[Obsolete ("Use Mystic.Cloud.Save.User.CTS instead")]
				public List<int> ChatroomTimestamps { get; set; }

				/// <summary>
				/// Entries have the form timestamp:chatroomId, and there are at most three when the
				/// list is filled through TryAppendServerTimeAndChatroomId.
				/// </summary>
				[DynamoDBProperty]
				public List<string> CTS { get; set; }

				[Obsolete]
				[DynamoDBIgnore]
				public bool IsLoadingNextDay { get; set; }

				[Obsolete]
				[DynamoDBIgnore]
				public int? ElapsedDays { get; set; } //no longer stored in dynamodb

				public void SetId (string userId, int index)
				{
					// For example, user id u1 with index 2 gives u1_2.
					S_ID = userId + "_" + index;
				}

				public string GetName ()
				{
					return SlotName;
				}

				//gets the saved chatroom timestamps if there are any
				public List<int> GetChatroomTimestamps ()
				{
					// When the list exists it is sorted in place, so the stored ChatroomTimestamps
					// is reordered as well; a missing list yields a new empty list that is not
					// stored.
					List<int> timestamps = ChatroomTimestamps != null ? ChatroomTimestamps : new List<int> ();

					timestamps.Sort ();	
					return timestamps;
				}

				public int GetLastChatroomTimestamp ()
				{
					List<int> timestamps = GetChatroomTimestamps ();

					// GetChatroomTimestamps never returns null, so an empty legacy list falls
					// back to the CTS timestamps.
					if (timestamps.Count == 0)
						timestamps = GetCtsTimestamps (); //try to get as CTS


					// Takes the third element once there are more than two, which is the largest
					// when the list holds at most three: [9, 5, 7] sorts to [5, 7, 9] and returns
					// 9.
					if (timestamps.Count == 0)
						return 0;
					else if (timestamps.Count == 1)
						return timestamps [0];
					else if (timestamps.Count == 2)
						return timestamps [1];
					else if (timestamps.Count > 2)
						return timestamps [2];
					else
						return 0;
				}

				//gets the saved chatroom timestamps if there are any
				public List<string> GetChatTimestamps () //("timestamps":chatroomId)
				{
					// Returns the stored list itself when there is one, so a caller that modifies
					// the result also changes CTS.
					return CTS != null ? CTS : new List<string> ();
				}

				//destroy chatroom timestamps after loading a save state (they are already saved in the save file, because it is saved right before loading ends)
				public void TryClearChatTimestamps ()
				{
					// Clears in place rather than replacing. A state made by the copying MakeFor
					// shares these lists with its source, so the source is emptied too.
					if (ChatroomTimestamps != null)
						ChatroomTimestamps.Clear ();

					if (CTS != null)
						CTS.Clear ();
				}

				public string GetSafeS3Key (string userId)
				{
					string S3KeyName = this.S3KeyName;

					// Saves stored before unique key names existed have no S3KeyName and fall back
					// to the index-based path.
					if (string.IsNullOrEmpty (S3KeyName)) { //used for old saves without key names
						S3KeyName = GetLegacyS3Key (userId);
					}

					return S3KeyName;
				}

				// used for saves without unique key names
				public string GetLegacyS3Key (string userId)
				{
					// Gives one fixed path per slot, SAVE_DATA/userId/Index.zip, unlike the
					// timestamped path that BuildS3Path produces.
					return Mystic.Config.Constants.AWS.S3.DIRECTORY.SAVE_DATA + "/" + userId + "/" + Index + ".zip";
				}

				public bool HasValidS3Key ()
				{
					return !string.IsNullOrEmpty (S3KeyName);
				}

				public bool HasValidPreviousS3Key ()
				{
					return !string.IsNullOrEmpty (PreviousS3KeyName);
				}

				public void UpdateGameStartTime (int dayAmount)
				{
					// Moves the start by whole days: a dayAmount of 2 adds 172800, and a negative
					// amount moves it back.
					GameStartTimestamp += 60 * 60 * 24 * dayAmount; //60 secs * 60 mins * 24 hours (1 day) * day amount

					Storage.Persistent.Arbiter.SaveStartTime (); //local
				}

				public int RealignGameStartTimeToDay (int normalizedDay)
				{
					// Keeps the hour, minute and second of the old start but takes the date from
					// the current game date minus normalizedDay, then returns how many calendar
					// days the start moved. For example, a start of 2/21 09:30 with a current game
					// date of 2/25 and normalizedDay 2 becomes 2/23 09:30 and returns 2.
					DateTime gameDate = RealTime.ParseTimestampToDate (GameStartTimestamp); //2/21 00:00
					DateTime todayGameDate = Tracker.GetLocalGameTime (true).AddDays (normalizedDay * -1);
					DateTime newGameDate = new DateTime (todayGameDate.Year, todayGameDate.Month, todayGameDate.Day, gameDate.Hour, gameDate.Minute, gameDate.Second);

					GameStartTimestamp = RealTime.ParseDateToTimestamp (newGameDate);

					Storage.Persistent.Arbiter.SaveStartTime (); //local

					// Comparing midnights counts calendar days only, so the kept time of day
					// cannot shorten the difference.
					DateTime newGameDate_midnight = new DateTime (newGameDate.Year, newGameDate.Month, newGameDate.Day);
					DateTime gameDate_midnight = new DateTime (gameDate.Year, gameDate.Month, gameDate.Day);
					TimeSpan diff = newGameDate_midnight - gameDate_midnight;
					return diff.Days;
				}

				public void InitNewStartTime (TimeSpan timeZoneOffset)
				{
					// UTCStartTime stays a plain UTC string, while GameStartTimestamp holds the
					// same instant shifted by the offset: at 15:00 UTC with a +9 hour offset it
					// encodes 00:00 of the next day.
					DateTime localStartTimeApplied = RealTime.GetUtcNow (false).Add (timeZoneOffset);

					UTCStartTime = RealTime.GetUtcNowString (false); //global
					GameStartTimestamp = RealTime.ParseDateToTimestamp (localStartTimeApplied); //local
				}

				public string GetPrettyDay (int? day = null)
				{
					if (day == null)
						day = Day;

					// The label is capped at day 11, so a Day of 14 is shown as day 11.
					if (day > 11)
						day = 11;

					return Formatter.MakeOrdinalNumber ((int)day) + " DAY";
				}

				public string GetPrettySaveTime ()
				{
					return Tracker.ConvertUtcToLocalTime (UTCSaveTime).ToString ("MM/dd HH:mm");
				}

				public string GetPrettyLoadSaveTime ()
				{
					DateTime saveDateTime = Tracker.ConvertUtcToLocalTime (UTCSaveTime);

					return GetPrettyDay () + " " + saveDateTime.ToString ("HH:mm");
				}

				public string GetPrettyLoadLoadTime (int loadTime)
				{
					// loadTime only picks the day label; the clock part is the current local game
					// time, not the saved time.
					return GetPrettyDay (loadTime) + " " + Tracker.GetLocalGameTime (true).ToString ("HH:mm");
				}

				public int PrepareLoadTime ()
				{
					// Day is clamped to 1..11, and one more day is added when the current local
					// time of day is earlier than the saved one, so LoadDay ends in 1..12. For
					// example, Day 11 saved at 23:00 and loaded at 08:00 gives 12.
					LoadDay = Mathf.Clamp (Day, 1, 11);

					LoadDay += CalculateLoadDayDifference (UTCSaveTime);

					return LoadDay;
				}

				public int GetNormalizedLoadDay ()
				{
					// Turns the one-based LoadDay into a zero-based index capped at 11: LoadDay 1
					// gives 0 and LoadDay 12 gives 11.
					return Mathf.Clamp (LoadDay - 1, 0, 11);
				}

				public string BuildS3Path (int? indexOverwrite = null)
				{
					int index = Index;
					if (indexOverwrite != null)
						index = (int)indexOverwrite;

					// The UTC timestamp suffix gives each call a new key of the form
					// SAVE_DATA/userId/index-timestamp.zip. The user id comes from the current
					// player, not from this state.
					return string.Format ("{0}/{1}/{2}-{3}.zip", Mystic.Config.Constants.AWS.S3.DIRECTORY.SAVE_DATA, Manager.Player.User.ID, index, Boilerplate.ConvertToLongTimestamp (DateTime.UtcNow));
				}

				public void TryAppendServerTime (double? serverTime)
				{
					List<Chatroom> chatroomsToday = ChatroomList.ListResolver.GetChatrooms (DayList.ListResolver.SelectedDay, false, false, true);

					// Nothing is recorded while script p runs, nor in script fd when the selected
					// day has exactly one chatroom.
					if (Manager.Player.CurrentScript.Name == "p" || (Manager.Player.CurrentScript.Name == "fd" && chatroomsToday.Count == 1))
						return;
				
					if (ChatroomTimestamps == null)
						ChatroomTimestamps = new List<int> ();

					if (serverTime != null) {
						// The cast drops any fraction, so 120.9 becomes 120.
						int intTime = (int)serverTime;
					
						// Zero, negative and repeated times are ignored. Once three are held the
						// first one inserted is dropped, so the list keeps the latest three
						// distinct times in arrival order.
						if (!ChatroomTimestamps.Contains (intTime) && intTime > 0) {
							if (ChatroomTimestamps.Count < 3) {
								ChatroomTimestamps.Add (intTime);
							} else {
								ChatroomTimestamps.RemoveAt (0);
								ChatroomTimestamps.Add (intTime);
							}
						}
					}
				}

				public void TryAppendServerTimeAndChatroomId (double? serverTime, string chatroomId)
				{
					List<Chatroom> chatroomsToday = ChatroomList.ListResolver.GetChatrooms (DayList.ListResolver.SelectedDay, false, false, true);

					// Uses the same skip rule as TryAppendServerTime.
					if (Manager.Player.CurrentScript.Name == "p" || (Manager.Player.CurrentScript.Name == "fd" && chatroomsToday.Count == 1))
						return;


					if (CTS == null) {
						CTS = new List<string> ();
					}

					// After the null check, this reduces to serverTime != 0. Negative times are
					// rejected later by IsNewCts.
					if (serverTime != null && (serverTime != 0 || serverTime == null)) {
						int intTime = (int)serverTime;

						// The entry is added only if neither the timestamp nor the chatroom id is
						// already present.
						if (this.IsNewCts (intTime, chatroomId)) {
							// Works as a three-entry queue of timestamp:chatroomId strings that
							// drops the oldest insertion when full.
							if (CTS.Count < 3) {
								CTS.Add (intTime + ":" + chatroomId);
							} else {
								CTS.RemoveAt (0);
								CTS.Add (intTime + ":" + chatroomId);
							}
						}
					}
				}

				public List<int> GetCtsTimestamps ()
				{
					List<int> timestamps = new List<int> ();

					if (CTS != null) {
						for (int i = 0; i < CTS.Count; i++) {
							// Reads the text before the first colon; an entry whose first part is
							// not a number makes Convert.ToInt32 throw.
							timestamps.Add (Convert.ToInt32 (CTS [i].Split (':') [0])); //timestamps
						}
					}
					// Sorted ascending, so the earliest time comes first.
					timestamps.Sort ((int a, int b) => a.CompareTo (b));	
					return timestamps;
				}

				public List<string> GetCtsChatroomIds ()
				{
					List<string> chatroomIds = new List<string> ();

					if (CTS != null) {
						for (int i = 0; i < CTS.Count; i++) {
							// Only the segment between the first and second colon is taken as the
							// chatroom id.
							chatroomIds.Add (CTS [i].Split (':') [1]); //chatroomId
						}
					}
		
					return chatroomIds;
				}

				public List<int> GetCtsChatroomId_Sections ()
				{
					List<int> chatroomIdsSections = new List<int> ();

					if (CTS != null) {
						for (int i = 0; i < CTS.Count; i++) {
							// Reads the part of the chatroom id after its first underscore as a
							// number, so the entry 100:abc_3 gives 3. An id without an underscore
							// makes the indexing throw.
							chatroomIdsSections.Add (Convert.ToInt32 (CTS [i].Split (':') [1].Split ('_') [1])); //chatroomId.section
						}
					}

					return chatroomIdsSections;
				}

				public static SaveState MakeFor (User user, int index, int day, string route, string startTime, long startTimestamp, string chatroomName)
				{
					// A fresh slot uses the start time as its first save time and begins with
					// empty timestamp lists.
					SaveState saveState = new SaveState () {
						CreatedBy = user.ID,
						Day = day,
						Index = index,
						Route = route,
						UTCStartTime = startTime,
						UTCSaveTime = startTime,
						GameStartTimestamp = startTimestamp,
						SlotName = chatroomName,
						ChatroomTimestamps = new List<int> (),
						CTS = new List<string> ()
					};

					saveState.SetId (user.ID, index);
					return saveState;
				}

				public static SaveState MakeFor (User user, int index, int day, string slotName, SaveState oldSaveState)
				{ //modifies some of the properties to indicate when the most recent session happened

					// Carries progress data over from oldSaveState and stamps a new save time.
					// Both timestamp lists are shared by reference, and S3KeyName and
					// PreviousS3KeyName are left unset.
					SaveState saveState = new SaveState () {
						CreatedBy = user.ID,
						Day = day,
						Index = index,
						Route = oldSaveState.Route,
						SlotName = slotName,
						UTCStartTime = oldSaveState.UTCStartTime,
						GameStartTime = oldSaveState.GameStartTime,     
						GameStartTimestamp = oldSaveState.GameStartTimestamp,     
						UTCSaveTime = RealTime.GetUtcNowString (true),
						MinutesSkipped = oldSaveState.MinutesSkipped,
						HasUnopenedChatrooms = oldSaveState.HasUnopenedChatrooms,
						PurchasedDays = oldSaveState.PurchasedDays,
						UnopenedCheckpointTime = oldSaveState.UnopenedCheckpointTime,
						LoadDay = oldSaveState.LoadDay,
						ChatroomTimestamps = oldSaveState.ChatroomTimestamps,
						CTS = oldSaveState.CTS
					};

					saveState.SetId (user.ID, index);
					return saveState;
				}

				public static SaveState ConvertLoadedStateToZero (User user, SaveState loadedSaveState)
				{
					// The resulting S_ID ends in _0.
					int saveAt = 0;
					return MakeFor (user, saveAt, loadedSaveState.Day, loadedSaveState.SlotName, loadedSaveState); //always override the requested save index with 0
				}

				public static SaveState InitFromRemoteDocument (Dictionary<string, Amazon.DynamoDBv2.Model.AttributeValue> attributeList)
				{
					// Fills a state from a raw attribute map. Unknown names are skipped, absent
					// attributes keep their defaults, a null string becomes empty and a null
					// number becomes 0.
					SaveState saveState = new SaveState ();

					foreach (KeyValuePair<string, Amazon.DynamoDBv2.Model.AttributeValue> kvp in attributeList) {
						string attributeName = kvp.Key;
						Amazon.DynamoDBv2.Model.AttributeValue value = kvp.Value;

						if (attributeName == "S_ID") {
							saveState.S_ID = value.S != null ? value.S : string.Empty;
						}

						if (attributeName == "CreatedBy") {
							saveState.CreatedBy = value.S != null ? value.S : string.Empty;
						}

						if (attributeName == "Day") {
							saveState.Day = value.N != null ? int.Parse (value.N) : 0;
						}

						if (attributeName == "Index") {
							saveState.Index = value.N != null ? int.Parse (value.N) : 0;
						}

						if (attributeName == "Route") {
							saveState.Route = value.S != null ? value.S : string.Empty;
						}

						if (attributeName == "SlotName") {
							saveState.SlotName = value.S != null ? value.S : string.Empty;
						}

						if (attributeName == "UTCStartTime") {
							saveState.UTCStartTime = value.S != null ? value.S : string.Empty;
						}

						if (attributeName == "GameStartTime") {
							saveState.GameStartTime = value.S != null ? value.S : string.Empty;
						}

						if (attributeName == "GameStartTimestamp") {
							saveState.GameStartTimestamp = value.N != null ? int.Parse (value.N) : 0;
						}

						if (attributeName == "UTCSaveTime") {
							saveState.UTCSaveTime = value.S != null ? value.S : string.Empty;
						}

						if (attributeName == "MinutesSkipped") {
							saveState.MinutesSkipped = value.N != null ? int.Parse (value.N) : 0;
						}

						if (attributeName == "HasUnopenedChatrooms") {
							saveState.HasUnopenedChatrooms = value.BOOL;
						}

						if (attributeName == "PurchasedDays") {
							saveState.PurchasedDays = value.N != null ? int.Parse (value.N) : 0;
						}

						if (attributeName == "UnopenedCheckpointTime") {
							saveState.UnopenedCheckpointTime = value.S != null ? value.S : string.Empty;
						}

						if (attributeName == "S3KeyName") {
							saveState.S3KeyName = value.S != null ? value.S : string.Empty;
						}

						if (attributeName == "PreviousS3KeyName") {
							saveState.PreviousS3KeyName = value.S != null ? value.S : string.Empty;
						}

						// The stored ElapsedDays value is read into LoadDay; a missing or
						// non-numeric value leaves LoadDay unchanged.
						if (attributeName == "ElapsedDays") {
							int val;
							bool isSuccess = int.TryParse (value.N, out val);
					
							if (isSuccess)
								saveState.LoadDay = val;
						}

						if (attributeName == "ChatroomTimestamps") {
							saveState.ChatroomTimestamps = new List<int> ();

							if (value.L != null)
							{
								// Keeps only parseable, positive, distinct numbers, in their
								// stored order.
								foreach (Amazon.DynamoDBv2.Model.AttributeValue item in value.L) {
									int val;
									bool isSuccess = int.TryParse (item.N, out val);

									if (isSuccess)
										if (val > 0) {
											if (!saveState.ChatroomTimestamps.Contains (val) && val > 0) {
												saveState.ChatroomTimestamps.Add (val);
											}
										}
								}
							}
						}

						if (attributeName == "CTS") {
							saveState.CTS = new List<string> ();

							if (value.L != null) {
								foreach (Amazon.DynamoDBv2.Model.AttributeValue item in value.L) {

						
									// An entry is kept when its timestamp part is positive and the
									// full string is not already present.
									if (item.S != string.Empty) {
										int timestamp = System.Convert.ToInt32 (item.S.Split (':') [0]);
								
										if (!saveState.CTS.Contains (item.S) && timestamp > 0) {
											saveState.CTS.Add (item.S);
										}
									}
								}
							}
						}
					}

					return saveState;
				}

				public override string ToString ()
				{
					// Lists are formatted with their default ToString, which shows the type name,
					// not the items.
					return string.Format ("[SaveState: S_ID={0}, CreatedBy={1}, Day={2}, Index={3}, Route={4}," +
					"SlotName={5}, UTCStartTime={6}, GameStartTime={7}, GameStartTimestamp={8}, UTCSaveTime={9}," +
					"MinutesSkipped={10}, HasUnopenedChatrooms={11}, PurchasedDays={12}, UnopenedCheckpointTime={13}," +
					"S3KeyName={14}, PreviousS3KeyName={15}, LoadDay={16}, ChatroomTimestamps={17}, CTS={18}]", S_ID, CreatedBy, Day, Index, Route,
                        SlotName, UTCStartTime, GameStartTime, GameStartTimestamp, UTCSaveTime, MinutesSkipped, HasUnopenedChatrooms,
                        PurchasedDays, UnopenedCheckpointTime, S3KeyName, PreviousS3KeyName, LoadDay, ChatroomTimestamps, CTS);
				}


				private int CalculateLoadDayDifference (string oldUTCSaveTime)
				{
					DateTime savedLocalTime = Tracker.ConvertUtcToLocalTime (oldUTCSaveTime);
					DateTime actualLocalTime = Tracker.ConvertUtcToLocalTime (RealTime.GetUtcNowString ());

					// Both times are moved onto one fixed date so only the time of day is
					// compared. Saved 23:00 with now 08:00 gives 1, and saved 08:00 with now 23:00
					// gives 0, however many days actually passed.
					DateTime savedLocalTime_zeroDate = new DateTime (2000, 1, 1, savedLocalTime.Hour, savedLocalTime.Minute, savedLocalTime.Second, savedLocalTime.Millisecond);
					DateTime actualLocalTime_zeroDate = new DateTime (2000, 1, 1, actualLocalTime.Hour, actualLocalTime.Minute, actualLocalTime.Second, actualLocalTime.Millisecond);

					if (actualLocalTime_zeroDate >= savedLocalTime_zeroDate)
						return 0;
					else
						return 1;
				}

				private bool IsNewCts(int timestamp, string chatroomId) 
				{

					List<int> timestamps = GetCtsTimestamps ();
					List<string> chatroomIds = GetCtsChatroomIds ();

					// Rejects a non-positive timestamp and any timestamp or chatroom id already in
					// CTS, so a chatroom that is already listed is not added again.
					if (timestamp > 0 && !chatroomIds.Contains (chatroomId) && !timestamps.Contains (timestamp)) {
						return true;
					}

					return false;
				}
			}
		}
	}
}
