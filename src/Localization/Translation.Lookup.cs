using System.Collections.Generic;
using UnityEngine;
using Mystic.Config;
using Mystic.WebService;

namespace Mystic.Localization
{
    public partial class Translation
    {

        static Dictionary<string, string> dict = new Dictionary<string, string>();

        public static string Get(string key)
        {
            // An empty table loads the player's language and builds the table on first lookup; a
            // missing key yields an empty string, never an exception.
            if (dict.Count == 0)
            {
                TextManager.LoadLanguage(Locality.GetLanguage());
                UpdateDictionary();
            }

			if (dict.ContainsKey(key)) return dict[key];
			else return string.Empty;
        }

        public static Dictionary<string, string> GetDic()
        {

            return dict;
        }

    }
}
