/*
 * Base for incoming and outgoing calls: holds the script, section and participant, tracks the
 * active call statically, and routes placing, ending and saving. PlaceCall makes the call active,
 * keeps the callback and loads the call scene; TerminateCall later runs that callback. SaveCall
 * fills the cloud record, appends it to history, and stores the history before saving lifetime
 * data.
 */
using System;
using UnityEngine.Assertions;
using UnityEngine.Events;

using Mystic.Cloud;
using Mystic.Cloud.Save;
using Mystic.Config;
using Mystic.Control;
using Mystic;
using CloudPhoneCall = Mystic.Cloud.Save.PhoneCall;

namespace Mystic
{
	namespace Phone
	{
		public abstract class PhoneCall
		{
			public PhoneCall()
			{
			}

			public PhoneCall(string scriptIdentifier, string section)
			{
				Script = scriptIdentifier;
				Section = section;
			}

			public static PhoneCall ActivePhoneCall { get; set; }

			public string Script { get; protected set; }

			private string _section;
			public string Section { 
				get { return _section; }
				protected set {
					// "3_5_ab" gives PlaceAfter "3", PlaceBefore "5" and Participant "ab"; "3"
					// alone throws ArgumentException, and a two-part value leaves Participant
					// unchanged.
					string[] sections = value.Split ('_');
					if (sections.Length < 2) {
						throw new ArgumentException ("The provided Section value, " + value + ", isn't valid.");
					}

					PlaceAfter = sections [0];
					PlaceBefore = sections [1];

					if (sections.Length > 2) {
						Participant = sections [2];
					}

					_section = value;
				}
			}

			public string Participant { get; protected set; }

			public string PlaceBefore { get; private set; }
			public string PlaceAfter { get; private set; }

			public UnityAction Callback { get; private set; }

			public virtual void PlaceCall(CloudPhoneCall phoneCallData = null, UnityAction callback = null, bool isReplay = false)
			{
				ActivePhoneCall = this;

				// A null argument keeps the earlier callback, so one given to PlaceCall survives a
				// later TerminateCall() with none.
				Callback = callback ?? Callback;
				Level.LoadPhoneCall (this, phoneCallData, isReplay);
			}

			public virtual void TerminateCall(UnityAction callback = null)
			{
				Callback = callback ?? Callback;

				if (Callback == null) {
					throw new ArgumentNullException ("callback", "A callback action must be specified by either the PlaceCall or TerminateCall methods.");
				}

				Callback();
			}

			public bool HasMissedStartPeriod (string section)
			{
				// True when the section is numerically later than PlaceAfter, e.g. "7" against
				// "5"; both must parse as integers.
				return int.Parse (section) > int.Parse (PlaceAfter);
			}

			public virtual void SaveCall(CloudPhoneCall phoneCallData, LifeTimePhone lifeTimePhone, Action successAction = null)
			{
				phoneCallData.Script = Script;
				phoneCallData.Section = Section;
				phoneCallData.Participant = Participant;

				// Set call history of cloud.
				Manager.Player.CallHistory.Add(phoneCallData.DeepCopy());

				// Update Cloud Player's CallHistory
				Manager.Player.StorePhoneCalls(()=> {

					// After storing phone call info in cloud, then save lifetime data.
					Manager.Player.MultiAttemptSaveAsync(lifeTimePhone, successAction);
				});
			}

			public PhoneCall DeepCopy()
			{
				// MemberwiseClone is shallow, so the callback delegate and strings are shared with
				// the original.
				return (PhoneCall) MemberwiseClone();
			}

			public string GetVoiceBundleName()
			{
				string file;

				// The answering machine uses one bundle for every section; other scripts add "_"
				// and the section.
				if(Script == Archives.PHONE.ANSWERING_MACHINE) {
					file = Script;
				}
				else {
					file = Script + "_" + Section;
				}

				return string.Format("{0}/{1}", Constants.ASSET_BUNDLE.DIRECTORY.PHONE_VOICE, file);
			}

			public string GetConciseInfo()
			{
				return string.Format("{0}_{1}_{2}", Script, Section, Participant);
			}
		}
	}
}
