/*
 * Handles the two buttons shown for one character ending, keyed by the code BoardManager stores in
 * selectEnding. OnEnable turns that code into an index into the player's AE flag string and shows
 * the after-ending button as locked or open. AfterEndingClick opens the after-ending dialogue,
 * directly if it is unlocked or after a paid unlock if not. FreeTalkClick opens the freetalk scene
 * for the same code.
 */
using Mystic.ChatroomList;
using Mystic.Cloud;
using Mystic.Config;
using Mystic.Config.Constants;
using Mystic.Layout;
using Mystic.Localization;

using Mystic.Control;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace Mystic.AfterEnding
{
	public class CharacterEndingPanel : MonoBehaviour
	{
		/// <summary>
		/// The positions follow the codes' order in the AE string: "h" reads AE[0], and so on up to
		/// "j" at AE[4].
		/// </summary>
		private enum AFTER_ENDINGS { H = 0, G, S, Y, J };

		public BoardManager					boardManager;
		public Button						afterEndingButton;
		public Sprite[]						afterEndingButtonImage = new Sprite[3];

		/// <summary>
		/// Set only in OnEnable, so AfterEndingClick relies on the panel having been enabled after
		/// selectEnding was chosen. A code other than h/g/s/y/j leaves the previous value.
		/// </summary>
		private int							aeIndex = -1;

		public void AfterEndingClick()
		{
			int hgCost = HOURGLASS_COST.AFTER_ENDING.UNLOCK_AFTER_ENDING;
			Chatroom chatRoom = new Chatroom();
			Archive.Script script = null;

            Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_HARP_QUESTION);

			if (boardManager.selectEnding == "h") {
				chatRoom = Config.ClassConstants.CHATROOM_LIST.JUMIN_AFTER_ENDING;
				script = Archives.DIALOGUE.JUMIN_AFTER_END;
			}
			if (boardManager.selectEnding == "g") {
				chatRoom = Config.ClassConstants.CHATROOM_LIST.ZEN_AFTER_ENDING;
				script = Archives.DIALOGUE.ZEN_AFTER_END;
			}
			if (boardManager.selectEnding == "s") {
				chatRoom = Config.ClassConstants.CHATROOM_LIST.SEVEN_AFTER_ENDING;
				script = Archives.DIALOGUE.SEVEN_AFTER_END;
			}
			if (boardManager.selectEnding == "y") {
				chatRoom = Config.ClassConstants.CHATROOM_LIST.YOOSUNG_AFTER_ENDING;
				script = Archives.DIALOGUE.YOOSUNG_AFTER_END;
			}
			if (boardManager.selectEnding == "j") {
				chatRoom = Config.ClassConstants.CHATROOM_LIST.JAEHEE_AFTER_ENDING;
				script = Archives.DIALOGUE.JAEHEE_AFTER_END;
			}
            // Testing mode or a '1' flag goes straight to the dialogue. Otherwise a popup shows
            // the hourglass cost. Confirming it shows a loading view, spends the hourglasses,
            // records the unlock, and only then loads the scene. The second callback given to
            // ConsumeHourglasses closes the loading view.
            if (GamePlay.InTestingMode || Manager.Player.User.AE[aeIndex] == '1') {
                Level.LoadSpecialDialogueScene(chatRoom, script);
            } else {
                UserInterface.ShowPopup(
                string.Format(Translation.Get("after_ending.unlock_after_ending"), hgCost),
                new UnityAction(() => {
						var loadingView = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.save_data"));
						Manager.ConsumeHourglasses(hgCost, LOGGLY.ACTION.HOURGLASS.UNLOCK_AFTER_ENDING, () => {
							Manager.UnlockAfterEnding(boardManager.selectEnding, () => {
								Level.LoadSpecialDialogueScene(chatRoom, script);
							});
						}, () => loadingView.CloseDown());
					}), null, hgCost);
			}
		}

		public void FreeTalkClick()
		{
            Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_HARP_DUO_MID);

			Level.LoadFreetalkScene(boardManager.selectEnding);
		}

 		private void OnEnable()
		{
			// SpriteState is a struct, so this is a copy; the changes take effect only when it is
			// assigned back at the end.
			var spriteState = afterEndingButton.spriteState;
			// Index 1 is the locked look. An unlocked flag or testing mode switches to sprite 0,
			// with sprite 2 as the pressed sprite.
			afterEndingButton.image.sprite = afterEndingButtonImage[1];
			spriteState.pressedSprite = afterEndingButtonImage[1];

			if(boardManager.selectEnding == "h") {
				aeIndex = (int)AFTER_ENDINGS.H;
			}
			if(boardManager.selectEnding == "g") {
				aeIndex = (int)AFTER_ENDINGS.G;
			}
			if(boardManager.selectEnding == "s") {
				aeIndex = (int)AFTER_ENDINGS.S;
			}
			if(boardManager.selectEnding == "y") {
				aeIndex = (int)AFTER_ENDINGS.Y;
			}
			if(boardManager.selectEnding == "j") {
				aeIndex = (int)AFTER_ENDINGS.J;
			}
			if (Manager.Player.User.AE[aeIndex] == '1') {
				spriteState.pressedSprite = afterEndingButtonImage[2];
				afterEndingButton.image.sprite = afterEndingButtonImage[0];
			}
			if(GamePlay.InTestingMode) {
				spriteState.pressedSprite = afterEndingButtonImage[2];
				afterEndingButton.image.sprite = afterEndingButtonImage[0];
			}

			afterEndingButton.spriteState = spriteState;
		}
	}
}
