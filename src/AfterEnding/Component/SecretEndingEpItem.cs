/*
 * One episode row of the secret-ending panel. SecretEndingPanel chains InitButton, SetTitle and
 * SetButtonImage, passing a type ("se1" or "se2") and a zero-based index. On click, the stored
 * pair picks the chatroom and script and the player's S1E or S2E flag to check. The row then
 * either opens the episode or offers a paid unlock.
 */
using Mystic.Archive;
using Mystic.ChatroomList;
using Mystic.Cloud;
using Mystic.Component;
using Mystic.Config;
using Mystic.Config.Constants;
using Mystic.Localization;

using Mystic.Control;

using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;

namespace Mystic.AfterEnding.Component
{
	public class SecretEndingEpItem : MonoBehaviour
	{
		/// <summary>
		/// The values index buttonSprite, so the Inspector array must hold the five sprites in this
		/// order.
		/// </summary>
		private enum BUTTON_STATE { SELECT01_IMAGE = 0, SELECT01_PRESSED, SELECT02_IMAGE, SELECT02_PRESSED, LOCKED };

		public TextMeshProUGUI					contentText;
		public Button							epButton;
		public Sprite[]							buttonSprite = new Sprite[5];
		public Image							hourGlass;

		/// <summary>
		/// Set by InitButton and read only by EpisodeButtonClick.
		/// </summary>
		private string							buttonType;
		private int								buttonIndex;

		public SecretEndingEpItem InitButton(string type, int index)
		{
			buttonType = type;
			buttonIndex = index;
			return this;
		}

		public SecretEndingEpItem SetTitle(string title)
		{
			contentText.text = title;

			return this;
		}

		public SecretEndingEpItem SetButtonImage(string type, int index)
		{
			var spriteState = epButton.spriteState;
			// The row starts locked with the hourglass showing; an unlocked flag or testing mode
			// swaps the sprites and hides the hourglass. S1E[index] is read before the type test,
			// so S1E must be long enough for the index even for se2. Example: se2, index 3, S2E
			// "1101000" gives '1', so the SELECT02 sprites are used.
			epButton.image.sprite = buttonSprite[(int)BUTTON_STATE.LOCKED];
			hourGlass.gameObject.SetActive(true);

			if ((Manager.Player.User.S1E[index] == '1') && type == "se1")
			{
				epButton.image.sprite = buttonSprite[(int)BUTTON_STATE.SELECT01_IMAGE];
				spriteState.pressedSprite = buttonSprite[(int)BUTTON_STATE.SELECT01_PRESSED];
				hourGlass.gameObject.SetActive(false);
			}
			else if ((Manager.Player.User.S2E[index] == '1') && type == "se2")
			{
				epButton.image.sprite = buttonSprite[(int)BUTTON_STATE.SELECT02_IMAGE];
				spriteState.pressedSprite = buttonSprite[(int)BUTTON_STATE.SELECT02_PRESSED];
				hourGlass.gameObject.SetActive(false);
			}

			if(GamePlay.InTestingMode) {
				if(type == "se1") {
					epButton.image.sprite = buttonSprite[(int)BUTTON_STATE.SELECT01_IMAGE];
					spriteState.pressedSprite = buttonSprite[(int)BUTTON_STATE.SELECT01_PRESSED];
					hourGlass.gameObject.SetActive(false);
				} else if(type == "se2") {
					epButton.image.sprite = buttonSprite[(int)BUTTON_STATE.SELECT02_IMAGE];
					spriteState.pressedSprite = buttonSprite[(int)BUTTON_STATE.SELECT02_PRESSED];
					hourGlass.gameObject.SetActive(false);
				}
			}

			// spriteState is a copied struct, so without this assignment the pressed sprite would
			// not change.
			epButton.spriteState = spriteState;

			return this;
		}

		public void EpisodeButtonClick()
		{
            int hgCost = HOURGLASS_COST.AFTER_ENDING.UNLOCK_SECRET_EPISODE;

            Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_HARP_QUESTION);

            Chatroom chatRoom = new Chatroom();
            Script script = null;

            if(buttonType == "se1") {
                chatRoom = Config.ClassConstants.CHATROOM_LIST.SECRET_EPISODE_01[buttonIndex];
                script = Archives.DIALOGUE.SE1;
            } else if(buttonType == "se2") {
                chatRoom = Config.ClassConstants.CHATROOM_LIST.SECRET_EPISODE_02[buttonIndex];
                script = Archives.DIALOGUE.SE2;
            }
            // A '1' at this index opens the episode at once. Otherwise, confirming the popup shows
            // a loading view, spends the hourglasses, records the unlock for this type and index,
            // and then loads the episode. The second callback closes the loading view.
            if(buttonType == "se1" && Manager.Player.User.S1E[buttonIndex] == '1') {
                Level.LoadSpecialDialogueScene(chatRoom, script);
            } else if(buttonType == "se2" && Manager.Player.User.S2E[buttonIndex] == '1') {
                Level.LoadSpecialDialogueScene(chatRoom, script);
            } else {
                UserInterface.ShowPopup(
                string.Format(Translation.Get("after_ending.unlock_secret_episode"), hgCost),
                new UnityAction(() => {
						var loadingView = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.save_data"));
						Manager.ConsumeHourglasses(hgCost, LOGGLY.ACTION.HOURGLASS.UNLOCK_SECRET_EPISODE, () => {
							Manager.UnlockSecretEpisode(buttonType, buttonIndex, () => {
								Level.LoadSpecialDialogueScene(chatRoom, script);
							});
						}, () => loadingView.CloseDown());
					}), null, hgCost);
            }
		}
	}
}
