/*
 * Asks for the player's name and moves on to the time zone scene once it is saved, or at once when
 * a name is already set.
 */
using UnityEngine;
using UnityEngine.UI;
using Mystic.Control;
using Mystic.Cloud;
using Mystic.Config;
using Mystic.Localization;

namespace Mystic.Name
{
    public class BoardManager : MonoBehaviour
    {
        public InputField nameInput;
        public Text infoText;

        public void SaveName()
        {
            string receivedName = nameInput.text;

			// An empty name only shows a prompt. Otherwise the scene changes only after the
			// confirmation popup is accepted and the save calls back.
			if (receivedName.Length > 0)
			{
				Audio.StartSfx(Constants.AUDIO.SFX.DIGI_ALERT);
				UserInterface.ShowPopup(string.Format(Translation.Get("general.save_name"), receivedName), () =>
				{
					Manager.SavePlayerName(receivedName, () =>
					{
						Level.LoadScene(Constants.LEVELS.TIMEZONE);
					}, true);
				});
			}
			else
			{
				Audio.StartSfx(Constants.AUDIO.SFX.DIGI_BLIP_UP);
				UserInterface.ShowPopup(Translation.Get("general.name_please"));
			}
        }

        void Awake()
        {
            Cloud.Client.Player player = Manager.Player;
            infoText.text = Translation.Get("general.name_please");
            if (player != null && player.User.IsNameSet())
			{
				Level.LoadScene(Constants.LEVELS.TIMEZONE);
			}
           
            Audio.PlayBgm(Constants.AUDIO.BGM.OP);
        }
    }
}
