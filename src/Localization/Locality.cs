/*
 * Gets and stores the interface locale in PlayerPrefs. On first use it picks Korean or English
 * from the system language and saves that choice.
 */
using UnityEngine;
using UnityEngine.UI;

using Mystic.Config;


namespace Mystic.Localization
{
	public class Locality : MonoBehaviour
	{
		#region Static Methods
		public static string GetLanguage()
		{
			if (PlayerPrefs.HasKey(Constants.SETTING.PREFS.LOCALE))
			{
				return PlayerPrefs.GetString(Constants.SETTING.PREFS.LOCALE);
			}

			var locale = DetectLanguage();
			SetLanguage(locale);

			return locale;
		}
		
		/// <summary>
		/// Locales missing from the accepted list are not saved, and the method returns false.
		/// </summary>
		public static bool SetLanguage(string locale)
		{
			if (Constants.LOCALE.ACCEPTED.Contains(locale))
			{
				PlayerPrefs.SetString(Constants.SETTING.PREFS.LOCALE, locale);
				return true;
			}
			
			return false;
		}

		private static string DetectLanguage()
		{
			return Application.systemLanguage == SystemLanguage.Korean ? Constants.LOCALE.KOREAN :
				Constants.LOCALE.ENGLISH;
		}
		#endregion
	}
}
