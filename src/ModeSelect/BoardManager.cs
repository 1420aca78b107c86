/*
 * Drives the mode selection screen. Awake registers an exit prompt for the back action and starts
 * a reload of the remote user. It unlocks the extra and after-ending buttons from the user's flag
 * strings and plays a random greeting clip at the saved voice volume. The public methods are
 * button handlers that play a click sound and load the next scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Mystic.Config;
using Mystic.Control;
using Mystic.Cloud;
using Mystic.Localization;
using Mystic.Threading;
using Mystic.TimeZone;
using System;

namespace Mystic.ModeSelect
{
    public class BoardManager : MonoBehaviour
    {
        public Sprite defaultSprite;
        public Button afterEndingButton;
        public Button extraButton;
		public AudioSource audioSource;

		/// <summary>
		/// Goes to the main menu instead of story select when the player may not see mode select.
		/// </summary>
		public void LoadStorySelect()
        {
            Audio.StartSfx(Constants.AUDIO.SFX.CHIME_CLICKBELL_TRIO);
            if (!Manager.Player.CanSeeModeSelect())
            {
                Level.LoadMainOrStorySelectSceneInModeSelect(Constants.LEVELS.MAIN_MENU);
            }
            else
            {
                Level.LoadMainOrStorySelectSceneInModeSelect(Constants.LEVELS.STORY_SELECT);
            }
        }

        public void LoadSaveDataScene()
        {
            Level.LoadSaveStateList(Constants.SAVE_STATE.LOAD, true);
        }

        public void LoadAfterEnding()
        {
            Audio.StartSfx(Constants.AUDIO.SFX.CHIME_CLICKBELL_TRIO);
            Level.LoadAfterEnding();
        }

        public void LoadExtra()
        {
            Audio.StartSfx(Constants.AUDIO.SFX.CHIME_CLICKBELL_TRIO);
            Level.LoadExtraScene();
        }

        /// <summary>
        /// The action clears itself before opening the exit popup; the popup's cancel callback
        /// calls BackButton again to put the prompt back.
        /// </summary>
        void BackButton()
        {
            MainThread.backToPreviousSceneAction = () =>
            {
                MainThread.backToPreviousSceneAction = null;
				UserInterface.ShowPopup(Translation.Get("general.exit"), () => { Application.Quit(); }, () => { BackButton(); }, -1, true, false, false);
            };
        }

        void Awake()
        {
            BackButton();
            Cloud.Client.Player player = Manager.Player;
			player?.ReloadRemoteUserAsync(newUser =>
			{
				player.User = newUser;
			});
			Control.Extra.ExtraMode = false;
			Audio.PlayBgm(Constants.AUDIO.BGM.CHAT, false);

			if (player != null)
			{
				if (Manager.GetProfilePhoto() == null)
				{
					Manager.SetProfilePhoto(defaultSprite);
				}

				// Any '1' in BRC, NRC or RC enables the extra button; only a '1' in RC also
				// enables the after-ending button.
				if (player.User.BRC.Contains("1") || player.User.NRC.Contains("1") || player.User.RC.Contains("1"))
				{
					extraButton.interactable = true;
				}
				
				if (player.User.RC.Contains("1"))
				{
					afterEndingButton.interactable = true;
				}
			}

			DateTime time = Tracker.GetLocalGameTime();
			int hours = time.Hour;
			int greeting = 0;

			float voice = PlayerPrefs.GetFloat(Constants.SETTING.PREFS.SOUND.CHARACTER_VOICE, Constants.SETTING.DEFAULT.SOUND.VOICE);
			audioSource.volume = voice;

			// Every hour falls to default, which picks one of 24 clips appended to the Halloween
			// greeting path. The indices run from 0 to 23 because the int Range upper bound is
			// exclusive.
			switch (hours)
			{
				default:
					greeting = UnityEngine.Random.Range(0, 24);
					audioSource.clip = Resources.Load(Constants.GREETINGS.HALLOWEEN_PATH + greeting) as AudioClip;
					audioSource.Play();
				break;
			}

		}

        void Start()
        {
            if (Manager.runLoginProcess)
            {
                Manager.runLoginProcess = false;
            }   
        }
    }
}
