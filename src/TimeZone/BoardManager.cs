/*
 * Runs the time-zone setup screen. Awake shows the device zone and notice, with fixed English
 * caution strings. If the player already has a zone, Awake moves straight on to the profile-photo
 * scene. SaveTimeZone stores the device offset and changes scene only in the save callback.
 */
using System;
using Mystic.Cloud;
using Mystic.Cloud.Client;
using Mystic.Config;
using Mystic.Control;
using Mystic.Localization;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

namespace Mystic.TimeZone
{
	public class BoardManager : MonoBehaviour
	{
		public Text explanationText;
		public Text timeZoneText;
		public Text cautionText;
		public TextMeshProUGUI cautionText1;
		public TextMeshProUGUI caitionText2;
		
		public void SaveTimeZone()
		{
			Audio.StartSfx(Constants.AUDIO.SFX.DIGI_ALERT);
			// Only the hour part is sent: an offset of 09:00:00 gives "09" and -05:00:00 gives
			// "-05". The minutes of a half-hour zone are dropped.
			string timeZone = Tracker.GetShortTimeZoneOffset();
			
			Manager.SavePlayerTimeZone(timeZone, delegate
			{
				Level.LoadScene(Constants.LEVELS.PROFILE_PHOTO);
			});
		}
		
		void Awake()
		{
			timeZoneText.text = Tracker.GetNiceTimeZoneDisplay();
			if (Locality.GetLanguage() == Constants.LOCALE.ENGLISH)
			{
				this.cautionText.text = "<< Caution >>";
				this.cautionText1.text = "For the fair use of the game, <u>once the timezone is set, you can't change it for this account.</u>  If you want to play in a different timezone, you'll have to make a new account. ";
				this.caitionText2.text = "<color=red>* </color> Customer support is not provided for any issues that arise from changing your timezone.";
			}
			explanationText.text = Translation.Get("timezone.notice");
			Player player = Manager.Player;
			
			if (player != null && player.User.IsTimeZoneSet())
			{
				Level.LoadScene(Constants.LEVELS.PROFILE_PHOTO);
			}
		}
	}
}
