/*
 * Shows party guests one at a time. While both continue flags are true, Update draws a random
 * remaining email, marks that guest, advances the two-digit counter and shows the guest's comment
 * and image. It then clears both flags and removes the email. Coroutines reopen the flags.
 * CanContinue1 returns two seconds after a guest appears, which enables the continue button.
 * CanContinue2 returns two seconds after that button triggers the guest's finished animation. When
 * no emails remain, the display disables itself and shows the status popup with the final count.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Mystic.Chat.Command.Fiddler;
using Mystic.Cloud;
using Mystic.Cloud.Save;
using Mystic.Config;
using Mystic.Control;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.RfaParty.Component {
	public class GuestDisplay : MonoBehaviour {
		public Image digitImage1;
		public Image digitImage2;
		public GameObject partyRoom;
		public Button continueButton;
		public TextMeshProUGUI speakerName;
		public TextMeshProUGUI speakerText;
		public GuestStatusPopup statusPopup;

		public Image guestImage;
		public Sprite[] digitSprites;

		public GuestDisplay SetSpeakerName(string sname) {
			speakerName.text = sname;
			return this;
		}

		public GuestDisplay SetSpeakerText(string stext) {
			speakerText.text = stext;
			return this;
		}

		public Dictionary<int, string> Comments { get; set; }
		public List<Email> Emails { get; set; }

		/// <summary>
		/// Both gates must be true for Update to draw the next guest; the continue button checks
		/// only CanContinue1.
		/// </summary>
		bool CanContinue1 { get; set; }
		bool CanContinue2 { get; set; }
		Image PresentGuest { get; set; }
		int GuestCount { get; set; }

		void Start() {
			CanContinue2 = CanContinue1 = true;
			if (continueButton != null) {
				continueButton.onClick.AddListener (() => {
					if (CanContinue1 && PresentGuest != null) {
						var anim = PresentGuest.GetComponent<Animator> ();
						anim.SetTrigger (Constants.ANIM.STATE_HASH.FINISHED);

						StartCoroutine (AnimationCountdown (2));
					}
				});
			}

			// An empty list goes straight to the result popup with a count of 0. A null list skips
			// this.
			if (Emails != null && Emails.Count == 0) {
				SetSpeakerName (string.Empty);
				SetSpeakerText (string.Empty);
				FinishAndStartParty ();
			}
		}

		void Update() {
			if (Emails != null && Comments != null && Comments.Count > 0 && CanContinue1 && CanContinue2) {
				// Clears the previous guest image before the next draw.
				UserInterface.RemoveAllChildren (partyRoom.transform);

				if (Emails.Count > 0) {
					var shuffledEmails = Probability.ShuffleList (Emails);
					Email drawnEmail = shuffledEmails.FirstOrDefault();

					// The comment key is the email index plus one. For example, email Index 4 uses
					// comment 5, guest slot 4 and image file "5".
					var commentIndex = drawnEmail.Index + 1;
					var guestIndex = drawnEmail.Index;
					// The slot is marked before the comment lookup.
					Manager.Player.LTGuest.Guests [guestIndex] = 2;

					if (Comments.ContainsKey(commentIndex)) {
						UpdateDisplayCount ();
						ShowNewContent (commentIndex, guestIndex, drawnEmail);
					}
				}
			}
		}

		void ShowNewContent(int commentIndex, int guestIndex, Email email) {
			var text = Comments [commentIndex];
			// parts[0] is the speaker, and parts[1] is the line text, trimmed.
			var parts = Basic.ParseSpeakerAndText (text);

			SetSpeakerName (parts[0]);
			SetSpeakerText (parts[1].Trim());

			ShowGuest (guestIndex);

			CanContinue2 = CanContinue1 = false;
			Emails.Remove (email);
		}

		void ShowGuest(int index) {
			var guest = Instantiate<Image> (guestImage);

			string fileName = string.Empty;
			index++;

			// File names are 1-based, and guest 17 uses its own name, "17_1".
			if (index == 17) {
				fileName = "17_1";
			} else {
				fileName = index.ToString ();
			}

			var texture = AssetBundleManager.LoadTexture (Constants.ASSET_BUNDLE.GUEST, fileName) as Texture2D;
			var sprite = Control.PhotoTexture.CreateSpriteFromTexture2D (texture);
			guest.sprite = sprite;

			if (guest != null) {
				guest.transform.SetParent(partyRoom.gameObject.transform, false);
			}
			PresentGuest = guest;

			StartCoroutine (AnimationCountdown (1));
		}

		void UpdateDisplayCount() {
			GuestCount += 1;
			// Splits the count into tens and ones. A count of 12 shows digitSprites[1] then
			// digitSprites[2].
			digitImage1.sprite = digitSprites [GuestCount / 10];
			digitImage2.sprite = digitSprites [GuestCount % 10];
		}

		/// <summary>
		/// Type 1 reopens CanContinue1 and type 2 reopens CanContinue2. Two seconds later, the
		/// party finishes if emails have run out and the component is still enabled.
		/// </summary>
		IEnumerator AnimationCountdown(int type) {
			yield return new WaitForSeconds (2f);
			switch (type) {
			case 1:
				CanContinue1 = true;
				break;
			case 2:
				CanContinue2 = true;
				break;
			}
			yield return new WaitForSeconds (2f);

			if (Emails.Count == 0 && enabled) {
				FinishAndStartParty ();
			}
		}

		void FinishAndStartParty() {
			// Disabling stops Update from drawing guests and stops later countdowns from finishing
			// again.
			enabled = false;
			statusPopup.SetDigitSprites (digitSprites [GuestCount / 10], digitSprites [GuestCount % 10])
				.SetGrade (GuestCount)
				.SetStartPartyAction (GuestCount)
				.Show ();
		}
	}
}
