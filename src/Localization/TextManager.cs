/*
 * Loads a gettext-style .po file from Resources into a static key-to-text table and looks up
 * translations in it. A hidden singleton object is created on demand, so these static calls also
 * work outside a scene.
 */
#region Using declarations
using UnityEngine;
using System.Collections;  
using System.IO;
#endregion

namespace Mystic.Localization
{ 
    public class TextManager : MonoBehaviour 
    {
		#region Private fields
		private static TextManager instance = null;

		private static Hashtable textTable = null;
		#endregion

		#region Private constructors
		private TextManager() {}
		#endregion


		#region Private properties
		private static TextManager Instance
		{
			get
			{
				// Need to create singleton instance because the function can be called outside of a scene
				if (instance == null)
				{
					var obj = new GameObject("Default TextManager");
					instance = obj.AddComponent<TextManager>();
				}

				return instance;
			}
		}
		#endregion

		#region Private methods
		private static TextManager GetInstance()
		{
			return Instance;
		}
		#endregion

		#region Static methods
		/// <summary>
		/// Passing null clears the table. A missing asset leaves the previous table in place and
		/// returns false.
		/// </summary>
		public static bool LoadLanguage(string filename)
		{
			GetInstance();

			if (filename == null)
			{
				textTable = null;
				return false;
			}

			var path = "Languages/" + filename + ".po";
			var asset = Resources.Load<TextAsset>(path);

			if (asset == null)
			{
				return false;
			}

			if (textTable == null)
			{
				textTable = new Hashtable();
			}

			textTable.Clear();

			var reader = new StringReader(asset.text);

			string key = null, val = null;
			string line;

			bool bKeyLine = false, bValueLine = false;

			while ((line = reader.ReadLine()) != null)
			{
				if (line.StartsWith("#"))
				{
					continue;
				}
				else if (line.StartsWith("msgid \""))
				{
					// The prefix and closing quote are stripped: for msgid "hello" (13 characters)
					// this takes Substring(7, 5), which is hello. Continuation lines are appended
					// with their quotes, and those quotes are removed when the entry is stored.
					key = line.Substring(7, line.Length - 8);
					bKeyLine = true;
					bValueLine = false;
				}
				else if (line.StartsWith("msgstr \""))
				{
					val = line.Substring(8, line.Length - 9);
					bKeyLine = false;
					bValueLine = true;
				}
				else
				{
					if (bKeyLine)
					{
						key += line;
					}

					if (bValueLine)
					{
						if (line.Length > 0)
						{
							val += line;
						}
						else
						{
							// A blank line ends the value, which lets the check below store the
							// pair on this same line. An entry is stored when a blank line or the
							// end of the file follows its msgstr.
							bValueLine = false;
						}
					}

					if (key != null && val != null && !bKeyLine && !bValueLine)
					{
						if (key.Length > 0 && val.Length > 0)
						{
							key = key.Replace("\"", string.Empty);
							val = val.Replace("\"", string.Empty);

							// Entries with an empty msgid or msgstr are skipped, and the first
							// occurrence of a key wins.
							if (!textTable.ContainsKey(key))
							{
								textTable.Add(key, val);
							}
						}

						val = null;
						key = null;
					}
				}
			}

			if (bValueLine && key != null && val != null && key.Length > 0 && val.Length > 0)
			{
				key = key.Replace("\"", string.Empty);
				val = val.Replace("\"", string.Empty);

				if (!textTable.ContainsKey(key))
				{
					textTable.Add(key, val);
				}
			}

			reader.Close();

			return true;
    	}

	    /// <summary>
	    /// Falls back to the key itself when no table is loaded, the key is missing, or its
	    /// translation is empty.
	    /// </summary>
	    public static string GetText(string key)
		{
			if (key != null && textTable != null && textTable.ContainsKey(key))
			{
				var pVal = (string)textTable[key];

				if (pVal.Length > 0)
				{
					key = pVal;
				}
			}

			return key;
		}

		#endregion
	} 
} 
