/*
 * Keeps one player's account data in memory and moves it between the device, DynamoDB and S3. The
 * data covers the User record, the lifetime guest, photo, chat and phone records, save slots,
 * scripts, emails, texts and hearts. Login runs a chain of async steps: reload the user, check the
 * time zone and a free max-speed grant, load guests, load photos, then restore slot zero from disk
 * or from S3. Most cloud results are queued back onto MainThread before callbacks run. Failures
 * usually show a retry popup that reruns the whole operation from its start. Local saves write a
 * copy, verify it, then replace the live files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using Ionic.Zip;

using Amazon;
using Amazon.DynamoDBv2;
using Amazon.DynamoDBv2.DataModel;
using Amazon.DynamoDBv2.Model;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.Runtime;
using Amazon.CognitoIdentity;

using Mystic;
using Mystic.Control;
using Mystic.Layout;
using Mystic.Localization;
using Mystic.Component;
using Mystic.EmailBox;
using Mystic.Phone;
using Mystic.Config;
using Mystic.Cloud.Save;
using Mystic.ChatroomList;
using Mystic.DayList;
using Mystic.TimeZone;
using Mystic.Storage;
using Mystic.Storage.Persistent;
using Mystic.Threading;
using Mystic.Native;
using Mystic.Native.Photo;
using Mystic.WebService;
using Mystic.Cloud.SubManager;
using Arbiter = Mystic.Storage.Persistent.Arbiter;
using PhoneCall = Mystic.Cloud.Save.PhoneCall;

namespace Mystic.Cloud.Client
{
	public class Player
	{
		public User User { get; set; }

		public MetaData MetaData { get; set; }

		public bool joinReward { get; private set; }

		public bool UserIsDirty { get; set; }

		private Heart heart;

		/// <summary>
		/// The getter builds a Heart through Heart.MakeFor on first read when none is held, so
		/// reads never return null. Setting null makes the next read build a fresh one.
		/// </summary>
		public Heart Heart
		{
			get
			{
				if (heart == null)
				{
					heart = Heart.MakeFor();
				}
				return heart;
			}

			set { heart = value; }
		}

		private List<SaveState> saveStates = new List<SaveState>();

		public List<SaveState> SaveStates 
		{
			get 
			{
				return saveStates;
			}

			set 
			{
				saveStates = value;
			}
		}

		private List<Script> scripts = new List<Script>();

		public List<Script> Scripts
		{
			get
			{
				return scripts;
			}

			set
			{
				scripts = value;
			}
		}

		private List<TextMessage> textMessages = new List<TextMessage>();

		public List<TextMessage> TextMessages
		{
			get
			{
				return textMessages;
			}

			set
			{
				textMessages = value;
			}
		}

		private List<Email> emails = new List<Email>();

		public List<Email> Emails
		{
			get
			{
				return emails;
			}

			set
			{
				emails = value;
			}
		}

		public List<PhoneCall> CallHistory { get; set;}

		public LifeTimePhone LTCallHistory { get; set;}

		public List<LifeTimePhone> LTCallHistories { get; set;}

		public LifeTimeGuest LTGuest { get; set; }

		public LifeTimePhoto LTPhoto { get; set; }

		/// <summary>
		/// The most recently loaded lifetime chat record. LoadRemoteLifeTimeChatAsync replaces it
		/// only when a remote item is found; otherwise the earlier value stays.
		/// </summary>
		private LifeTimeChat ltChat = new LifeTimeChat();

		private List<LifeTimeChat> ltChats = new List<LifeTimeChat>();

		public List<LifeTimeChat> LTChats
		{
			get
			{
				return ltChats;
			}

			set
			{
				ltChats = value;
			}
		}

		public LifeTimeChat LTChat
		{
			get
			{
				return this.ltChat;
			}

			set
			{
				this.ltChat = value;
			}
		}

		private SaveState saveState;

		public SaveState CurrentSaveState
		{
			get
			{
				return saveState;
			}

			set
			{
				saveState = value;
			}
		}

		public Script CurrentScript { get; set; }

		public TextMessage CurrentTextMessage { get; set; }

		public int MX_Count { get; set; }

		/// <summary>
		/// The AWS clients are built before anything else, because every load and save below goes
		/// through them. Cloud loading starts only when Manager.runLoginProcess is set, and the
		/// callback is passed down the whole login chain to run at its end.
		/// </summary>
		public Player(string userId, DeveloperAuthenticationCredentials awsCredentials, System.Action callback)
		{
			CallHistory = new List<PhoneCall>();
			LTCallHistories = new List<LifeTimePhone>();
			LTCallHistory = new LifeTimePhone();

			s3Client = new AmazonS3Client(awsCredentials, RegionEndpoint.USEast1);
			dynamoDbClient = new AmazonDynamoDBClient(awsCredentials, RegionEndpoint.USEast1);
			// V2 conversion changes how the DynamoDB context maps .NET types such as lists and
			// booleans to DynamoDB attributes. Every SaveAsync and LoadAsync here goes through
			// this one context.
			dynamoDbContext = new DynamoDBContext(dynamoDbClient, new DynamoDBContextConfig() { Conversion = DynamoDBEntryConversion.V2 });

			if (Manager.runLoginProcess)
			{
				LoadCloudData(userId, callback);
			}
		}

		#region Script

		/// <summary>
		/// Returns true when no prologue script is stored; otherwise returns the inverse of its
		/// Seen flag. The first script whose name matches either the part of PROLOGUE before its
		/// first underscore or PROLOGUE_SHORT, ignoring case, is the one used. That script also has
		/// its Selects and VNSelects cleared as a side effect.
		/// </summary>
		public bool CanSeeModeSelect()
		{
			bool canSeeModeSelect = true;
			Script prologue = null;
			foreach (Script script in Scripts)
			{
				if (script != null && script.Name != null)
				{
					if (script.Name.Equals(Config.Constants.SCRIPT.PROLOGUE.Split(new char[]{ '_' })[0], System.StringComparison.OrdinalIgnoreCase) ||
						script.Name.Equals(Config.Constants.SCRIPT.PROLOGUE_SHORT, System.StringComparison.OrdinalIgnoreCase))
					{
						canSeeModeSelect = !script.Seen;
						prologue = script;
						break;
					}
				}
			}

			if (prologue != null)
			{
				int pos = Scripts.IndexOf(prologue);
				prologue.Selects = null;
				prologue.VNSelects = null;
				Scripts[pos] = prologue;
			}

			return canSeeModeSelect;
		}


		public void AppendScript(Script s)
		{
			if (s != null)
			{
				Scripts.Add(s);
			}
		}

		/// <summary>
		/// Matches are collected first and removed afterwards, because removing from Scripts while
		/// the foreach enumerates it would throw. Any script whose name contains "_extra" is
		/// removed.
		/// </summary>
		public void RemoveExtraScript()
		{
			List<Script> extras = new List<Script>();

			if (Scripts != null)
			{
				foreach (Script script in Scripts)
				{
					if (script.Name.Contains("_extra"))
					{
						extras.Add(script);
					}
				}
			}

			if (extras != null)
			{
				for (int i = 0; i < extras.Count; i++)
				{
					DetachScript(extras[i]);
				}
			}

		}

		public void DetachScript(Script s)
		{
			Scripts.Remove(s);
		}

		public void AppendTextMessage(TextMessage t)
		{
			textMessages.Add(t);
		}

		public List<string> GetScriptSections(Archive.Script script)
		{
			return GetScriptSections(script.Name);
		}

		public List<string> GetScriptSections(string scriptName)
		{
			// The names are compared in lower case, and the sections are sorted as integers, not
			// as strings. For example, sections "10", "2" and "1" come back as 1, 2, 10. A section
			// that is not numeric makes int.Parse throw while the result is enumerated.
			IEnumerable<string> sections = Scripts
				.Where(s => s.Name.ToLower() == scriptName.ToLower())
				.OrderBy(s => int.Parse(s.Section))
				.Select(s => s.Section);
			
			return new List<string>(sections);
		}

		public void SetBuyCallCardSuccessAction(System.Action successAction)
		{
			callCardCallback = successAction;
		}

		public bool HasCloudSaveDataFor(string scriptName, string scriptSection)
		{
			List<string> sections = GetScriptSections(scriptName);

			return sections.Contains(scriptSection);
		}

		/// <summary>
		/// Partyrooms are skipped, so they always report false. Other chatrooms match on Seen, the
		/// exact section and the exact archive script name.
		/// </summary>
		public bool HasSeenChatroom(Chatroom chatroom)
		{
			Script seenChatroomScript = null;

			if (!(chatroom is Partyroom))
			{
				// Default Chatroom that has seen section
				seenChatroomScript = Scripts
					.Where(s => s.Seen && s.Section == chatroom.Section && s.Name == chatroom.ArchiveScript.Name)
					.FirstOrDefault();
			}

			return seenChatroomScript != null;
		}

		/// <summary>
		/// Forfeited scripts never count. A partyroom counts when its section was seen under either
		/// its NormalEnding or its GoodEnding script name.
		/// </summary>
		public bool HasParticipatedInChatroom(Chatroom chatroom)
		{
			Script seenChatroomScript = null;

			if (chatroom is Partyroom)
			{
				//Partyroom that has forfeited. Partyrooms uses Normal and Good only.
				Partyroom partyroom = chatroom as Partyroom;
				seenChatroomScript = Scripts
					.Where(s => s.Seen && !s.Forfeited
						&& s.Section == partyroom.Section
						&& (s.Name == partyroom.NormalEnding.Name || s.Name == partyroom.GoodEnding.Name)
					)
					.FirstOrDefault();
			}
			else
			{
				// Default Chatroom that has seen section
				seenChatroomScript = Scripts
					.Where(s => s.Seen && !s.Forfeited && s.Section == chatroom.Section && s.Name == chatroom.ArchiveScript.Name)
					.FirstOrDefault();
			}

			return seenChatroomScript != null;
		}

		#endregion


		#region LifeTime Models

		/// <summary>
		/// Returns how many emails were newly added. Indices that already have an email are
		/// skipped. A duplicate index in the list is also added only once, because HasEmailAt sees
		/// the email added on its first occurrence.
		/// </summary>
		public int UnlockEmailsByGuestIds(List<int> indices)
		{
			int addedCounter = 0;
			
			foreach (int i in indices)
			{
				if (!HasEmailAt(i))
				{
					Email email = Email.MakeFor(i);
					Emails.Add(email);
					addedCounter++;
				}
			}

			return addedCounter;
		}

		/// <summary>
		/// Each index is marked without the participation or reward flag. Each call also saves when
		/// it completes, and a final save runs after the loop. SaveIfGuestDirty does nothing when
		/// the flag is already clear, so repeated calls only write while changes are pending.
		/// </summary>
		public void UnlockLifeTimeGuestsByIds(List<int> indices)
		{
			foreach (int index in indices)
			{
				SaveLifeTimeGuest(index, false, false, () => SaveIfGuestDirty());
			}

			SaveIfGuestDirty();
		}

		/// <summary>
		/// Replaces LTPhoto with whatever the cloud returns, which can be null when no item exists.
		/// </summary>
		public void LoadLifeTimePhoto()
		{
			LoadAsync<LifeTimePhoto>(User.ID, cloudLtPhoto => {
				this.LTPhoto = cloudLtPhoto;
			});
		}

		/// <summary>
		/// The NPC name is lowercased before lookup, so callers may pass it in any case.
		/// </summary>
		public void SaveLifeTimeGuest(string npcName, bool participation = false, bool reward = false, System.Action successAction = null)
		{
			npcName = npcName.ToLower();
			int index = Mystic.Config.Arbiter.GetGuestIndexByName(npcName);

			SaveLifeTimeGuest(index, participation, reward, successAction);
		}

		/// <summary>
		/// Indexes RewardReceived directly, so LTGuest must already be loaded and the name must
		/// resolve to a valid index.
		/// </summary>
		public bool GetLifeTimeGuestRewardState(string npcName)
		{
			npcName = npcName.ToLower();
			int index = Mystic.Config.Arbiter.GetGuestIndexByName(npcName);

			return LTGuest.RewardReceived[index];
		}

		/// <summary>
		/// Guest levels here are 0, 1 and 2, and they only ever move up. When no record is held, a
		/// new one is made and the level is set straight to 1, or to 2 when participation is true.
		/// Otherwise the level is raised inside the load callback: 0 becomes 1, and 1 becomes 2
		/// when participation is true. The changes only mark guestIsDirty; SaveIfGuestDirty does
		/// the write.
		/// </summary>
		public void SaveLifeTimeGuest(int index, bool participation = false, bool reward = false, System.Action successAction = null)
		{
			if (this.LTGuest == null)
			{
				this.LTGuest = LifeTimeGuest.MakeFor(User);
				this.LTGuest.Guests[index] = participation ? 2 : 1;
				if (reward)
					this.LTGuest.RewardReceived[index] = true;
				guestIsDirty = true;

				if (successAction != null)
					successAction();
			}
			else
			{
				// The changes are applied to the in-memory LTGuest once the load completes, so
				// successAction runs after the network round trip.
				Manager.Player.LoadAsync<LifeTimeGuest>(Manager.Player.User.ID, cloudLtGuest => {
					if (this.LTGuest.Guests[index] == 0)
					{
						this.LTGuest.Guests[index] = 1;
						guestIsDirty = true;
					}

					if (participation && this.LTGuest.Guests[index] == 1)
					{
						this.LTGuest.Guests[index] = 2;
						guestIsDirty = true;
					}

					if (reward)
					{
						this.LTGuest.RewardReceived[index] = true;
						guestIsDirty = true;
					}

					if (successAction != null)
					{
						successAction();
					}
				});
			}
		}

		/// <summary>
		/// Keeps the last six characters of id and parses them as an integer. The first loop reads
		/// them backwards and the second reverses them again, so their order is restored. For
		/// example, "room_000123" gives "000123", which becomes "123". The id needs at least six
		/// trailing digits, or the indexing or the conversion throws.
		/// </summary>
		public string ChangeUniqueId(string id)
		{
			string packedIndex = string.Empty;
			for (int i=id.Length-1; i > id.Length-7; i--)
			{
				packedIndex += id[i];
			}
			string restIndex = packedIndex;
			packedIndex = string.Empty;
			for(int i=restIndex.Length-1; i > restIndex.Length - 7; i--)
			{
				packedIndex += restIndex[i];
			}
			return (System.Convert.ToInt32(packedIndex)).ToString();
		}

		/// <summary>
		/// The day's chatroom count and the selected room are read before the async load, so later
		/// navigation does not change what is recorded. The remote record is looked up by the key
		/// userId_scriptName. Each select is reduced to its last six digits as an integer, the same
		/// way ChangeUniqueId does it, and lowercased. It is added to the record only if it is not
		/// already there. The participation or absence string is then updated and the record is
		/// saved, with retries.
		/// </summary>
		public void UnlockLifeTimeChatsAsync(string scriptName, List<string> scriptSelects = null, bool participation = true, System.Action successCallback = null)
		{
			LifeTimeChat ltToUpdate = null;
			int dayCount = Mystic.DayList.ListResolver.SelectedDay.Chatrooms.Length;
			Chatroom currentChatroom = Mystic.ChatroomList.ListResolver.SelectedRoom;

			LoadRemoteLifeTimeChatAsync(Manager.Player.User.ID, scriptName, cloudLtChat => {

				this.ltChat = cloudLtChat;
				// LoadRemoteLifeTimeChatAsync leaves LTChat unchanged when nothing is found. The
				// name check stops a record left over from another script from being reused.
				if (ltChat != null && ltChat.SID != null && ltChat.GetScriptName().Equals(scriptName, System.StringComparison.OrdinalIgnoreCase) )
				{
					ltToUpdate = ltChat;
				}
				
				if (scriptSelects != null)
				{

					// ToList gives a snapshot to enumerate while scriptSelects is written by
					// index. The caller's list is changed in place. Because IndexOf returns the
					// first match, two equal selects both resolve to the first position.
					foreach(string sel in scriptSelects.ToList())
					{
						string packedIndex = string.Empty;
						int index = scriptSelects.IndexOf(sel);
						for (int i=sel.Length-1; i > sel.Length-7; i--)
						{
							packedIndex += sel[i];
						}
						string restIndex = packedIndex;
						packedIndex = string.Empty;
						for(int i=restIndex.Length-1; i > restIndex.Length - 7; i--)
						{
							packedIndex += restIndex[i];
						}
						scriptSelects[index] = (System.Convert.ToInt32(packedIndex)).ToString();
					}
					
				}
				
				if (ltToUpdate != null)
				{
					if (scriptSelects != null)
					{
						foreach (string scriptSel in scriptSelects)
						{
							string sel = scriptSel.ToLower();

							if (!ltToUpdate.Selects.Contains(sel))
							{
								ltToUpdate.Selects.Add(sel);
							}
						}
					}
					//if chatroom exist save user's participation status to lifetime chat
					if (currentChatroom != null && dayCount != 0)
					{
						// Chatroom sections are 1-based, and the participation string is 0-based,
						// so section "3" updates position 2.
						int currentSection = Convert.ToInt32(currentChatroom.Section) - 1;
						ltToUpdate = SaveParticipationStatus(currentSection, dayCount, participation, ltToUpdate);
					}
					MultiAttemptSaveAsync<LifeTimeChat>(ltToUpdate, successCallback);
				}
				else
				{
					// A new record takes the select list and the day count from MakeFor. Unlike
					// the existing-record path, it does not require dayCount to be non-zero before
					// updating participation.
					ltToUpdate = LifeTimeChat.MakeFor(User, scriptName, scriptSelects, dayCount);
					//if chatroom exist save user's participation status to lifetime chat
					if (currentChatroom != null)
					{
						int currentSection = Convert.ToInt32(currentChatroom.Section) - 1;
						ltToUpdate = SaveParticipationStatus(currentSection, dayCount, participation, ltToUpdate);
					}
					MultiAttemptSaveAsync<LifeTimeChat>(ltToUpdate, successCallback);
				}
			});
		}

		public void SetMaxChatSpeedCallback(System.Action action)
		{
			maxChatSpeedCallback = action;
		}
		#endregion

		/// <summary>
		/// Rebuilds either the Participation or the Absent string, one character per position of
		/// Absent. The given section is set to '1', and every other position is copied from the
		/// string being updated. For example, Absent "000" with section 1 and Participation false
		/// gives "010". Both strings are assumed to be at least as long as Absent.
		/// </summary>
		LifeTimeChat SaveParticipationStatus(int section, int dayCount, bool Participation, LifeTimeChat ltsToUpdate)
		{
			string allSection = string.Empty;
			for (int i = 0; i < ltsToUpdate.Absent.Length; i++)
			{
				if (i == section)
				{
					allSection += "1";
				}
				else
				{
					if (Participation)
					{
						allSection += ltsToUpdate.Participation[i];
					}
					else
					{
						allSection += ltsToUpdate.Absent[i];
					}
				}
				
			}

			if (Participation)
			{
				ltsToUpdate.Participation = allSection;
			}
			else
			{
				ltsToUpdate.Absent = allSection;
			}
			return ltsToUpdate;
		}

		private bool HasEmailAt(int index)
		{
			foreach (Email e in Emails)
			{
				if (e.Index == index)
					return true;
			}

			return false;
		}

		public int CalculateRoomDaysOpen()
		{
			return Mystic.DayList.ListResolver.GetDays(true).Count;
		}

		/// <summary>
		/// Local data is cleared first: notifications, the profile photo, PlayerPrefs and the
		/// persistent files. Then the S3 and DynamoDB items are removed. The User row is deleted
		/// last, and the login scene loads only when that delete succeeds; a failure shows a
		/// network popup.
		/// </summary>
		public void DeleteAccountAndData()
		{
			Mystic.Native.Push.Arbiter.CancelAllNotifications();

			Mystic.Native.Photo.Control.DeleteFromDisk(BuildLocalProfilePhotoPath());
			PlayerPrefs.DeleteAll();
			Mystic.Storage.Persistent.Arbiter.DeleteAllData();

			List<string> safeS3Keys = new List<string>();

			// Adds the fixed slot keys 0 through 11 under the save-data directory. The current and
			// previous keys of every save state and of the User are added after them without
			// duplicates, so one batch request covers them all.
			foreach (int i in Enumerable.Range(0, 12))
			{
				string safeS3Key = string.Format("{0}/{1}/{2}.zip", Config.Constants.AWS.S3.DIRECTORY.SAVE_DATA, User.ID, i);
				safeS3Keys.Add(safeS3Key);
			}

			// Add current and previous s3 keys to batch on the way out.
			foreach(SaveState savestate in SaveStates)
			{
				if (!string.IsNullOrEmpty(savestate.S3KeyName) && !safeS3Keys.Contains(savestate.S3KeyName))
					safeS3Keys.Add(savestate.S3KeyName);

				if (!string.IsNullOrEmpty(savestate.PreviousS3KeyName) && !safeS3Keys.Contains(savestate.PreviousS3KeyName))
					safeS3Keys.Add(savestate.PreviousS3KeyName);
			}

			if (!string.IsNullOrEmpty(User.SaveS3KeyName) && !safeS3Keys.Contains(User.SaveS3KeyName))
				safeS3Keys.Add(User.SaveS3KeyName);

			if (!string.IsNullOrEmpty(User.PreviousSaveS3KeyName) && !safeS3Keys.Contains(User.PreviousSaveS3KeyName))
			    safeS3Keys.Add(User.PreviousSaveS3KeyName);
			
			DeleteS3Objects(safeS3Keys);
			DeleteAsync<LifeTimeGuest>(LTGuest.ID);
			DeleteAsync<LifeTimePhoto>(LTPhoto.ID);
			
			if (LTChat != null && !string.IsNullOrEmpty(LTChat.SID))
			{
				DeleteAsync<LifeTimeChat>(LTChat.SID);
			}
			
			
			
			// Deletes the SaveState rows User.ID_0 through User.ID_SLOT_COUNT, inclusive.
			for(int i=0; i<= Constants.SAVE_STATE.SLOT_COUNT; i++)
			{
				DeleteAsync<SaveState> (User.ID + "_" + i);
			}

			Scripts.Clear();
			TextMessages.Clear();
			Emails.Clear();
			CallHistory.Clear();
			Heart = new Heart();
			SessionArbiter.DeleteData();

			DeleteAsync<User>(User.ID, () => {
				Level.LoadLogin();
			}, () => {
				UserInterface.ShowPopup(Translation.Get("general.error_network"));
			});
		}

		/// <summary>
		/// Clears the in-memory progress, then deletes the resolved current S3 key. The other
		/// deletions run only after that one succeeds, and a failure offers a retry of the whole
		/// reset. Slot zero is then recreated as a fresh state on the first common route. The
		/// User's key names are cleared before saving locally, but only when they were set, which
		/// saves one write otherwise.
		/// </summary>
		public void ResetProgress(System.Action successAction)
		{
			UserInterface.ShowAndGetSoftLoadingView(Translation.Get("general.processing"));

			Scripts.Clear();
			TextMessages.Clear();
			Emails.Clear();
			CallHistory.Clear();
			Heart = new Heart();

			SafelyDeleteS3Object(ResolveS3KeyName(), () => {
				// These follow-up deletions pass ignoreCurrent, so keys still referenced by the
				// current state or the User are removed anyway. Keys shared with other save slots
				// are still kept.
				SafelyDeleteS3Object(ResolvePreviousS3KeyName(), null, null, null, true);
				SafelyDeleteS3Object(CurrentSaveState.GetSafeS3Key(User.ID), null, null, null, true);
				SafelyDeleteS3Object(CurrentSaveState.PreviousS3KeyName, null, null, null, true);

				DeleteS3Object(
					string.Format("{0}/{1}/{2}.zip", Config.Constants.AWS.S3.DIRECTORY.SAVE_DATA, User.ID, 0)
				);

				DeleteAsync<SaveState>(User.ID + "_0");
				CurrentSaveState = SaveState.MakeFor(User, 0, 1, Config.Constants.ROUTES.COMMON_1, null, 0, "save data");
				
				Mystic.Native.Push.Arbiter.CancelAllNotifications();
				if (string.IsNullOrEmpty(User.SaveS3KeyName) && string.IsNullOrEmpty(User.PreviousSaveS3KeyName))
				{
					StoreCurrentSaveState(successAction);
				}
				else
				{
					User.SaveS3KeyName = null;
					User.PreviousSaveS3KeyName = null;
					MultiAttemptSaveAsync<User> (User,() => {
						StoreCurrentSaveState(successAction);
					});
				}
			}, () => {
				UserInterface.ShowRetryPopup(Translation.Get("general.error_network"), () => {
					ResetProgress(successAction);
				});
			}, null, true);
		}

		/// <summary>
		/// Each entry's NPC name is trimmed. Base routes are matched exactly, ignoring case, while
		/// the _BAD routes are matched by substring and are case-sensitive. The checks are
		/// independent, not else-if, so a name matching several constants adds to each of them.
		/// Every match also adds the quantity to User.LTH. The User is only marked dirty here;
		/// nothing is saved.
		/// </summary>
		public void IncrementHearts(List<Mystic.Storage.Temporary.Heart> data)
		{
			bool isDirty = false;

			foreach (var i in data)
			{
				string name = i.Npc.Trim();
				int qtd = i.Quantity;

				if (name.Equals(Constants.ROUTES.JUMIN, System.StringComparison.OrdinalIgnoreCase))
				{
					isDirty = true;
					Heart.Jumin += qtd;
					User.LTH += qtd;
				}

				if (name.Contains(Constants.ROUTES.JUMIN_BAD))
				{
					isDirty = true;
					Heart.JuminBad += qtd;
					User.LTH += qtd;
				}

				if (name.Equals(Constants.ROUTES.ZEN, System.StringComparison.OrdinalIgnoreCase))
				{
					isDirty = true;
					Heart.Zen += qtd;
					User.LTH += qtd;
				}

				if (name.Contains(Constants.ROUTES.ZEN_BAD))
				{
					isDirty = true;
					Heart.ZenBad += qtd;
					User.LTH += qtd;
				}

				if (name.Equals(Constants.ROUTES.SEVEN, System.StringComparison.OrdinalIgnoreCase))
				{
					isDirty = true;
					Heart.Seven += qtd;
					User.LTH += qtd;
				}

				if (name.Contains(Constants.ROUTES.SEVEN_BAD))
				{
					isDirty = true;
					Heart.SevenBad += qtd;
					User.LTH += qtd;
				}

				if (name.Equals(Constants.ROUTES.YOOSUNG, System.StringComparison.OrdinalIgnoreCase))
				{
					isDirty = true;
					Heart.Yoosung += qtd;
					User.LTH += qtd;
				}

				if (name.Contains(Constants.ROUTES.YOOSUNG_BAD))
				{
					isDirty = true;
					Heart.YoosungBad += qtd;
					User.LTH += qtd;
				}

				if (name.Equals(Constants.ROUTES.JAEHEE, System.StringComparison.OrdinalIgnoreCase))
				{
					isDirty = true;
					Heart.Jaehee += qtd;
					User.LTH += qtd;
				}

				if (name.Contains(Constants.ROUTES.JAEHEE_BAD))
				{
					isDirty = true;
					Heart.JaeheeBad += qtd;
					User.LTH += qtd;
				}

			}

			if (isDirty)
				UserIsDirty = true;
		}

		/// <summary>
		/// Reloads the User from DynamoDB first, so the count is added to the server value rather
		/// than to a stale local one. The balance before the change is logged, then the tray is
		/// refreshed and the save retries until it succeeds.
		/// </summary>
		public void UpdateHourGlasses(int count, string action = null, string product = null, Action successAction = null, string tranjactionId = null)
		{
			ReloadRemoteUserAsync((User cloudUser) => {

				Loggly.LogNotice(Config.Constants.LOGGLY.NOTICE.TRY_UPDATE_HG, action, product, tranjactionId);

				User = cloudUser;
				Loggly.SavePretransactionHourglasses(User.Hourglass);
				User.Hourglass += count;
				
				Tray.RefreshHourglassDisplay(User.Hourglass);
				
				SaveUserTransactionUntilSuccess(User, action, product, successAction);
			});
		}

		/// <summary>
		/// Changes only the in-memory User; nothing is saved here.
		/// </summary>
		public void IncrementHourglasses(int count)
		{
			User.Hourglass += count;

			GameObject trayObject = GameObject.Find("Tray");
		
			if (trayObject != null)
			{
				trayObject.GetComponent<Tray>().SetHourGlassAmount(0);
			}
		}

		/// <summary>
		/// A failure shows a retry popup that resubmits the same User object. The hourglass log
		/// entry is written only after DynamoDB confirms the save.
		/// </summary>
		public void SaveUserTransactionUntilSuccess(User cloudUser, string action = null, string product = null, System.Action successAction = null)
		{
			SaveAsync<User> (cloudUser, () => {
				Loggly.LogHourglass(cloudUser.Hourglass, action, product);
				if (successAction != null)
					successAction();
			}, () => {
				UserInterface.ShowRetryPopup(Translation.Get("general.error_network"), () => {
					SaveUserTransactionUntilSuccess(cloudUser, action, product, successAction);
				});
			});
		}

		/// <summary>
		/// npcIndex starts at -2 and takes the last matching position in CHARACTERS. If no name
		/// matches, the rewrite methods change no character, UserIsDirty stays false and
		/// SaveIfDirty skips the write. The dirty flag is cleared first, so only changes made by
		/// this ending decide whether the User is saved.
		/// </summary>
		public void UpdateEnding(string currentScriptName, string npcName, string endType, System.Action successAction, System.Action failedAction)
		{
			string [] chars = Constants.NAMES.CHARACTERS;
			string endingData = string.Empty;
			int npcIndex = -2;
			UserIsDirty = false;

			for (int i=0; i<chars.Length; i++)
			{
				if (npcName == chars[i])
					npcIndex = i;
			}

			ReloadRemoteUserAsync((User cloudUser) => {
				User = cloudUser;
		
				if (endType == "normal")
				{
					endingData = Manager.Player.User.NRC;
				}
				else if (endType == "good")
				{
					endingData = Manager.Player.User.RC;
				}
				else if (endType == "bad")
				{
					endingData = Manager.Player.User.BRC;
				}

				// Any endType other than "normal" or "good" takes the bad-ending path, and
				// endingData stays empty unless the type is "bad".
				if (endType == "normal" || endType == "good")
				{
					GoodOrNormalEndingRewrite(endType, endingData, npcIndex);
				}
				else
				{
					BadEndingRewrite(endType, endingData, npcIndex, npcName, currentScriptName);
				}

				SaveIfDirty(successAction, failedAction);
			});

		}

		/// <summary>
		/// Copies endingData and sets the character at npcIndex to '1'. For example, "00000" with
		/// npcIndex 2 gives "00100". Only NRC or RC is written back, chosen by endType.
		/// </summary>
		public void GoodOrNormalEndingRewrite(string endType, string endingData, int npcIndex)
		{
			string editedData = string.Empty;

			for(int j = 0; j < endingData.Length; j ++)
			{
				if(endType == "normal" || endType == "good")
				{
					if (j == npcIndex)
					{
						editedData += "1";
						UserIsDirty = true;
					}
					else
					{
						editedData += endingData[j];
					}
				}
			}

			if (endType == "normal")
				Manager.Player.User.NRC = editedData;
			else if (endType == "good")
				Manager.Player.User.RC = editedData;
		}

		/// <summary>
		/// BRC holds one segment per route, separated by '/'. The route index is npcIndex + 1.
		/// Names containing "c" use route 0, with script 0 for "c1" and script 1 otherwise. For
		/// other names, every bad-script suffix is tested and the last one contained in
		/// currentScriptName wins. For example, "x_b2_r" matches "b", "b2" and "b2_r", and ends at
		/// index 4.
		/// </summary>
		public void BadEndingRewrite(string endType, string endingData, int npcIndex, string npcName, string currentScriptName)
		{
			string [] badScripts = new string [5] { "b", "b_r", "b2", "b3", "b2_r" };
			string editedData = string.Empty;
			int badScriptIndex = -1;
			int TargetRouteIndex = -1;

			// BRC is cleared before the rebuild, and every segment is appended back, so the result
			// keeps the same number of segments. For example, "000/00000/00000" with route 1 and
			// script 2 becomes "000/00100/00000".
			Manager.Player.User.BRC = String.Empty;
			TargetRouteIndex = npcIndex + 1;
			// check if mystic or vanderwood
			if (npcName.Contains("c"))
			{
				TargetRouteIndex = 0;
				if (npcName == "c1")
					badScriptIndex = 0;
				else
					badScriptIndex = 1;
			}
			else
			{
				for(int k = 0; k < badScripts.Length; k ++)
				{
					if(currentScriptName.Contains(badScripts[k]))
						badScriptIndex = k;
				}
			}

			string[] splittedEndingDataRoutes = endingData.Split('/');
			string userDataRoute = string.Empty;

			// get old Bad User Route data
			if (TargetRouteIndex > -1)
				userDataRoute = splittedEndingDataRoutes[TargetRouteIndex];
			
			//Process the BAdScriptIndex
			for(int j = 0; j < userDataRoute.Length; j ++)
			{
				//modify
				if (badScriptIndex == j)
				{
					editedData += "1";
					UserIsDirty = true;
				}
				else
				{
					editedData += userDataRoute[j];
				}
			}

			//Build the User Bad Data
			for (int i = 0; i < splittedEndingDataRoutes.Length; i ++)
			{
				if(TargetRouteIndex == i)
				{					
					Manager.Player.User.BRC += editedData;
					UserIsDirty = true;
				}
				else
				{
					Manager.Player.User.BRC += splittedEndingDataRoutes[i];
				}
				
				if (i < splittedEndingDataRoutes.Length-1)
					Manager.Player.User.BRC += "/";
			}
		}

		public void UpdateChatSpeedState()
		{
			User.CS = true;
			UserIsDirty = true;
		}

		/// <summary>
		/// Saves the User only while UserIsDirty is set, and clears the flag only after DynamoDB
		/// confirms. On failure a supplied failAction replaces the default retry popup. When
		/// nothing is dirty, successAction is still queued on MainThread, so callers continue
		/// either way.
		/// </summary>
		public void SaveIfDirty(System.Action successAction = null, System.Action failAction = null)
		{
			if (UserIsDirty)
			{
				SaveAsync<User>(User, () => {
					UserIsDirty = false;

					if (successAction != null)
						successAction();

				}, () => {
					if (failAction != null)
						failAction();
					else
						UserInterface.ShowRetryPopup(Translation.Get("general.error_network"), () => {
							SaveIfDirty(successAction, failAction);
						});
				});
			}
			else
			{
				MainThread.EnqueueAction(successAction);
			}
		}

		/// <summary>
		/// The flag is cleared as soon as the save starts, and the failure callback sets it again.
		/// Calls made while a save is in flight therefore write only if something new was marked.
		/// </summary>
		public void SaveIfGuestDirty(System.Action callback = null)
		{
			if (guestIsDirty)
			{
				SaveAsync<LifeTimeGuest>(LTGuest, callback, () => { guestIsDirty = true; });
				guestIsDirty = false;
			}
		}

		/// <summary>
		/// Names that do not resolve to an image index are skipped. An entry changes only from
		/// LOCKED to UNLOCKED, so names already unlocked cause no write. A single save of LTPhoto
		/// covers all the names in the list.
		/// </summary>
		public void UnlockPhotosAsync(List<string> photoNames)
		{
			bool isDirty = false;

			foreach (string photoName in photoNames)
			{
				int index = Mystic.Config.Arbiter.GetImageIndexByName(photoName);
				string type = Mystic.Config.Arbiter.GetImageTypeByName(photoName);

				if (index != -1)
				{
					if (type.Equals(Constants.PHOTO_ALBUM.TYPE.JUMIN, System.StringComparison.OrdinalIgnoreCase))
					{
						if (LTPhoto.Jumin [index] == Constants.PHOTO_ALBUM.STATUS.LOCKED)
						{
							isDirty = true;
							LTPhoto.Jumin [index] = Constants.PHOTO_ALBUM.STATUS.UNLOCKED;
						}
					}
					else if (type.Equals(Constants.PHOTO_ALBUM.TYPE.ZEN, System.StringComparison.OrdinalIgnoreCase))
					{
						if (LTPhoto.Zen[index] == Constants.PHOTO_ALBUM.STATUS.LOCKED)
						{
							isDirty = true;
							LTPhoto.Zen[index] = Constants.PHOTO_ALBUM.STATUS.UNLOCKED;
						}
					}
					else if (type.Equals(Constants.PHOTO_ALBUM.TYPE.SEVEN, System.StringComparison.OrdinalIgnoreCase))
					{
						if (LTPhoto.Seven[index] == Constants.PHOTO_ALBUM.STATUS.LOCKED)
						{
							isDirty = true;
							LTPhoto.Seven[index] = Constants.PHOTO_ALBUM.STATUS.UNLOCKED;
						}
					}
					else if (type.Equals(Constants.PHOTO_ALBUM.TYPE.YOOSUNG, System.StringComparison.OrdinalIgnoreCase))
					{
						if (LTPhoto.Yoosung[index] == Constants.PHOTO_ALBUM.STATUS.LOCKED)
						{
							isDirty = true;
							LTPhoto.Yoosung[index] = Constants.PHOTO_ALBUM.STATUS.UNLOCKED;
						}
					}
					else if (type.Equals(Constants.PHOTO_ALBUM.TYPE.JAEHEE, System.StringComparison.OrdinalIgnoreCase))
					{
						if (LTPhoto.Jaehee[index] == Constants.PHOTO_ALBUM.STATUS.LOCKED)
						{
							isDirty = true;
							LTPhoto.Jaehee[index] = Constants.PHOTO_ALBUM.STATUS.UNLOCKED;
						}
					}
					else if (type.Equals(Constants.PHOTO_ALBUM.TYPE.V, System.StringComparison.OrdinalIgnoreCase))
					{
						if (LTPhoto.V[index] == Constants.PHOTO_ALBUM.STATUS.LOCKED)
						{
							isDirty = true;
							LTPhoto.V[index] = Constants.PHOTO_ALBUM.STATUS.UNLOCKED;
						}
					}
					else if (type.Equals(Constants.PHOTO_ALBUM.TYPE.COMMON, System.StringComparison.OrdinalIgnoreCase))
					{
						if (LTPhoto.Common[index] == Constants.PHOTO_ALBUM.STATUS.LOCKED)
						{
							isDirty = true;
							LTPhoto.Common[index] = Constants.PHOTO_ALBUM.STATUS.UNLOCKED;
						}
					}
				}
			}

			if (isDirty)
			{
				SaveAsync<LifeTimePhoto>(LTPhoto);
			}
		}

		/// <summary>
		/// LifeTimePhoto.SaveAsSeenIfNeeded reports whether it changed anything, and only then is
		/// the record saved.
		/// </summary>
		public void UpdatePhotoStatus(int status, int index, string type)
		{
			bool isDirty = LTPhoto.SaveAsSeenIfNeeded(status, index, type);

			if (isDirty)
			{
				SaveAsync<LifeTimePhoto>(LTPhoto);
			}
		}

		/// <summary>
		/// The User is reloaded before the CT flag is set, so a card bought on another device is
		/// not lost. CT holds one character per NPC at the positions from GetCallingCardIndex, and
		/// "all" sets all five. callCardCallback is invoked without a null check, so
		/// SetBuyCallCardSuccessAction must be called first. A failed save retries the whole
		/// method, including the reload.
		/// </summary>
		public void UnlockCallingCardByNpc(string npc, string product, System.Action successAction, string tranjactionId = null, bool all = false)
		{
			SoftLoadingView loadingView = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.save_data"));

			ReloadRemoteUserAsync((User newUser) => {
				User = newUser;

				if (all)
				{
					User.CT = "11111";
				}
				else
				{
					int index = GetCallingCardIndex(npc);

					if (index != -1)
					{
						StringBuilder ctBuilder = new StringBuilder(User.CT);
						ctBuilder[index] = '1';
						User.CT = ctBuilder.ToString();
					}
				}
					
				SaveAsync<User>(User, () => {

					Mystic.Control.Loggly.LogNotice("CT:" + User.CT, Mystic.Config.Constants.LOGGLY.ACTION.IN_APP.PURCHASED_CALLING_CARD, product, tranjactionId);
					loadingView.CloseDown();
					callCardCallback();
					successAction();

				}, () => {
					UserInterface.ShowRetryPopup(Translation.Get("general.error_network"), () => {
						UnlockCallingCardByNpc(npc, product, successAction, tranjactionId, all);
					});
				});

			});
		}

		/// <summary>
		/// Runs the callbacks only when MX was false after the reload, so a second purchase of an
		/// already unlocked speed calls neither. maxChatSpeedCallback is invoked without a null
		/// check and must be set through SetMaxChatSpeedCallback first.
		/// </summary>
		public void UnlockMaxChatSpeed(string product, System.Action successAction, string tranjactionId = null)
		{
			ReloadRemoteUserAsync((User newUser) => {
				User = newUser;

				if (!User.MX)
				{
					User.MX = true;
					UserIsDirty = true;

					SaveIfDirty(() => {
						Mystic.Control.Loggly.LogNotice("MX:" + Manager.Player.User.MX, Mystic.Config.Constants.LOGGLY.ACTION.IN_APP.PURCHASED_MAX_SPEED, product, tranjactionId);

						maxChatSpeedCallback();
						successAction();
					});
				}
			});
		}

		/// <summary>
		/// Reads the CT flag at the NPC's card position. An NPC with no card position reports
		/// false, and "all" requires the exact string "11111".
		/// </summary>
		public bool HasUnlockedCallingCardByNpc(string npc, bool all = false)
		{
			bool hasUnlocked = false;

			if (all)
			{
				hasUnlocked = User.CT == "11111";	
			}
			else
			{
				int index = GetCallingCardIndex(npc);

				if (index != -1)
				{
					hasUnlocked = User.CT[index] == '1';
				}
			}

			return hasUnlocked;
		}

		/// <summary>
		/// Returns the first position of npc in CHARACTERS, or -1 when it is not there.
		/// </summary>
		public int NpcIndex(string npc)
		{
			int index = -1;
			string[] name = Mystic.Config.Constants.NAMES.CHARACTERS;

			for (int i = 0; i < name.Length; i++)
			{
				if ((npc == name[i]))
				{
					index = i;
					break;
				}
			}

			return index;
		}
		//if the call card is used or needs to be updated from the chat screen,
		//update the CT_COUNT from here
		public void UseNpcCallCard(string npc, System.Action successAction, System.Action failAction = null)
		{
			//get npc index
			int npcIndex = NpcIndex(npc);
			//default count
			string[] tmpArray = null;
			// CT_COUNT holds five '/'-separated counters, and a missing value is treated as all
			// zeros. The NPC must be in CHARACTERS, because an index of -1 makes the array lookup
			// throw.
			string tmpCallCount = string.Empty;
			if (Manager.Player.User.CT_COUNT == null)
			{
				tmpArray = "0/0/0/0/0".Split('/');
			}
			else
			{
				tmpArray = Manager.Player.User.CT_COUNT.Split('/');
			}

			int speedUpCnt = Convert.ToInt32(tmpArray[npcIndex]);

			// A counter of zero or less is first set to 5000 and then decremented. For example,
			// "0/3/0/0/0" for index 1 becomes "0/2/0/0/0", and for index 0 becomes "4999/3/0/0/0".
			if (speedUpCnt <= 0)
				speedUpCnt = 5000;

			speedUpCnt = speedUpCnt - 1;

			for (int i = 0; i < tmpArray.Length; i++)
			{
				if ( i == npcIndex)
				{
					tmpCallCount = tmpCallCount + speedUpCnt;
				}
				else
				{
					tmpCallCount = tmpCallCount + tmpArray[i];
				}

				if (i != tmpArray.Length - 1)
				{
					tmpCallCount = tmpCallCount + "/";
				}
			}

			SoftLoadingView loadingView = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.save_data"));

			// The new CT_COUNT is computed before the reload, from the value held at call time,
			// and it is written onto User once the reload completes.
			ReloadRemoteUserAsync((User cloudUser) => {

				User.CT_COUNT = tmpCallCount;

				UserIsDirty = true;

				SaveIfDirty( () => {

					loadingView.CloseDown();
					successAction();
				});

			});
		}

		/// <summary>
		/// Sets the NPC's counter to 5000, or all five counters when npc is "all". The other
		/// counters are copied from the current CT_COUNT, or from zeros when it is missing.
		/// </summary>
		public void SetCallCardCount(string npc)
		{
			//get npc index
			int npcIndex = NpcIndex(npc);

			string[] tmpArray = null;
			if (Manager.Player.User.CT_COUNT == null)
			{
				tmpArray = "0/0/0/0/0".Split('/');
			}
			else
			{
				tmpArray = Manager.Player.User.CT_COUNT.Split('/');
			}
			string tmpCallCount = string.Empty;

			if (npc == "all")
			{
				tmpCallCount = "5000/5000/5000/5000/5000";
			}
			else
			{
				
				for (int i = 0; i < tmpArray.Length; i++)
				{
					if (i == npcIndex)
					{
						tmpCallCount = tmpCallCount + "5000";
					}
					else
					{
						tmpCallCount = tmpCallCount + tmpArray[i];
					}

					if (i != tmpArray.Length - 1)
					{
						tmpCallCount = tmpCallCount + "/";
					}
				}

			}

			SoftLoadingView loadingView = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.save_data"));

			ReloadRemoteUserAsync((User cloudUser) => {

				User.CT_COUNT = tmpCallCount;

				UserIsDirty = true;

				SaveIfDirty( () => {

					loadingView.CloseDown();
				});
			});
		}

		#region Profile Picture

		/// <summary>
		/// Builds the path persistent-root/photo-dir/user-id/img.png, so each account has its own
		/// file. DeleteAccountAndData and LoadDiskData both use this path.
		/// </summary>
		public string BuildLocalProfilePhotoPath()
		{
			return string.Format("{0}/{1}/{2}/img.png",
				Mystic.Native.Manager.GetPersistentPath(),
				Mystic.Config.Constants.STORAGE.PERSISTENT.PHOTO.PATH,
				User.ID);
		}

		#endregion

		/// <summary>
		/// Maps the five NPC name constants to positions 0 through 4 in the CT string, and returns
		/// -1 for any other name.
		/// </summary>
		private int GetCallingCardIndex(string npc)
		{
			int index = -1;

			if (npc == Constants.NAMES.JUMIN)
				index = 0;
			else if (npc == Constants.NAMES.ZEN)
				index = 1;
			else if (npc == Constants.NAMES.SEVEN)
				index = 2;
			else if (npc == Constants.NAMES.YOOSUNG)
				index = 3;
			else if (npc == Constants.NAMES.JAEHEE)
				index = 4;

			return index;
		}
		
		#region DynamoDB

		/// <summary>
		/// The DynamoDB callback is not on Unity's main thread, so both outcomes are queued onto
		/// MainThread before user code runs. A null action is passed through to EnqueueAction as it
		/// is.
		/// </summary>
		public void SaveAsync<T>(T unit, System.Action successAction = null, System.Action failAction = null)
		{
			dynamoDbContext.SaveAsync<T>(unit, (AmazonDynamoDBResult result) => {
				if (result.Exception == null)
				{
					MainThread.EnqueueAction(successAction);
				}
				else
				{
					MainThread.EnqueueAction(failAction);
				}
			});
		}

		/// <summary>
		/// Retries only when the user taps the popup, and each retry saves the same object again.
		/// The chain can repeat any number of times until a save succeeds.
		/// </summary>
		public void MultiAttemptSaveAsync<T>(T unit, System.Action successAction)
		{
			SaveAsync<T> (unit, successAction, () => {
		
				UserInterface.ShowRetryPopup(Translation.Get("general.error_network"), () => {
					MultiAttemptSaveAsync<T>(unit, successAction);
				});
			});
		}

		/// <summary>
		/// An empty sequence sends no batch request and reports success at once. Otherwise every
		/// item goes in one BatchWrite put.
		/// </summary>
		public void SaveAllAsync<T>(IEnumerable<T> items, System.Action successAction = null, System.Action failAction = null)
		{
			if (items.Count() > 0)
			{
				BatchWrite<T> bw = dynamoDbContext.CreateBatchWrite<T>();
				bw.AddPutItems(items);
				bw.ExecuteAsync((AmazonDynamoDBResult result) => {
					if (result.Exception == null)
					{
						MainThread.EnqueueAction(successAction);
					}
					else
					{
						MainThread.EnqueueAction(failAction);
					}
				});
			}
			else
			{
				MainThread.EnqueueAction(successAction);
			}
		}

		/// <summary>
		/// The file stream is closed in the response callback, after the upload finishes either
		/// way. Unlike success, the failAction is called directly and not queued onto MainThread.
		/// </summary>
		public void PostS3Async (string path, string keyName, System.Action successAction = null, System.Action failAction = null)
		{
			FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);

			PostObjectRequest request = new PostObjectRequest()
			{
				Bucket = Constants.AWS.S3.BUCKET,
				Key = keyName,
				InputStream = fs,
				CannedACL = S3CannedACL.Private
			};

			s3Client.PostObjectAsync(request, (AmazonServiceResult<PostObjectRequest, PostObjectResponse> responseObj) => {
				fs.Close();

				if (responseObj.Exception == null)
				{
					MainThread.EnqueueAction(successAction);
				}
				else
				{
					UnityEngine.Debug.Log(responseObj.Exception.Message);
					if (failAction != null)
						failAction();
				}
			});
		}

		/// <summary>
		/// A missing item produces a null Result, which is passed to the callback rather than
		/// treated as an error; callers such as LoadCloudDataStep2 replace null with a new record.
		/// When showErrorMessage is set, an error shows a popup through HandleError and sets
		/// loadError before failCallback is queued.
		/// </summary>
		public void LoadAsync<T>(string key, System.Action<T> callback, System.Action failCallback = null, bool showErrorMessage = true)
		{
			dynamoDbContext.LoadAsync(key, (AmazonDynamoDBResult<T> result) => {
				if (result.Exception == null)
				{
					MainThread.EnqueueAction(() => {
						callback(result.Result);
					});
				}
				else
				{
					if (showErrorMessage)
					{
						HandleError(result.Exception.Message);
					}
					MainThread.EnqueueAction(failCallback);
				}
			});
		}

		/// <summary>
		/// The scan is started from a thread-pool thread. It uses a single equality condition, and
		/// DynamoDB evaluates it by reading the table, not by key. On error, HandleError shows a
		/// popup and the callback is never called.
		/// </summary>
		public void LoadAllAsync<T>(string propertyName, object value, System.Action<List<T>> callback)
		{
			System.Threading.ThreadPool.QueueUserWorkItem(state => {

				ScanCondition scanCondition = new ScanCondition(propertyName, Amazon.DynamoDBv2.DocumentModel.ScanOperator.Equal, value);
				AsyncSearch<T> search = dynamoDbContext.ScanAsync<T>(new ScanCondition[] { scanCondition });
				search.GetRemainingAsync((AmazonDynamoDBResult<List<T>> response) => {
					if (response.Exception == null)
					{
						MainThread.EnqueueAction(() => {
							callback(new List<T>(response.Result));
						});
					}
					else
					{
						HandleError(response.Exception.Message);
					}
				});
			});
		}

		#endregion

		#region S3

		/// <summary>
		/// Any failure, including a missing key, leads to a null array. The callback always runs,
		/// on MainThread, so callers decide what a null means.
		/// </summary>
		public void GetS3ObjectAsync(string keyName, System.Action<byte[]> callback)
		{
			s3Client.GetObjectAsync(Constants.AWS.S3.BUCKET, keyName, (AmazonServiceResult<GetObjectRequest, GetObjectResponse> responseObj) => {

				byte[] data = null;

				if (responseObj != null && responseObj.Response != null && responseObj.Response.ResponseStream != null)
				{
					using (var reader = new BinaryReader(responseObj.Response.ResponseStream))
					{
						data = Boilerplate.ReadAllBytes(reader);
					}
				}

				MainThread.EnqueueAction(() => {
					callback(data);
				});

			});
		}

		/// <summary>
		/// Lists the objects whose keys start with prefix. Success calls successAction directly on
		/// the SDK callback, without queuing onto MainThread. A failure retries through a popup
		/// until a listing succeeds.
		/// </summary>
		public void GetS3ObjectsAsync(string prefix, System.Action<List<S3Object>> successAction)
		{
			ListObjectsRequest listObjectsRequest = new ListObjectsRequest() 
			{ 
				BucketName = Constants.AWS.S3.BUCKET,
				Prefix = prefix
			};

			s3Client.ListObjectsAsync(listObjectsRequest, (AmazonServiceResult<ListObjectsRequest, ListObjectsResponse> result) => {
				if (result.Exception == null)
				{
					successAction (result.Response.S3Objects);
				}
				else
				{
					UnityEngine.Debug.Log(result.Exception.Message);
					UserInterface.ShowRetryPopup(Translation.Get("general.error_network"), () => {
						GetS3ObjectsAsync(prefix, successAction);
					});
				}
			});
		}

		#endregion

		#region Delete

		/// <summary>
		/// On failure both failAction and a popup with the exception message are queued, so callers
		/// need not show their own error.
		/// </summary>
		public void DeleteAsync<T>(object hashKey, System.Action successAction = null, System.Action failAction = null)
		{
			dynamoDbContext.DeleteAsync<T>(hashKey, delegate(AmazonDynamoDBResult result) {
				if (result.Exception == null)
				{
					MainThread.EnqueueAction(successAction);
				}
				else
				{
					MainThread.EnqueueAction (failAction);
					MainThread.EnqueueAction(() => {
						UserInterface.ShowPopup(result.Exception.Message);
					});
				}
			});
		}

		/// <summary>
		/// An empty sequence sends no request and reports success. Otherwise every item is deleted
		/// in one BatchWrite.
		/// </summary>
		public void DeleteAllAsync<T>(IEnumerable<T> items, System.Action successAction = null, System.Action failAction = null)
		{
			if (items.Count() > 0)
			{
				BatchWrite<T> bw = dynamoDbContext.CreateBatchWrite<T>();
				bw.AddDeleteItems(items);
				bw.ExecuteAsync(delegate(AmazonDynamoDBResult result) {
					if (result.Exception == null)
					{
						MainThread.EnqueueAction(successAction);
					}
					else
					{
						MainThread.EnqueueAction(failAction);

						MainThread.EnqueueAction(() => {
							UserInterface.ShowPopup(result.Exception.Message);
						});
					}
				});
			}
			else
			{
				MainThread.EnqueueAction(successAction);
			}
		}

		/// <summary>
		/// A null or empty key counts as success without calling S3. This lets callers pass key
		/// names that were never set.
		/// </summary>
		public void DeleteS3Object(string key, System.Action successAction = null, System.Action failAction = null)
		{
			if (string.IsNullOrEmpty(key)){
				MainThread.EnqueueAction(successAction);
				return;
			}

			var keys = new List<KeyVersion>();
			keys.Add (new KeyVersion {
				Key = key
			});

			DeleteObjectsRequest request = new DeleteObjectsRequest()
			{
				BucketName = Constants.AWS.S3.BUCKET,
				Objects = keys
			};
			s3Client.DeleteObjectsAsync(request, (AmazonServiceResult<DeleteObjectsRequest, DeleteObjectsResponse> response) => {
				if (response.Exception == null)
				{
					MainThread.EnqueueAction(successAction);
				}
				else
				{
					MainThread.EnqueueAction(failAction);
				}			
			});
		}

		/// <summary>
		/// Empty keys are dropped before the single multi-object delete request is built.
		/// </summary>
		public void DeleteS3Objects(List<string> keys, System.Action successAction = null, System.Action failAction = null)
		{
			var s3keys = new List<KeyVersion>();

			foreach (string key in keys)
			{
				if (!string.IsNullOrEmpty(key))
				{
					s3keys.Add(new KeyVersion { Key = key });
				}
			}

			DeleteObjectsRequest request = new DeleteObjectsRequest
			{
				BucketName = Constants.AWS.S3.BUCKET,
				Objects = s3keys
			};

			s3Client.DeleteObjectsAsync(request, (AmazonServiceResult<DeleteObjectsRequest, DeleteObjectsResponse> response) => {
				if (response.Exception == null)
				{
					MainThread.EnqueueAction(successAction);
				}
				else
				{
					MainThread.EnqueueAction(failAction);

					MainThread.EnqueueAction(() => {
						UserInterface.ShowPopup(response.Exception.Message);
					});
				}			
			});
		}

		#endregion

		#region Reload Models
		
		/// <summary>
		/// Uses the given userId, or the loaded User's ID when none is given. An existing User
		/// object is updated in place, so references elsewhere stay valid; otherwise a new one is
		/// built from the document. Failures retry through QueryAsync's popup with the original
		/// arguments.
		/// </summary>
		public void ReloadRemoteUserAsync(System.Action<User> successAction = null, string userId = null)
		{
			string remoteId = userId;
			
			if (userId == null && User != null)
			{
				remoteId = User.ID;
			}

			System.Action failAction = () => {
				ReloadRemoteUserAsync(successAction, userId);
			};
			
			QueryAsync("User", "ID", remoteId, remoteDocument => {

				if (User != null)
				{
					User.SyncWithRemoteDocument(remoteDocument);
				}
				else
				{
					User = new User();
					User.InitNewUserFromRemoteDocument(remoteDocument);
				}
				
				if (successAction != null)
					successAction(User);
				
			}, failAction);
		}

		public bool? ReloadABS(Action<bool?> successAction)
		{
			bool? state = false;

			string userId = User.ID;

			System.Action failAction = () => {
				ReloadABS(successAction);
			};

			QueryAsync("User", "ID", userId, remoteDocument => {

				if (User != null)
				{
					// getButterChipState returning null is treated as a failure and queries the
					// table again.
					state = User.getButterChipState(remoteDocument);
					if (state != null) {
						successAction(state);
					}
					else {
						failAction();
					}
					
				}
				
			}, failAction);


			return default(bool?);
		}
		
		/// <summary>
		/// Looks up one SaveState row by S_ID. A missing row falls back to a fresh slot-zero state
		/// on the first common route, so CurrentSaveState is never null when the S3 fetch starts.
		/// The fetch-failure count is reset here, so each reload starts counting again from zero.
		/// </summary>
		public void ReloadRemoteSaveStateAsync(string hashKey, System.Action callback)
		{
			QueryAsync("SaveState", "S_ID", hashKey, remoteDocument => {

				SaveState saveState = null;

				if (remoteDocument != null)
				{
					saveState = SaveState.InitFromRemoteDocument(remoteDocument);
				}

				CurrentSaveState = saveState;

				if (CurrentSaveState == null)
				{
					CurrentSaveState = SaveState.MakeFor(User, 0, 1, Config.Constants.ROUTES.COMMON_1, null, 0, "save data");
				}

				SaveStateFetchFailCount = 0;
				SafelyGetRelevantS3SaveData(User.ID, () => {
					//MUST do this before the callback (DataSelect) in order to check the state.
					Arbiter.SaveSaveState(false);
					callback();
				});
				
			}, null);

		}
		
		/// <summary>
		/// Always queries by the loaded User's ID. An existing LTGuest is updated in place rather
		/// than replaced.
		/// </summary>
		public void ReloadRemoteLifeTimeGuestAsync(System.Action<LifeTimeGuest> successAction = null, string userId = null)
		{
			string remoteId = userId;
			remoteId = Manager.Player.User.ID;
			
			QueryAsync("LifeTimeGuest", "ID", remoteId, remoteDocument => {

				if (LTGuest != null)
				{
					LTGuest.SyncWithRemoteDocument(remoteDocument);
				}
				else
				{
					LTGuest = new LifeTimeGuest().InitFromRemoteDocument(remoteDocument);
				}
				
				if (successAction != null)
					successAction(LTGuest);
				
			}, null);
		}
		
		/// <summary>
		/// Same pattern as the guest reload: query by the loaded User's ID, then update LTPhoto in
		/// place or build a new one.
		/// </summary>
		public void ReloadRemoteLifeTimePhotoAsync(System.Action<LifeTimePhoto> successAction = null, string userId = null)
		{
			string remoteId = userId;
			remoteId = Manager.Player.User.ID;
			
			QueryAsync("LifeTimePhoto", "ID", remoteId, remoteDocument => {

				if (LTPhoto != null)
				{
					LTPhoto.SyncWithRemoteDocument(remoteDocument);
				}
				else
				{
					LTPhoto = new LifeTimePhoto().InitFromRemoteDocument(remoteDocument);
				}
				
				if (successAction != null)
					successAction(LTPhoto);
				
			}, null);
		}
		
		/// <summary>
		/// The hash key is userId_scriptName when both are given, or userId alone otherwise. Each
		/// found item becomes a new LTChat appended to LTChats. When nothing is found, the previous
		/// LTChat is passed to the callback unchanged.
		/// </summary>
		public void LoadRemoteLifeTimeChatAsync(string userId = null, string scriptName = null, System.Action<LifeTimeChat> successAction = null)
		{
			string remoteId = userId;

			if (userId != null && scriptName != null)
			{
				remoteId = userId + "_" + scriptName;
			}
			
			QueryAsync("LifeTimeChat", "SID", remoteId, remoteDocument => {

				if (remoteDocument != null)
				{
					LTChat = new LifeTimeChat();
					LTChat.SyncWithRemoteDocument(remoteDocument);
					LTChats.Add(LTChat);
				}
				
				if (successAction != null)
					successAction(LTChat);
				
			}, null);
		}
		
		/// <summary>
		/// The key is userId_scriptName followed directly by the direction, with no separator. For
		/// example, user "u1", script "s2" and direction "in" give "u1_s2in". A found document is
		/// synced into the single LTCallHistory object before it is added to the list.
		/// </summary>
		public void LoadRemoteLifeTimePhoneAsync(string userId = null, string scriptName = null, string direction = null, System.Action<LifeTimePhone> successAction = null)
		{
			string remoteId = userId;
			
			if (userId != null && scriptName != null)
			{
				remoteId = userId + "_" + scriptName;
			}
			
			if (direction != null)
			{
				remoteId += direction;
			}
			
			QueryAsync("LifeTimePhone", "SID", remoteId, remoteDocument => {	

				if (remoteDocument != null)
				{
					LTCallHistory.SyncWithRemoteDocument(remoteDocument);
					LTCallHistories.Add(LTCallHistory);
				}
				
				if (successAction != null)
					successAction(LTCallHistory);
				
			}, null);
		}

		#endregion

		#region Private
		
		/// <summary>
		/// Each loader that returns null is replaced by an empty list or a new Heart, so later code
		/// never sees null collections. Passing false keeps CurrentSaveState as it is; the restore
		/// paths use this because they set the save state separately. MetaData is always rebuilt,
		/// with the profile photo path.
		/// </summary>
		public void LoadDiskData(bool includeSaveState = true)
		{
			CallHistory = Arbiter.LoadPhoneCalls();

			if (CallHistory == null)
				CallHistory = new List<PhoneCall>();

			Scripts = Arbiter.LoadScripts();

			if (Scripts == null)
				Scripts = new List<Script>();

			Emails = Arbiter.LoadEmails();

			if (Emails == null)
				Emails = new List<Email>();

			Heart = Arbiter.LoadHeart();

			if (Heart == null)
				Heart = new Heart();

			if (includeSaveState)
			{
				CurrentSaveState = Arbiter.LoadSaveState();
			}

			TextMessages = Arbiter.LoadTextMessages();

			if (TextMessages == null)
				TextMessages = new List<TextMessage>();

			this.MetaData = new MetaData();
			this.MetaData.SetprofilePhoto(BuildLocalProfilePhotoPath());
		}

		/// <summary>
		/// Clears the known slots, then queries each slot key and adds only the rows that exist.
		/// The keys run from User.ID_1 through User.ID_(SLOT_COUNT+1); for example, a SLOT_COUNT of
		/// 3 gives _1 to _4. User.ID_0 is added first only when needAutoSaveData is set.
		/// </summary>
		public void LoadSaveStates(System.Action callback = null, bool needAutoSaveData = false)
		{
			SoftLoadingView loadingView = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.load_save_data"));

			if (SaveStates == null)
			{
				SaveStates = new List<SaveState>();
			}
			else
			{
				SaveStates.Clear();	
			}

			List<string> keyHashes = new List<string>();

			if (needAutoSaveData)
			{
				keyHashes.Add(User.ID + "_" + 0);
			}
				for(int i=0; i <= Constants.SAVE_STATE.SLOT_COUNT; i++)
			{
				keyHashes.Add(User.ID + "_" + (i + 1));
			}

			QueryAllAsync("SaveState", "S_ID", keyHashes, (remoteDocument) => {

				if (remoteDocument != null)
				{
					SaveStates.Add(SaveState.InitFromRemoteDocument(remoteDocument));
				}
			
			}, callback, () => {
				loadingView.Oblirerate();
			});
		}

		/// <summary>
		/// Returns at once when the guest record is already loaded. Otherwise loadError is reset
		/// before the load. A null result becomes a new record. The callback runs only if no error
		/// was flagged; on an error the loading view is closed instead.
		/// </summary>
		public void LoadCloudGuestData(string userId, System.Action callback = null)
		{
			if (LTGuest != null)
			{
				MainThread.EnqueueAction(callback);
			}
			else
			{
				SoftLoadingView softLoadingView = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.load_guest_list"));

				loadError = false;
				LoadAsync<LifeTimeGuest>(userId, cloudLtGuest => {

					LTGuest = cloudLtGuest;

					if (LTGuest == null)
					{
						LTGuest = LifeTimeGuest.MakeFor(User);
					}

					if (!loadError)
					{
						MainThread.EnqueueAction(callback);
					}
					else
					{
						softLoadingView.CloseDown();
					}
				}, null, true);
			}
		}

		/// <summary>
		/// Same pattern as LoadCloudGuestData, for the photo record.
		/// </summary>
		public void LoadCloudPhotoData(string userId, System.Action callback = null)
		{
			if (LTPhoto != null)
			{
				MainThread.EnqueueAction(callback);
			}
			else
			{
				SoftLoadingView softLoadingView = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.load_photo_data"));

				loadError = false;
				LoadAsync<LifeTimePhoto>(userId, cloudLtPhoto => {

					LTPhoto = cloudLtPhoto;

					if (LTPhoto == null)
					{
						LTPhoto = LifeTimePhoto.MakeFor(User);
					}

					if (!loadError)
					{
						MainThread.EnqueueAction(callback);
					}
					else
					{
						softLoadingView.CloseDown();
					}

				}, null, true);
			}
		}

		/// <summary>
		/// The first step of the login chain. Each step checks Manager.runLoginProcess again, so a
		/// login that was abandoned while a request was in flight stops at the next step.
		/// </summary>
		void LoadCloudData(string userId, System.Action callback = null)
		{
			SoftLoadingView softLoadingView = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.load_user_data"));


			
			ReloadRemoteUserAsync(cloudUser => {


				User = cloudUser;

				string userTimeZone = User.TZ;
				string deviceTimeZone = Mystic.TimeZone.Tracker.GetShortTimeZoneOffset();
				int isBan = Mystic.Cloud.SubManager.TimeCheckSystem.IsBan;

				if (!Manager.runLoginProcess)
				{
					softLoadingView.Oblirerate();
					return;
				}

				// A stored time zone that differs from the device's goes through
				// TimeCheckSystem.TryTimeZoneUpdate, and only when IsBan is 0. With any other
				// IsBan value the chain stops here and the callback is not reached. A null stored
				// zone counts as matching.
				if (userTimeZone != null && userTimeZone != deviceTimeZone)
				{

					if (isBan == 0)
					{
					CheckFreeActiveMaxSpeed(userId, cloudUser, delegate () {


						Mystic.Cloud.SubManager.TimeCheckSystem.TryTimeZoneUpdate(delegate () {
							LoadCloudDataStep2(userId, callback);
						});

					});
					}
				}
				else
				{
					CheckFreeActiveMaxSpeed(userId, cloudUser, delegate () {
						LoadCloudDataStep2(userId, callback);

					});

				}


			}, userId);
		}

		/// <summary>
		/// Only users without MX and without VIP are checked. The server UTC time is shifted by the
		/// user's TZ, parsed as a number of hours, so "9" adds nine hours. MX is granted and saved
		/// only if that local time is before the fixed cutoff and AllClearData holds. Every other
		/// path calls the callback directly.
		/// </summary>
		void CheckFreeActiveMaxSpeed(string userId, User user, System.Action callback = null)
		{
		
			if (user != null && !user.MX && !user.IsVIP)
			{
				Mystic.Threading.MainThread.EnqueueCoroutine(Mystic.WebService.Manager.GetServerTime(delegate (double? serverUtc) {
			
					DateTime now;
					if (!string.IsNullOrEmpty(user.TZ))
					{

						System.DateTime PeriodEndDate = new DateTime(2016, 11, 8);
						now = Mystic.TimeZone.RealTime.ParseTimestampToDate(serverUtc.Value).AddHours(double.Parse(user.TZ));


						if (!Manager.runLoginProcess)
						{
							Mystic.Control.UserInterface.GetShownSoftLoadingView().Oblirerate();
							return;
						}

						if (now.CompareTo(PeriodEndDate) < 0)
						{
								
							if (AllClearData(user))
							{
								user.MX = true;

								Manager.Player.SaveAsync<User>(user,delegate () {

									Mystic.Control.Loggly.LogNotice(Mystic.Config.Constants.LOGGLY.NOTICE.MAX_SPEED_EVENT_UNLOCK,
										string.Format("TZ = {0} UNLCOK_TIME = {1} EVENT_END_TIME = {2} MX = {3} RC = {4} S1E = {5} S2E = {6}", user.TZ, Mystic.TimeZone.RealTime.GetUtcNowString(), PeriodEndDate, user.MX, user.RC, user.S1E, user.S2E)
									);

									callback();
								});
							}
							else
							{
								callback();
							}
						}
						else
						{
							callback();
						}
					}
					else
					{
						callback();
					}
				}));

			}
			else
			{
				callback();
			}
		}

		/// <summary>
		/// True only when none of RC, S1E and S2E contains a '0', so every character in each is
		/// set.
		/// </summary>
		bool AllClearData(User user)
		{
			if (!user.RC.Contains("0") && !user.S1E.Contains("0") && !user.S2E.Contains("0"))
			{
				
				return true;
			}

			return false;
		}

		/// <summary>
		/// Loads the guest record, creating one when it is missing. Network failures always offer a
		/// retry of this step, because the load is told not to show its own popup. If the loading
		/// view was cancelled, the chain stops without loading photos.
		/// </summary>
		void LoadCloudDataStep2(string userId, System.Action callback = null)
		{
			SoftLoadingView softLoadingView = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.load_guest_list"));

			LoadAsync<LifeTimeGuest>(userId, cloudLtGuest => {

				if (Manager.runLoginProcess)
				{
					LTGuest = cloudLtGuest;

					if (LTGuest == null)
					{
						LTGuest = LifeTimeGuest.MakeFor(User);
					}

					if (softLoadingView.IsCancelled)
					{
						// If user pressed back during new login process, don't reload data
						softLoadingView.Oblirerate();
						return;
					}

					LoadCloudDataStep3(userId, callback);
				}
				
			}, () => {

				UserInterface.ShowRetryPopup(Translation.Get("general.error_login"), () => {
						LoadCloudDataStep2(userId, callback);
					});

			}, false);
		}

		/// <summary>
		/// Like step 2, for photos. It continues to the slot-zero restore only when loadError, set
		/// by HandleError in earlier loads, is clear. The cancel check happens before LTPhoto is
		/// assigned, so a cancelled login leaves the old value.
		/// </summary>
		void LoadCloudDataStep3(string userId, System.Action callback = null)
		{
			SoftLoadingView softLoadingView = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.load_photo_data"));

			LoadAsync<LifeTimePhoto>(userId, cloudLtPhoto => {

				if (Manager.runLoginProcess)
				{
					if (softLoadingView.IsCancelled)
					{
						// If user pressed back during new login process, don't reload data
						softLoadingView.Oblirerate();
						return;
					}

					LTPhoto = cloudLtPhoto;

					if (LTPhoto == null)
					{
						LTPhoto = LifeTimePhoto.MakeFor(User);
					}

					if (!loadError)
					{
						ReloadSaveStateZeroData(userId, callback);
					}
					else
					{
						softLoadingView.CloseDown();
						UserInterface.ShowPopup(Translation.Get("general.error_login"));
					}
				}				
			}, () => {
				UserInterface.ShowRetryPopup(Translation.Get("general.error_login"), () => {
						LoadCloudDataStep3(userId, callback);
					});
				
			}, false);
		}

		/// <summary>
		/// Sets loadError as well as showing the popup. The login and load steps check that flag
		/// before continuing.
		/// </summary>
		private void HandleError(string message)
		{
			UserInterface.ShowPopup("Network error: " + message);
			loadError = true;
		}

		/// <summary>
		/// Counts consecutive failed S3 save fetches. It reaches 4 before the start-over choice is
		/// offered, and a remote save-state reload resets it.
		/// </summary>
		private int SaveStateFetchFailCount { get; set; }

		/// <summary>
		/// guestIsDirty marks LTGuest changes not yet written. loadError records that a load with
		/// error messages failed since it was last reset.
		/// </summary>
		bool guestIsDirty = false, loadError = false;



		#endregion

		#region Utilities


		/// <summary>
		/// Returns the first script matching the chatroom, or null when none does. The stored name
		/// and section are lowercased before comparing, while the chatroom's values are compared as
		/// given. A chatroom with no archive script is compared against an empty name.
		/// </summary>
		public Script GetCloudScriptByChatroom(Chatroom chatroom)
		{
			string chatroomScriptName = (chatroom.ArchiveScript == null) ? string.Empty : chatroom.ArchiveScript.Name;
			Script currentChatroomScript = null;

			for (int i = 0; i < Scripts.Count; i++)
			{
				if (Scripts[i].Name.ToLower() == chatroomScriptName && Scripts[i].Section.ToLower() == chatroom.Section)
				{
					currentChatroomScript = Scripts[i];
					break;
				}
			}

			return currentChatroomScript;
		}

		/// <summary>
		/// A chatroom with no phone call counts as having one, so callers treat it as already done.
		/// </summary>
		public bool HasCallByChatroom(Chatroom chatroom)
		{
			var call = Manager.Player.CallHistory;
			List<PhoneCall> tempCall = new List<PhoneCall>();
			IncomingCall check = chatroom.PhoneCall;
			if (check == null)
				return true;

			for (int i = 0; i < call.Count; i++)
			{
				if ((call[i].Script == check.Script && call[i].Section == check.Section))
				{
					tempCall.Add(call[i]);
				}
			}
			return (tempCall.Count > 0);
		}

		/// <summary>
		/// Considers only non-party chatrooms of the given archive script, and picks the highest
		/// section as a number. For example, sections "2", "10" and "3" give "10". Returns null
		/// when none matches.
		/// </summary>
		public string GetLatestUnlockedArchiveSection(Mystic.Archive.Script archiveScript, List<Chatroom> allChatrooms)
		{
			string currentArchiveSection = null;
			Chatroom lastUnlockedChatroom = allChatrooms
				.Where(c => 
					!(c is Mystic.ChatroomList.Partyroom) && c.ArchiveScript.Name == archiveScript.Name
				)
				.OrderBy(c => int.Parse(c.Section))
				.LastOrDefault();

			if (lastUnlockedChatroom != null)
			{
				currentArchiveSection = lastUnlockedChatroom.Section;
			}

			return currentArchiveSection;
		}

		public string GetCurrentSection()
		{
			// Current Script Section (NOT Save State's)
			Chatroom current = Mystic.ChatroomList.ListResolver.GetAvailableChatrooms(false, true).LastOrDefault();

			return (current == null) ? null : current.Section;
		}

		/// <summary>
		/// Falls back to day 1 when there is no save state or no chatroom found.
		/// </summary>
		public int GetThisDay()
		{
			
			if (Manager.Player.CurrentSaveState != null)
			{
				Chatroom minChat = Mystic.ChatroomList.ListResolver.GetMintChatroom();
				
				if (minChat == null)
					return 1;

				return minChat.Day;
			}
			else
			{
				return 1;
			}
		}

		/// <summary>
		/// Returns "0" when no chatroom is found.
		/// </summary>
		public string GetThisSection()
		{
			Chatroom mintChat = Mystic.ChatroomList.ListResolver.GetMintChatroom();
			if (mintChat == null)
				return "0";
			else
				return mintChat.Section;
		}

		#endregion

		#region Save State

		/// <summary>
		/// Each email is rolled once and the result is stored in CanGoToParty, so later calls reuse
		/// the same outcome. A roll passes when it is at or below the email's Rating; for example,
		/// a Rating of 70 passes any roll up to 70.
		/// </summary>
		public List<Email> BuildGoodRatedEmails()
		{
			List<Email> list = new List<Email>();

			for (int i = 0; i < Emails.Count; i++)
			{
				if (!Emails[i].CanGoToParty.HasValue)
				{
					int randomPercent = Probability.Next(1, 101);

					if (randomPercent <= Emails[i].Rating)
					{
						Emails[i].CanGoToParty = true;
					}
					else
					{
						Emails[i].CanGoToParty = false;
					}
				}

				if (Emails[i].CanGoToParty.Value)
				{
					list.Add(Emails[i]);
				}
			}

			return list;
		}

		public void DeleteExistingSaveState(SaveState existingSaveState, System.Action callback)
		{
			SoftLoadingView loadingView = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.update_user"));

			string s3Key = existingSaveState.GetSafeS3Key(User.ID);

			// The slot being deleted is passed as the state to ignore, so its own entry does not
			// block removing its S3 object. The DynamoDB row is deleted only after the S3 step
			// succeeds. A failure at either step retries the whole deletion.
			SafelyDeleteS3Object(s3Key, () => {

				DeleteAsync<SaveState>(existingSaveState.S_ID, () => {

					SaveStates.Remove(existingSaveState);
					loadingView.CloseDown();
					callback();

				}, () => {

					UserInterface.ShowRetryPopup(Translation.Get("savestatelist.save_delete"), () => {
						DeleteExistingSaveState(existingSaveState, callback);
					});
				});

			}, () => {

				UserInterface.ShowRetryPopup(Translation.Get("savestatelist.save_delete"), () => {
					DeleteExistingSaveState(existingSaveState, callback);
				});

			}, existingSaveState);

			// Started together with the main deletion, without waiting for it, and with no
			// callbacks.
			SafelyDeleteS3Object(existingSaveState.PreviousS3KeyName);
		}

		public void OverwriteExistingSaveStateData(SaveState existingSaveState, int elapsedDays, System.Action successAction)
		{
			// The old keys are read before the new state is stored. StoreNewSaveStateData adds the
			// new state to SaveStates before this callback runs. As a result, SafelyDeleteS3Object
			// will not delete a key that the new state reuses.
			string previousS3key = existingSaveState.PreviousS3KeyName;
			string s3key = existingSaveState.S3KeyName;
			StoreNewSaveStateData(existingSaveState.Index, elapsedDays, () => {
				SaveStates.Remove(existingSaveState);
				Loggly.LogNotice(Constants.LOGGLY.NOTICE.OVERWRITE_SCENE, String.Format("Slot = {0}, Day = {1}, Route = {2}", existingSaveState.Index, elapsedDays, existingSaveState.Route));
				SafelyDeleteS3Object(previousS3key);
				SafelyDeleteS3Object(s3key);
				successAction();
			});
		}

		/// <summary>
		/// The route label is the selected room's localized title, or empty when no room is
		/// selected. The new state takes its S3 path from BuildS3Path. That path is set on the
		/// state before zipping, so the upload and the DynamoDB row use the same key.
		/// </summary>
		public void StoreNewSaveStateData(int index, int elapsedDays, System.Action successAction)
		{
			string route = string.Empty;

			if (Mystic.ChatroomList.ListResolver.SelectedRoom != null)
			{
				route = Mystic.ChatroomList.ListResolver.SelectedRoom.GetLocalizedTitle();
			}

			UserInterface.ShowAndGetSoftLoadingView(Translation.Get("general.processing"));

			SaveState newSaveState = SaveState.MakeFor(User, index, elapsedDays, route, CurrentSaveState);
			string keyName = newSaveState.BuildS3Path();
			newSaveState.S3KeyName = keyName;

			ZipSaveDataOnDisk((string localPath) => {
				PostS3StoredNewSaveStateData(index, elapsedDays, localPath, keyName, newSaveState, successAction);
			});
		}

		/// <summary>
		/// Order: upload the zip, save the DynamoDB row, then compare sizes. The state is added to
		/// SaveStates and the copy data is removed only after all three succeed. Any failure reruns
		/// the whole sequence from the upload, with the same path and key.
		/// </summary>
		public void PostS3StoredNewSaveStateData(int index, int elapsedDays, string localPath, string keyName, SaveState newSaveState, System.Action successAction)
		{
			SoftLoadingView softLoadingView = UserInterface.GetShownSoftLoadingView();

			System.Action failAction = () => {
				PostS3StoredNewSaveStateData(index, elapsedDays, localPath, keyName, newSaveState, successAction);
			};

			PostS3Async(localPath, keyName, () => {
				SaveAsync<SaveState>(newSaveState, () => {
					EnsureS3SizeIntegrity(localPath, keyName, () => {
						SaveStates.Add(newSaveState);
						Loggly.LogNotice(Constants.LOGGLY.NOTICE.SAVE_SCENE, String.Format("Slot = {0}, Day = {1}, Route = {2}", index, elapsedDays, newSaveState.Route));
						Arbiter.RemoveCopyData();
						MainThread.EnqueueAction(successAction);
						softLoadingView.CloseDown();
					}, () => {
						UserInterface.ShowRetryPopup(Translation.Get("general.error_network"), failAction);
					});
				}, () => {
					UserInterface.ShowRetryPopup(Translation.Get("general.error_network"), failAction);
				});
			}, () => {
				UserInterface.ShowRetryPopup(Translation.Get("general.error_network"), failAction);
			});
		}

		/// <summary>
		/// Writes all data to a copy, checks the copy's archive integrity, then replaces the live
		/// files with it. A failure at any stage shows a retry popup that restarts from the copy
		/// step. successAction runs synchronously on success.
		/// </summary>
		public void StoreCurrentSaveState(System.Action successAction = null)
		{
			string error = Arbiter.SaveAllDataToCopy();
			if (error != null)
			{
				UserInterface.ShowRetryPopup(error, () => {
					StoreCurrentSaveState(successAction);
				});
				return;
			}

			if (!Arbiter.IsArchiveIntegrityMaintained())
			{
				UserInterface.ShowRetryPopup(Translation.Get("general.save_failed"), () => {
					StoreCurrentSaveState(successAction);
				});
				return;
			}

			error = Arbiter.ReplaceAllDataWithCopy();
			if (error == null)
			{
				if (successAction != null)
				{
					successAction();
				}
			}
			else
			{
				UserInterface.ShowRetryPopup(error, () => {
					StoreCurrentSaveState(successAction);
				});
			}
		}

		/// <summary>
		/// Copies the data, deletes any previous archive, then compresses. The "-Error (SC)" suffix
		/// marks a failed compression, and "-Error (ZC)" marks a zip that fails its integrity
		/// check. Both retry the whole method. On success the zip path goes to successAction
		/// synchronously.
		/// </summary>
		public void ZipSaveDataOnDisk(System.Action<string> successAction)
		{
			string error = Arbiter.SaveAllDataToCopy();

			System.Action failAction = () => {
				ZipSaveDataOnDisk(successAction);
			};

			if (error != null)
			{
				UserInterface.ShowRetryPopup(error, failAction);
				return;
			}

			string errorFail = "게임의 마지막 변화를 저장하지 못했습니다. 고객님의 디바이스에서 메모리/스토리지 접근 문제로 새로운 세이브 데이터 검증에 실패했습니다. 충분한 메모리 여부와 저장소 용량, SD카드를 점검하신 후 다시 시도해주세요.\n\n<size=75%>[참고]디바이스 문제로 인한 데이터 손실은 복구될 수 없습니다.</size>";
			if (Mystic.Localization.Locality.GetLanguage() == Mystic.Config.Constants.LOCALE.ENGLISH)
			{
				errorFail = "Your last change could not be saved. Your device memory or storage may not be sufficient to validate the save data. Please ensure you have sufficient memory and storage on your device and retry.\n\n<size=75%>*Bellato is not responsible for data loss due to device issues.</size>";
			}

			Arbiter.DeleteCompressedData();
			string srcZipPath = Arbiter.CompressAllData();

			if(string.IsNullOrEmpty(srcZipPath)){
				UserInterface.ShowRetryPopup(errorFail + "-Error (SC)", failAction);
				return;
			}
			

			if (Arbiter.IsZipIntegrityMaintained())
			{
				successAction(srcZipPath);
			}
			else
			{
				UserInterface.ShowRetryPopup(errorFail + "-Error (ZC)", failAction);
			}
		}

		/// <summary>
		/// The fetched bytes are checked against the listed S3 size before being unpacked. A size
		/// mismatch reloads silently, while a null download asks through a popup before reloading.
		/// </summary>
		public void LoadSaveStateData(SaveState preparedSaveState, System.Action callback)
		{
			string s3key = preparedSaveState.GetSafeS3Key(User.ID);

			UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.load_save_data"));

			GetS3ObjectAsync(s3key, (byte[] cloudData) => {

				Loggly.LogNotice(Constants.LOGGLY.NOTICE.LOAD_SCENE, String.Format("Slot = {0}, Day = {1}, Route = {2}", preparedSaveState.Index, preparedSaveState.Day, preparedSaveState.Route));

				if (cloudData != null)
				{
					EnsureS3SizeIntegrity(cloudData, s3key, () => {
						OrganizeSaveDataAfterLoading(cloudData, preparedSaveState, callback);
					}, () => {
						LoadSaveStateData(preparedSaveState, callback);
					});
				}
				else
				{
					UserInterface.ShowPopup(
						Translation.Get("general.error_network"),
						() => {
							LoadSaveStateData(preparedSaveState, callback);
						}
					);
				}
			}
			
			);
		}

		/// <summary>
		/// Local save data wins over the cloud. It is loaded from disk, a missing state gets a
		/// fresh slot zero, and the two known corruption cases are repaired before the callback.
		/// Without local data, the state and its S3 archive are fetched for the key userId_0.
		/// </summary>
		public void ReloadSaveStateZeroData(string userId, System.Action callback)
		{
			UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.load_save_data"));

			if (Arbiter.HasSaveData())
			{
				LoadDiskData();

				if (CurrentSaveState == null)
				{
					CurrentSaveState = SaveState.MakeFor(User, 0, 1, Config.Constants.ROUTES.COMMON_1, null, 0, "save data");
				}

				if (DataFixModerator.HasCorruptSaveSate())
				{
					DataFixModerator.FixCorruptSaveState();
				}

				if (DataFixModerator.HasFourthDayCorruptSaveState())
				{
					DataFixModerator.FixFourthDayCorruptSaveState();
				}

				callback();
				
			}
			else
			{
				ReloadRemoteSaveStateAsync(userId + "_0", callback);
			}
		}

		/// <summary>
		/// The User's key takes precedence over the state's key, as in ResolveS3KeyName. With no
		/// key at all, the legacy key is fetched. If the main key returns nothing while a valid key
		/// is recorded, the previous key is tried next, and then the retry options. A size mismatch
		/// restarts the whole lookup.
		/// </summary>
		private void SafelyGetRelevantS3SaveData(string userId, System.Action callback)
		{
			string legacyKey = CurrentSaveState.GetLegacyS3Key(userId);
			string s3key = ResolveS3KeyName();

			if (string.IsNullOrEmpty(s3key))
			{
				// Worst case, start fresh
				GetS3ObjectAsync(legacyKey, delegate(byte[] cloudData) {
					WriteLocalSaveFromRemote(cloudData, callback);
				});
				return;
			}

			GetS3ObjectAsync(s3key, delegate(byte[] cloudData) {

				if (cloudData == null && (CurrentSaveState.HasValidS3Key() || User.HasValidS3Key()))
				{
					string previousS3Key = ResolvePreviousS3KeyName();

					if (string.IsNullOrEmpty(previousS3Key))
					{
						// we shouldn't be in this state, but just in case
						ShowSaveStateRetryOptions(userId, s3key, previousS3Key, legacyKey, callback);
					}
					else
					{
						GetS3ObjectAsync(previousS3Key, delegate(byte[] cloudData2) {

							if (cloudData2 == null && (CurrentSaveState.HasValidPreviousS3Key() || User.HasValidPreviousS3Key()))
							{
								ShowSaveStateRetryOptions(userId, s3key, previousS3Key, legacyKey, callback);
							}
							else
							{
								EnsureS3SizeIntegrity(cloudData2, previousS3Key, () => {
									WriteLocalSaveFromRemote(cloudData2, callback);
								}, () => {
									SafelyGetRelevantS3SaveData(userId, callback);
								});
							}
						});
					}

					// return here so we dont fire event below
					return;
				}

				// This branch also handles a null download when no valid key is recorded: a null
				// array passes the size check, and WriteLocalSaveFromRemote then only reloads what
				// is already on disk.
				EnsureS3SizeIntegrity(cloudData, s3key, () => {
					WriteLocalSaveFromRemote(cloudData, callback);
				}, () => {
					SafelyGetRelevantS3SaveData(userId, callback);
				});
			});
		}

		/// <summary>
		/// The first three failures offer a plain network retry. On the fourth, the count resets
		/// and a choice between retrying and starting over is shown, so the cycle can repeat.
		/// </summary>
		void ShowSaveStateRetryOptions(string userId, string s3key, string previouss3key, string legacyKey, System.Action callback)
		{
			SaveStateFetchFailCount++;

			string localizedDialog = "<size=110%>고객님의 인터넷 상태가 좋지 않거나 고객님의 세이브 데이터가 서버와 매치하지 않습니다.</size>\n\n";
			localizedDialog += "<u>인터넷 문제라고 생각되시면 취소 후 다시 시도해주세요. (다시 시작하지 말아주세요)</u>\n\n";
			localizedDialog += "<size=90%>이 메시지를 계속 보게 된다면, 세이브 데이터가 서버와 불일치할 수 있습니다. \n마지막으로 게임을 플레이 했을 당시 기기의 문제였거나 네트워크 문제가 있었을 수 있습니다.\n";
			localizedDialog += "일부 유저에게 일어나는 이 현상이 다시는 없도록 세이브/로드 시스템을 변경하였으며, 이 일은 다시는 없을 예정입니다. \n이 경우 START OVER를 선택해주시고, 모래시계 보상과 함께 게임을 새로 시작해주세요.";

			if (Mystic.Localization.Locality.GetLanguage() == Mystic.Config.Constants.LOCALE.ENGLISH)
			{
				localizedDialog = "<size=110%>Your network connection is not stable or your current data was not synced with the server properly.</size>\n\n";
				localizedDialog += "<u>If you believe this is a network error, please try again later and do not start over.</u>\n\n";
				localizedDialog += "<size=90%>If you keep getting this message, your current data might not match up with the server data. \nIt could be due to device or network errors that occurred last time you played the game.\n";
				localizedDialog += "We have improved the save/load system to prevent this from happening from now on. \nIn this case, please start over using the hourglass compensation.\n";
			}

			string email = Manager.Player.User.Email;
			string utcTime = Mystic.TimeZone.RealTime.GetUtcNowString(true);
			string readableText = String.Format(localizedDialog, email, utcTime);

			if (SaveStateFetchFailCount < 4)
			{
				UserInterface.ShowRetryPopup(Translation.Get("general.error_network"), () => {
					SafelyGetRelevantS3SaveData(userId, callback);
				});
			}
			else
			{
				Loggly.LogNotice(Constants.LOGGLY.NOTICE.LOAD_FAIL, String.Format("S3Key: {0}, PreviousS3Key: {1}", s3key, previouss3key));

				// --------------
				// 4 FAILS, SHOW AWKWARD OPTIONS
				// --------------

				// Reset attempt count on 4th attempt.
				SaveStateFetchFailCount = 0;


				var options = new List<string>();
				options.Add(Translation.Get("select.retry"));
				options.Add(Translation.Get("select.start_over"));

				var actions = new List<System.Action>();
				actions.Add(() => {
					SafelyGetRelevantS3SaveData(userId, callback);
				});
				actions.Add(() => {
					StartOverPrograss(legacyKey, callback);
				});

				UserInterface.ShowSelectPopup(readableText, options, actions, () =>
				{
					
				}, true);
			}
		}

		/// <summary>
		/// Asks for confirmation first; cancelling returns to the login scene. On confirmation the
		/// User is reloaded, given 100 hourglasses, and has both save keys cleared. Once that save
		/// succeeds, a notice is shown, then the legacy key is fetched and written locally before
		/// the callback.
		/// </summary>
		void StartOverPrograss(string legacyKey, System.Action callback)
		{

			string localizedText = "100개의 모래시계가 고객님의 RFA 계정에 추가되었습니다.\n데이터 복구에 사용해주세요. 유료 구매유저이며 더 보상이 필요하다고 생각되시면 데이터 손실 제보를 해주세요. 이용에 불편을 드려 대단히 죄송합니다.";

			if (Mystic.Localization.Locality.GetLanguage() == Mystic.Config.Constants.LOCALE.ENGLISH)
			{
				localizedText = "100 hourglasses have been added to your account. Please use them to restore your data.\nIf you are a paid user and believe you need extra compensation, please file the data loss form. We deeply apologize.";
			}

			var dialogMessage = Translation.Get("general.start_over_caution");
			var buttonTapAction = new UnityEngine.Events.UnityAction(() => {

				UserInterface.ShowAndGetSoftLoadingView(Translation.Get("general.processing"));

				ReloadRemoteUserAsync(cloudUser => {

					Loggly.LogNotice(Constants.LOGGLY.NOTICE.START_OVER, String.Format("(network error)game start over. hourglass : {0}", User.Hourglass));
					// Apply new user properties
					User = cloudUser;
					User.Hourglass += 100;
					User.SaveS3KeyName = string.Empty;
					User.PreviousSaveS3KeyName = string.Empty;
					UserIsDirty = true;

					SaveIfDirty(() => {
						UserInterface.ShowPopup(localizedText, () => {
							GetS3ObjectAsync(legacyKey, (byte[] cloudData3) => {
								WriteLocalSaveFromRemote(cloudData3, callback);
							});
						}, null, 100, true, true, true);
					});
				});
			});

			var cancelButtonTapAction = new UnityEngine.Events.UnityAction(() => {
				Level.LoadLogin(true);
			});

			UserInterface.ShowPopup(dialogMessage, buttonTapAction, cancelButtonTapAction);
		}

		// Optionally delete from safeS3Key, only delete base s3Key if mismatch
		private void SafelyDeleteS3Object(string s3KeyName, System.Action successAction = null, System.Action failAction = null, SaveState saveStateToIgnore = null, bool ignoreCurrent = false)
		{
			// A key is kept when it matches the current state's key, the User's key, or any other
			// slot's key. ignoreCurrent skips only the first two checks. For example, deleting key
			// K still held by slot 2 skips the delete but reports success.
			bool hasMatch = false;

			// First, make sure CurrentSaveState S3KeyName doesnt match
			// Ignore current state allows us to enforce deletion even if it matches current savestate
			if (!string.IsNullOrEmpty(CurrentSaveState.S3KeyName) && !ignoreCurrent && CurrentSaveState.S3KeyName == s3KeyName)
				hasMatch = true;

			// Account for previous versions UserProfile Key deletion attempt
			if (!string.IsNullOrEmpty(User.SaveS3KeyName) && !ignoreCurrent && User.SaveS3KeyName == s3KeyName)
				hasMatch = true;

			// Second, Make sure all the other SaveStates dont have a match.
			foreach(SaveState savestate in SaveStates)
			{
				// This condition is used when we are deleting an existing savestate in the list. 
				// It makes sure we check the rest of the savestates that are not that one to avoid deleting data when its just reusing the same key
				if (saveStateToIgnore != null && savestate.Equals(saveStateToIgnore))
					continue;


				if (!string.IsNullOrEmpty(savestate.S3KeyName) && savestate.S3KeyName == s3KeyName)
				{
					hasMatch = true;
					break;
				}
			}

			if (!hasMatch)
				DeleteS3Object(s3KeyName, successAction, failAction);
			else
				MainThread.EnqueueAction(successAction);
		}

		/// <summary>
		/// The downloaded archive is written first, then the live data is deleted, then the archive
		/// is unpacked. A null download skips all three, and the callback runs after what is on
		/// disk is reloaded.
		/// </summary>
		private void WriteLocalSaveFromRemote (byte[]cloudData, System.Action successAction)
		{
			if (cloudData != null)
			{
				Arbiter.WriteNewPersistentData(cloudData);
				Arbiter.DeleteAllData();
				Arbiter.DecompressAllData();
			}

			LoadDiskData(false);

			MainThread.EnqueueAction(successAction);
		}

		/// <summary>
		/// Unpacks the slot's archive as in WriteLocalSaveFromRemote, then turns the loaded state
		/// into slot zero. The game start time is realigned to the slot's day, and email response
		/// times move by the same number of days. Finally the result is persisted with the
		/// copy-and-replace sequence.
		/// </summary>
		private void OrganizeSaveDataAfterLoading (byte[] cloudData, SaveState preparedSaveState, System.Action callback)
		{
			Arbiter.WriteNewPersistentData(cloudData);
			Arbiter.DeleteAllData();
			Arbiter.DecompressAllData();

			LoadDiskData(false);
			
			EnsureZeroSaveStateOnLoad(preparedSaveState);

			int daysOffset = CurrentSaveState.RealignGameStartTimeToDay(preparedSaveState.GetNormalizedLoadDay());
			ModifyResponseTimesAndRescheduleEmails(daysOffset);
			
			Mystic.Native.Push.Arbiter.CancelAllNotifications();

			string error = Arbiter.SaveAllDataToCopy();

			if (error != null)
			{
				UserInterface.ShowRetryPopup(error, () => {
					OrganizeSaveDataAfterLoading(cloudData, preparedSaveState, callback);
				});
				return;
			}

			Arbiter.ReplaceAllDataWithCopy();

			callback();
		}

		/// <summary>
		/// When the converted state has no positive timestamp, one is derived from its
		/// GameStartTime string.
		/// </summary>
		private void EnsureZeroSaveStateOnLoad(SaveState preparedSaveState)
		{
			CurrentSaveState = SaveState.ConvertLoadedStateToZero(User, preparedSaveState);

			if (CurrentSaveState.GameStartTimestamp <= 0)
			{
				CurrentSaveState.GameStartTimestamp = Mystic.TimeZone.RealTime.ParseDateToTimestamp(Mystic.TimeZone.RealTime.ParseStringToDate(CurrentSaveState.GameStartTime));
			}
		}

		#endregion

		#region Batch

		/// <summary>
		/// A consistent read of at most one item, matched by string hash key. Zero items give
		/// successAction(null) rather than an error. Without an explicit failAction, a failure
		/// re-queries with the same arguments after the popup. Callbacks run on the SDK's callback,
		/// not through MainThread.
		/// </summary>
		public void QueryAsync(string tableName, string primaryKey, string hashKey, System.Action<Dictionary<string, AttributeValue>> successAction, System.Action failAction = null)
		{
			QueryRequest queryRequest = new QueryRequest
			{
				TableName = tableName,
				ConsistentRead = true,
				Limit = 1,
				ExclusiveStartKey = null,
				KeyConditions = new Dictionary<string, Condition>
				{
					{
						primaryKey,
						new Condition() {
							ComparisonOperator = "EQ",
							AttributeValueList = new List<AttributeValue> {
								new AttributeValue {
									S = hashKey
								}
							}
						}
					}
				}
			};

			if (failAction == null)
			{
				failAction = () => {
					QueryAsync(tableName, primaryKey, hashKey, successAction);
				};
			}

			dynamoDbClient.QueryAsync(queryRequest, delegate (AmazonServiceResult<QueryRequest, QueryResponse> result) {
				if (result.Exception == null)
				{
					if (result.Response.Items.Count > 0)
					{
						Dictionary<string, AttributeValue> remoteDocument = result.Response.Items[0];
						successAction(remoteDocument);
					}
					else
					{
						successAction(null);
					}
				}
				else
				{
					UserInterface.ShowRetryPopup(Translation.Get("general.error_network"), () => {
						failAction();
					});
				}
			});
		}

		/// <summary>
		/// Each key's query is queued on MainThread. LoadFacilitator tracks the expected count, and
		/// its coroutine calls successAction once they finish. An empty key list succeeds at once.
		/// </summary>
		public void QueryAllAsync(string tableName, string primaryKey, List<string> hashKeys, System.Action<Dictionary<string, AttributeValue>> iterAction, System.Action successAction, System.Action failAction)
		{
			if (hashKeys.Count > 0)
			{
				LoadFacilitator.PrepForDownload(hashKeys.Count);

				for (int i = 0; i < hashKeys.Count; i++)
				{
					string hashKey = hashKeys[i];
					MainThread.EnqueueAction(() => {
						RetryQueryAsync(tableName, primaryKey, hashKey, iterAction);
					});
				}

				MainThread.EnqueueCoroutine(LoadFacilitator.ContinueWhenFinished(successAction));
			}
			else
			{
				successAction();
			}
		}

		/// <summary>
		/// Stops with a popup once LoadFacilitator's fail threshold is passed. Otherwise each
		/// failure is counted and the same key is queried again, so one bad key can use up the
		/// threshold.
		/// </summary>
		public void RetryQueryAsync(string tableName, string primaryKey, string hashKey, System.Action<Dictionary<string, AttributeValue>> iterAction)
		{
			if (LoadFacilitator.HasExceededFailTreshold())
			{
				UserInterface.ShowPopup("Failed to load save data, please try again.");
				return;
			}

			QueryAsync(tableName, primaryKey, hashKey, (item) => {
				iterAction(item);
				LoadFacilitator.IncrementDownloadCount();
			}, () => {
				LoadFacilitator.IncrementFailCount();
				RetryQueryAsync(tableName, primaryKey, hashKey, iterAction);
			});
		}

		/// <summary>
		/// When all three response times are set, each moves by daysOffset days; for example, an
		/// offset of 2 turns a Monday reply into a Wednesday one. Emails missing any of them get a
		/// new list from Scheduler, using its first three entries. One notice is then scheduled for
		/// the earliest response still after the current game time.
		/// </summary>
		public void ModifyResponseTimesAndRescheduleEmails(int daysOffset)
		{
			List<Email> emailList = this.Emails;
			DateTime now = Mystic.TimeZone.Tracker.GetUtcGameTime(true);

			for (int i = 0; i < emailList.Count; i++)
			{
				if (emailList[i].FirstResponse != null && emailList[i].SecondResponse != null && emailList[i].ThirdResponse != null)
				{
					emailList[i].FirstResponse = emailList[i].FirstResponse.Value.AddDays(daysOffset);
					emailList[i].SecondResponse = emailList[i].SecondResponse.Value.AddDays(daysOffset);
					emailList[i].ThirdResponse = emailList[i].ThirdResponse.Value.AddDays(daysOffset);
				}
				else
				{
					DateTime[] responses = Scheduler.CreateResponseList();

					if (responses.Length > 0)
					{
						emailList[i].FirstResponse = responses[0];
						emailList[i].SecondResponse = responses[1];
						emailList[i].ThirdResponse = responses[2];
					}
				}

				if (emailList[i].FirstResponse != null && emailList[i].FirstResponse > now)
				{
					Mystic.Native.Push.Arbiter.ScheduleEmailNotice(Mystic.Config.Arbiter.GetGuestNameByIndex(emailList[i].Index), emailList[i].FirstResponse.Value);
				}
				else if (emailList[i].SecondResponse != null && emailList[i].SecondResponse > now)
				{
					Mystic.Native.Push.Arbiter.ScheduleEmailNotice(Mystic.Config.Arbiter.GetGuestNameByIndex(emailList[i].Index), emailList[i].SecondResponse.Value);
				}
				else if (emailList[i].ThirdResponse != null && emailList[i].ThirdResponse > now)
				{
					Mystic.Native.Push.Arbiter.ScheduleEmailNotice(Mystic.Config.Arbiter.GetGuestNameByIndex(emailList[i].Index), emailList[i].ThirdResponse.Value);
				}
			}
		}

		#endregion

		#region Integrity



		// Needed to make sure the data wasnt corrupted during upload or that the s3 object was overridden in the middle of a download
		public void EnsureS3SizeIntegrity (string localPath, string s3KeyName, System.Action successAction, System.Action failAction)
		{
			// The local file is compared with the size of the first object listed under the key as
			// a prefix. The stream is disposed on both outcomes.
			FileStream fs = new FileStream(localPath, FileMode.Open, FileAccess.Read, FileShare.Read);

			// NOTE: This function is called immediately after PostS3Async (IF UPLOADING)
			GetS3ObjectsAsync(s3KeyName, delegate (List<S3Object> s3objects) {

				if (fs.Length != s3objects[0].Size)
				{
					fs.Dispose();
					failAction();
				}
				else
				{
					fs.Dispose();
					successAction();
				}

			});
		}

		// Essentially the same above function, except that cloudData normally comes from a fetch/load request, so it already exists as a byte array.
		public void EnsureS3SizeIntegrity (byte[] cloudData, string s3KeyName, System.Action successAction, System.Action failAction)
		{
			// A null cloudData skips the comparison and counts as success.
			GetS3ObjectsAsync(s3KeyName, delegate (List<S3Object> s3objects) {

				if (cloudData != null && cloudData.Length != s3objects[0].Size)
				{
					failAction();
				}
				else
				{
					successAction();
				}
			});
		}

		/// <summary>
		/// The User's key name wins when it is set; otherwise the current state's safe key for the
		/// user is used.
		/// </summary>
		public string ResolveS3KeyName()
		{
			if (!string.IsNullOrEmpty(User.SaveS3KeyName))
				return User.SaveS3KeyName;

			return CurrentSaveState.GetSafeS3Key(User.ID);
		}

		/// <summary>
		/// Same precedence as ResolveS3KeyName, for the previous key.
		/// </summary>
		public string ResolvePreviousS3KeyName()
		{
			if (!string.IsNullOrEmpty(User.PreviousSaveS3KeyName))
				return User.PreviousSaveS3KeyName;

			return CurrentSaveState.PreviousS3KeyName;
		}

		/// <summary>
		/// The same copy, verify and replace sequence as StoreCurrentSaveState, limited to text
		/// messages.
		/// </summary>
		public void StoreTextMessages(System.Action successAction = null)
		{
			string error = Arbiter.SaveTextMessage(true);
			if (error != null)
			{
				UserInterface.ShowRetryPopup(error, () => {
					StoreTextMessages(successAction);
				});
				return;
			}

			if (!Arbiter.IsTextMessageArchiveIntegrityMaintained())
			{
				UserInterface.ShowRetryPopup(Translation.Get("general.save_failed"), () => {
					StoreTextMessages(successAction);
				});
				return;
			}

			error = Arbiter.ReplaceTextMessagesWithCopy();
			if (error == null)
			{
				if (successAction != null)
				{
					successAction();
				}
			}
			else
			{
				UserInterface.ShowRetryPopup(error, () => {
					StoreTextMessages(successAction);
				});
			}
		}

		/// <summary>
		/// The same copy, verify and replace sequence, limited to phone calls.
		/// </summary>
		public void StorePhoneCalls(System.Action successAction = null)
		{
			string error = Arbiter.SavePhoneCalls(true);
			if (error != null)
			{
				UserInterface.ShowRetryPopup(error, () => {
					StorePhoneCalls(successAction);
				});
				return;
			}

			if (!Arbiter.IsPhoneCallArchiveIntegrityMaintained())
			{
				UserInterface.ShowRetryPopup(Translation.Get("general.save_failed"), () => {
					StorePhoneCalls(successAction);
				});
				return;
			}

			error = Arbiter.ReplacePhoneCallsWithCopy();
			if (error == null)
			{
				if (successAction != null)
				{
					successAction();
				}
			}
			else
			{
				UserInterface.ShowRetryPopup(error, () => {
					StorePhoneCalls(successAction);
				});
			}
		}

		/// <summary>
		/// The same copy, verify and replace sequence, limited to scripts.
		/// </summary>
		public void StoreScripts(System.Action successAction = null)
		{
			string error = Arbiter.SaveScripts(true);
			if (error != null)
			{
				UserInterface.ShowRetryPopup(error, () => {
					StoreScripts(successAction);
				});
				return;
			}

			if (!Arbiter.IsScriptArchiveIntegrityMaintained())
			{
				UserInterface.ShowRetryPopup(Translation.Get("general.save_failed"), () => {
					StoreScripts(successAction);
				});
				return;
			}

			error = Arbiter.ReplaceScriptsWithCopy();
			if (error == null)
			{
				if (successAction != null)
				{
					successAction();
				}
			}
			else
			{
				UserInterface.ShowRetryPopup(error, () => {
					StoreScripts(successAction);
				});
			}
		}

		/// <summary>
		/// The same copy, verify and replace sequence, limited to emails.
		/// </summary>
		public void StoreEmails(System.Action successAction = null)
		{
			string error = Arbiter.SaveEmails(true);
			if (error != null)
			{
				UserInterface.ShowRetryPopup(error, () => {
					StoreEmails(successAction);
				});
				return;
			}

			if (!Arbiter.IsEmailArchiveIntegrityMaintained())
			{
				UserInterface.ShowRetryPopup(Translation.Get("general.save_failed"), () => {
					StoreEmails(successAction);
				});
				return;
			}

			error = Arbiter.ReplaceEmailsWithCopy();
			if (error == null)
			{
				if (successAction != null)
				{
					successAction();
				}
			}
			else
			{
				UserInterface.ShowRetryPopup(error, () => {
					StoreEmails(successAction);
				});
			}
		}

		/// <summary>
		/// The same copy, verify and replace sequence, limited to the heart counts.
		/// </summary>
		public void StoreHeart(System.Action successAction = null)
		{
			string error = Arbiter.SaveHeart(true);
			if (error != null)
			{
				UserInterface.ShowRetryPopup(error, () => {
					StoreHeart(successAction);
				});
				return;
			}

			if (!Arbiter.IsHeartArchiveIntegrityMaintained())
			{
				UserInterface.ShowRetryPopup(Translation.Get("general.save_failed"), () => {
					StoreHeart(successAction);
				});
				return;
			}

			error = Arbiter.ReplaceHeartWithCopy();
			if (error == null)
			{
				if (successAction != null)
				{
					successAction();
				}
			}
			else
			{
				UserInterface.ShowRetryPopup(error, () => {
					StoreHeart(successAction);
				});
			}
		}

		/// <summary>
		/// The same copy, verify and replace sequence, limited to the save state.
		/// </summary>
		public void StoreSaveState(System.Action successAction = null)
		{
			string error = Arbiter.SaveSaveState(true);
			if (error != null)
			{
				UserInterface.ShowRetryPopup(error, () => {
					StoreSaveState(successAction);
				});
				return;
			}

			if (!Arbiter.IsSaveStateArchiveIntegrityMaintained())
			{
				UserInterface.ShowRetryPopup(Translation.Get("general.save_failed"), () => {
					StoreSaveState(successAction);
				});
				return;
			}

			error = Arbiter.ReplaceSaveStateWithCopy();
			if (error == null)
			{
				if (successAction != null)
				{
					successAction();
				}
			}
			else
			{
				UserInterface.ShowRetryPopup(error, () => {
					StoreSaveState(successAction);
				});
			}
		}

		#endregion

		#region Wan Action

		/// <summary>
		/// Set through SetMaxChatSpeedCallback and SetBuyCallCardSuccessAction, and invoked after
		/// the matching purchase is saved.
		/// </summary>
		System.Action maxChatSpeedCallback;
		System.Action callCardCallback;
		/// <summary>
		/// Created once in the constructor, and shared by every DynamoDB and S3 call in this class.
		/// </summary>
		IAmazonDynamoDB dynamoDbClient;
		DynamoDBContext dynamoDbContext;
		IAmazonS3 s3Client;

		#endregion

	}
}
