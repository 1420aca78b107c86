/*
 * Freetalk button at the end of the secret-ending list. SetButtonStatus enables it once all seven
 * episode flags of its type are '1', or when testing mode is on. It then replaces buttonType with
 * the code FreeTalkButtonClick passes to the freetalk scene: se1 index 0 gives "v", index 1 gives
 * "r", and se2 gives "u". While locked, buttonType stays "se1" or "se2".
 */
using Mystic.Archive;
using Mystic.Cloud;
using Mystic.Config;
using Mystic.Config.Constants;

using Mystic.Control;

using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace Mystic.AfterEnding.Component
{
	public class SecretFreetalkItem : MonoBehaviour
	{
		public Button							freeTalkButton;

		private string							buttonType;
		private int								buttonIndex;

		public SecretFreetalkItem InitButton(string type, int index)
		{
			buttonType = type;
			buttonIndex = index;
			return this;
		}

		public SecretFreetalkItem SetButtonStatus(string type)
		{
			if(type == "se1") {
				if(GamePlay.InTestingMode || Manager.Player.User.S1E == "1111111") {
					freeTalkButton.interactable = true;

					if(buttonIndex == 0) {
						buttonType = "v";
					} else if(buttonIndex == 1) {
						buttonType = "r";
					}
				}
			}
			if(type == "se2") {
				if(GamePlay.InTestingMode || Manager.Player.User.S2E == "1111111") {
					freeTalkButton.interactable = true;
					buttonType = "u";
				}
			}

			return this;
		}

		public void FreeTalkButtonClick()
		{
            Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_HARP_DUO_MID);

			Level.LoadFreetalkScene(buttonType);
		}
	}
}
