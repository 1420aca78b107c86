/*
 * Drives the phone-call screen: it shows the caller's portrait and name, loops a ringtone and
 * switches from the ringing panel to the answered panel. Start picks one of three paths from the
 * active call. Replays are answered at once. Outgoing calls play a waiting tone and answer
 * themselves after a random delay. Incoming calls ring with an 11-second countdown coroutine that
 * hangs up if nobody answers. Hanging up restores chat music, stops the tone and unloads the voice
 * bundle, then either records a missed incoming call or runs the call's termination callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Mystic;
using Mystic.Config;
using Mystic.Cloud;
using Mystic.Control;
using Mystic.Localization;
using Mystic.SpriteControl;
using Mystic.Threading;
using static Mystic.Chat.Command.Controller.Arbiter;

namespace Mystic
{
	namespace Phone
	{
		public class BoardManager : MonoBehaviour
		{
			#region EDITOR FIELDS
			public Image characterImage;
			public Text characterName;

			public Button answerButton;
			public Button hangUpButton;
			public Button playButton;
			public Button pauseButton;

			public GameObject callingPanel;
			public GameObject answeredPanel;

			public Image callingHeadphoneRecomd;
			public Image answeredHeadphoneRecomd;

			public Sprite englishHeadphoneRecomd;

			public GameObject callingAnim;
			#endregion

			public Text countText;
			public Text callingText;

			/// <summary>
			/// Countdown shown in countText; Start draws the current value first, then countTime
			/// resets it to 11, so an inspector value only changes that first label.
			/// </summary>
			public int sec = 11;

			/// <summary>
			/// Key of the looped sound; read from player prefs in Awake, replaced by the waiting
			/// tone for outgoing calls, and passed to EndSfx on answer or hang-up.
			/// </summary>
			private string _ringtone;
			/// <summary>
			/// Field initializer reads the static active call when the component is created, so
			/// PhoneCall.ActivePhoneCall must already be set by then.
			/// </summary>
			private PhoneCall _phoneCall = PhoneCall.ActivePhoneCall;
			/// <summary>
			/// Set on answer; countTime checks it each tick to stop counting and to skip the
			/// automatic hang-up.
			/// </summary>
			private bool _answerClick = false;

			/// <summary>
			/// Called by the answer button, by Start for replays, and by Invoke with its name as a
			/// string for outgoing calls, so renaming it breaks that Invoke.
			/// </summary>
			public void AnswerClick()
			{
				_answerClick = true;

				callingAnim.SetActive (false);
				Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_GLASS_LO_PROMPT);
				Audio.EndSfx(_ringtone);

				callingPanel.gameObject.SetActive (false);
				answeredPanel.gameObject.SetActive (true);

				PhoneController.MarkCallAsAnswered ();
			}

			public void HangUpClick ()
			{
				Audio.StartSfx (Constants.AUDIO.SFX.MUSIC_FLUTE_NO);

				// Only a call in progress outside replay asks for confirmation; CanContinue is
				// cleared while the popup is open and set again on cancel, so the conversation
				// does not advance behind the dialog.
				if(answeredPanel.gameObject.activeInHierarchy && PhoneController.IsReplay == false) {
					PhoneController.Config.CanContinue = false;
					UserInterface.ShowPopup(Translation.Get("phonecall.hanging_up"),
						()=>{ HangUp(); },
						()=>{ PhoneController.Config.CanContinue = true; });
				} else {
					HangUp ();
				}
			}

			/// <summary>
			/// Play and Pause mirror each other: each swaps the visible button and sets
			/// CanContinue, true to let the script advance and false to hold it.
			/// </summary>
			public void PlayClick ()
			{
				Audio.StartSfx (Constants.AUDIO.SFX.DIGI_BLIP_UP);

				playButton.gameObject.SetActive (false);
				pauseButton.gameObject.SetActive (true);
				
				Audio.PauseVoice ();
				PhoneController.Config.CanContinue = true;
			}

			public void PauseClick ()
			{
				Audio.StartSfx (Constants.AUDIO.SFX.DIGI_BLIP_UP);

				pauseButton.gameObject.SetActive (false);
				playButton.gameObject.SetActive (true);

				Audio.PauseVoice ();
				PhoneController.Config.CanContinue = false;
			}

			private void Awake ()
			{
				// Routes the platform back action through the same path as the hang-up button,
				// including its confirmation popup.
				MainThread.backToPreviousSceneAction = () => HangUpClick ();
				Audio.StopBgm (false);
				// Falls back to the default sound when the player never chose one.
				_ringtone = PlayerPrefs.GetString (Constants.SETTING.PREFS.PUSH.PHONE_SOUND, Constants.SETTING.DEFAULT.PUSH.PHONE_SOUND);

				if(Locality.GetLanguage() == Constants.LOCALE.ENGLISH) {
					answeredHeadphoneRecomd.overrideSprite = englishHeadphoneRecomd;
					callingHeadphoneRecomd.overrideSprite = englishHeadphoneRecomd;
				}
				callingText.text = "Incoming Call";
				callingText.text = Translation.Get("phonecall.incoming_call");
			}


			/// <summary>
			/// Each pass decrements, shows the value and waits one second, so starting at 11 the
			/// label shows 10, 09 … 00 over 11 seconds; then, if unanswered, it hangs up. It also
			/// stops if countText is destroyed.
			/// </summary>
			private IEnumerator countTime()
			{
				sec = 11;
				while (sec > 0 && countText != null) {
					if (_answerClick == true)
						break;
					
					sec--;
					// "D2" pads to two digits, so 5 shows as "05".
					countText.text = string.Empty + sec.ToString("D2") + string.Empty;
					yield return new WaitForSeconds(1.0f);
				}

				if (sec <= 0 && _answerClick == false) {

					HangUp ();
				}
			}

			private void Start ()
			{
				characterImage.sprite = General.ResolveNpcSprite (_phoneCall.Participant);
				characterName.text = Translation.Get ("name." + _phoneCall.Participant);

				if (PhoneController.IsReplay == true) {
					AnswerClick();
				} else if (_phoneCall is OutgoingCall) {
					_ringtone = "phone_waiting";
					Audio.StartSfx( _ringtone, true );

					answerButton.gameObject.SetActive (false);
					callingAnim.SetActive (false);

					System.Random r = new System.Random ();
					// Next's upper bound is exclusive, so the auto-answer comes after 4 to 11
					// whole seconds.
					this.Invoke ("AnswerClick", r.Next (4, 12));
				} else {
					Audio.StartSfx (_ringtone, true, Constants.SETTING.PUSH.PHONE_PATH, true);

					countText.text = string.Empty + sec.ToString("D2") + string.Empty;
					MainThread.EnqueueCoroutine (countTime ());
				}
			}

			private void HangUp ()
			{
				Audio.PlayBgm (Constants.AUDIO.BGM.CHAT);
				Audio.EndSfx (_ringtone);
				AssetBundleManager.Unload (AssetBundleManager.BundleType.PhoneVoice);

				// Incoming calls outside replay are recorded as missed and the content flow moves
				// on; replays and outgoing calls run the callback stored on the call, and
				// TerminateCall throws if none was ever given.
				if (_phoneCall is IncomingCall && PhoneController.IsReplay == false) {
					PhoneController.MarkCallAsMissed ();
					PhoneController.ContentFinished ();
				} else {
					_phoneCall.TerminateCall ();
				}

				Control.Extra.ExtraPhoneSelect = false;
			}
		}
	}
}
