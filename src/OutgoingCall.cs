/*
 * Models a call the player makes to a character and chooses which script it plays. MakeCall
 * resolves the script, section and callback status, then places the call at once for a ticket
 * holder or VIP, or else asks for confirmation and spends hourglasses first. Resolution starts
 * from the last chatroom reached: a missed regular call not yet answered comes back on time,
 * otherwise an unplayed, unmissed late call, otherwise the answering machine. Each step consults
 * the player's call history.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using UnityEngine.Events;

using Mystic.Cloud;
using Mystic.Control;
using Mystic.Localization;
using Mystic.Config;
using Mystic;
using Mystic.Cloud.Save;
using Mystic.Phone.Archive;
using Mystic.ChatroomList;
using CloudPhoneCall = Mystic.Cloud.Save.PhoneCall;
using Manager = Mystic.Cloud.Manager;

namespace Mystic
{
	namespace Phone
	{
		public class OutgoingCall : PhoneCall
		{
			/// <summary>
			/// Uses the PhoneCall constructor, so Script keeps the name as given with no suffix;
			/// any participant parsed from the section is then replaced by npc.
			/// </summary>
			public OutgoingCall (string scriptIdentifier, string section, string participant, CallbackStatus status) : base(scriptIdentifier, section)
			{
				Participant = participant;
				CallbackStatus = status;
			}

			public CallbackStatus CallbackStatus { get; private set; }

			public override void SaveCall (CloudPhoneCall phoneCallData, LifeTimePhone lifeTimePhone, System.Action successAction = null)
			{
				phoneCallData.Direction = CallDirection.Outgoing;
				base.SaveCall (phoneCallData, lifeTimePhone, successAction);
			}

			public static void MakeCall(string npc)
			{
				Info archiveInfo = ResolveCallbackArchiveInfo(npc);

				var call = new OutgoingCall(archiveInfo.Name, archiveInfo.Section, npc, archiveInfo.CallbackStatus);
				int hgCost = Constants.HOURGLASS_COST.PHONE.MAKE_CALL;

				// A call ticket for this npc or VIP status skips both the popup and the charge.
				if(Manager.HasPurchasedCallTicketFor(npc) || Manager.Player.User.IsVIP) {
					Audio.StartSfx(Constants.AUDIO.SFX.DIGI_CHIME_HI);
					UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.load_data"));
					// The stored callback runs when the call ends and returns to the call history
					// scene.
					call.PlaceCall(null, ()=>{
						Level.LoadScene(Constants.LEVELS.CALL_HISTORY, true);
					});
				}
				else {
					// The note is appended before string.Format, so hgCost fills the placeholder
					// in the translated text; English swaps in its own note.
					string visaNote = "\n\n<size=80%>[참고] 전화카드를 구매하면 모래시계 차감없이 전화를 걸 수 있습니다. (모래시계 구매 창의 다른 탭에서 구매가능)</size>";
					if(Locality.GetLanguage() == Constants.LOCALE.ENGLISH) {
						visaNote = "\n\n[Note] If you buy a calling card, you can make calls without spending hourglasses. (Available in the second tab of the hourglass purchase panel.)";
					}

					UserInterface.ShowPopup(string.Format(Translation.Get("phone.make_call_cost") + visaNote, hgCost), ()=>{
						var loadingView = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.load_data"));

						// On success the call is logged and placed; on failure only the loading
						// view is closed.
						Manager.ConsumeHourglasses(hgCost, Constants.LOGGLY.ACTION.HOURGLASS.MAKE_PHONECALL, ()=>{
							Loggly.LogNotice(Constants.LOGGLY.ACTION.HOURGLASS.MAKE_PHONECALL, call.GetConciseInfo());
							Audio.StartSfx(Constants.AUDIO.SFX.DIGI_CHIME_HI);
							call.PlaceCall(null, ()=>{
								Level.LoadScene(Constants.LEVELS.CALL_HISTORY, true);
							});
						}, ()=>{ loadingView.CloseDown(); }, true, false, true, false);
					}, null, hgCost);
				}
			}

			/// <summary>
			/// Takes the last forced chatroom, or if none the last one available before a branch,
			/// and uses its archive name and numeric section as the story position.
			/// </summary>
			private static Info ResolveCallbackArchiveInfo(string npc)
			{
				Chatroom finalChatroom = ListResolver.GetFinalForcedChatroom();
				if(finalChatroom == null) {
					finalChatroom = ListResolver.GetFinalAvailableChatroomBeforeBranch();
				}
				string finalArchiveName = finalChatroom.ArchiveScript.Name;
				// int.Parse throws if the chatroom's section is not a whole number.
				int finalArchiveSection = int.Parse(finalChatroom.Section);

				string incomingCallIdentifier = finalArchiveName + "r";

				// Look up into normal Archives
				string callableSection = null;
				// The first normal section whose interval holds the position for this npc wins;
				// normal intervals are built with true, late and machine ones with false.
				if(Archives.PHONE.NORMAL_SECTIONS.ContainsKey(finalArchiveName)) {
					List<string> normalSections = Archives.PHONE.NORMAL_SECTIONS[finalArchiveName];
					foreach(string section in normalSections) {
						var interval = new Interval(section, true);

						if(interval.IsWithin(finalArchiveSection, npc)) {
							callableSection = section;
							break;
						}
					}
				}

				if(!string.IsNullOrEmpty(callableSection)) {
					bool alreadyPlayed = HasPlayedPhoneCall(incomingCallIdentifier, callableSection, npc, false);
					bool alreadyMissed = HasPlayedPhoneCall(incomingCallIdentifier, callableSection, npc, true);

					// Only a regular call that was missed and never answered returns as on time;
					// every other case ends in the late lookup.
					if(!alreadyPlayed) {
						if(alreadyMissed) {
							return new Info() {
								Name = incomingCallIdentifier,
								Section = callableSection,
								CallbackStatus = CallbackStatus.OnTime
							};
						}
					}

					else {
						return GetLateArchiveInfo(npc, finalArchiveName, finalArchiveSection);
					}
				}

				else {
					return GetLateArchiveInfo(npc, finalArchiveName, finalArchiveSection);
				}

				return GetLateArchiveInfo(npc, finalArchiveName, finalArchiveSection);
			}

			/// <summary>
			/// Looks for a late section holding the position; a late call already answered or
			/// missed drops to the answering machine, otherwise that late call is returned.
			/// </summary>
			private static Info GetLateArchiveInfo(string npc, string archiveName, int archiveSection)
			{
				string lateCallIdentifier = archiveName + "c";

				string callableSection = null;
				if(Archives.PHONE.LATE_SECTIONS.ContainsKey(archiveName)) {
					List<string>lateSections = Archives.PHONE.LATE_SECTIONS[archiveName];
					foreach(string section in lateSections) {
						var interval = new Interval(section, false);

						if(interval.IsWithin(archiveSection, npc)) {
							callableSection = section;
							break;
						}
					}
				}

				if(!string.IsNullOrEmpty(callableSection)) {
					bool alreadyPlayed = HasPlayedPhoneCall(lateCallIdentifier, callableSection, npc, false);
					// The second lookup finds late calls that were missed.
					bool alreadyMissed = HasPlayedPhoneCall(lateCallIdentifier, callableSection, npc, true);

					if(alreadyPlayed || alreadyMissed) {
						return GetAnsweringMachineArchiveInfo(npc, archiveName, archiveSection);
					}
					else {
						return new Info() {
							Name = lateCallIdentifier,
							Section = callableSection,
							CallbackStatus = CallbackStatus.Late
						};
					}
				}

				else {
					return GetAnsweringMachineArchiveInfo(npc, archiveName, archiveSection);
				}
			}

			private static Info GetAnsweringMachineArchiveInfo(string npc, string archiveName, int archiveSection)
			{
				// UP_PATTERN maps archive, then npc, to interval keys paired with sections; the
				// first key in enumeration order that holds the position gives the section, and
				// callableSection stays null if none does.
				Dictionary<string, string> patterns = Archives.PHONE.UP_PATTERN[archiveName][npc];
				string callableSection = null;
				foreach(KeyValuePair<string, string> pair in patterns) {
					var interval = new Interval(pair.Key, false);

					if(interval.IsWithin(archiveSection)) {
						callableSection = pair.Value;
						break;
					}
				}

				return new Info() {
					Name = Archives.PHONE.ANSWERING_MACHINE,
					Section = callableSection,
					CallbackStatus = CallbackStatus.Machine
				};
			}

			/// <summary>
			/// Matches script, section and missed flag exactly and the participant
			/// case-insensitively through ToLower; the missed argument picks missed or answered
			/// entries.
			/// </summary>
			private static bool HasPlayedPhoneCall(string name, string section, string npc, bool missed)
			{
				var playedCall = Manager.Player.CallHistory
					.Where(p => p.Script == name && p.Participant.ToLower() == npc.ToLower() && p.Section == section && p.Missed == missed)
					.FirstOrDefault();
				if(playedCall != null) {
					return true;
				} else {
					return false;
				}
			}
		}
	}
}
