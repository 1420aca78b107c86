/*
 * Runs the title screen. Awake arms the exit prompt on the back key, starts the opening music,
 * reads the saved volume and swaps in the English logo when needed. Start forces portrait and
 * clears test mode. The button handlers play a sound and then load the login or settings scene, or
 * show the Twitter notice at 120% scale.
 */
using Mystic.Cloud;
using Mystic.Cloud.Client;
using Mystic.Cloud.Save;
using Mystic.Config;
using Mystic.Control;
using Mystic.Localization;
using Mystic.Native;
using Mystic.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Mystic.Title
{
	public class BoardManager : MonoBehaviour
	{	
		public Image titleLogo;
		public Sprite titleLogoEn;
		
		public void StartClick()
		{				
			Audio.StartSfx(Constants.AUDIO.SFX.DIGI_CHIME_ECHO, false, Constants.LOCAL_SFX.PATH, true);
			Level.LoadScene(Constants.LEVELS.LOGIN);
		}
		
		public void LoadSetting()
		{
			Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_BONGO_ON, false, Constants.LOCAL_SFX.PATH, true);
			Level.LoadScene(Constants.LEVELS.SETTING);
		}
		
		public void LoadTwitterNotice()
		{
			Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_GLASS_OK_DOWN);
			Component.TwitterNotic twitterNotice = UserInterface.ShowAndGetSoftTwitterNotice();
			twitterNotice.transform.GetComponent<RectTransform>().localScale = new Vector3(1.20f, 1.20f, 1f);
		}
		
		#region PRIVATE
		
		void BackButton()
		{	
			MainThread.backToPreviousSceneAction = delegate
			{
				// Clearing the action first means further back presses do nothing while the popup
				// is open. Confirming quits, and cancelling calls BackButton again to rearm the
				// prompt.
				MainThread.backToPreviousSceneAction = null;
				
				UserInterface.ShowPopup(Translation.Get("general.exit"), delegate
				{
					Application.Quit();
				},
				delegate
				{
					BackButton();
				});
			};
		}
		
		void Awake()
		{
			BackButton();

			Audio.PlayBgm(Constants.AUDIO.BGM.OP, true);
			// Without a saved value, the configured default BGM volume is used.
			Audio.defaultVolume = PlayerPrefs.GetFloat(Constants.SETTING.PREFS.SOUND.BGM, Constants.SETTING.DEFAULT.SOUND.BGM);
			
			if (Locality.GetLanguage() == Constants.LOCALE.ENGLISH)
			{
				titleLogo.sprite = titleLogoEn;
			}
		}
		
		void Start()
		{
			if (Screen.orientation != ScreenOrientation.Portrait)
			{
				Screen.orientation = ScreenOrientation.Portrait;
			}
			
			GamePlay.InTestingMode = false;
		}
		
		#endregion
	}
}
