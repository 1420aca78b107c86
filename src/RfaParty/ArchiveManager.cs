/*
 * Loads the party comment script from Resources: the Korean path by default, the English path when
 * the language is English. It maps comment numbers to lines and throws IOException if the asset is
 * missing.
 */
using System.Collections.Generic;
using System.IO;
using Mystic.Archive;
using Mystic.Config;
using Mystic.Localization;
using UnityEngine;

namespace Mystic.RfaParty {
	public class ArchiveManager {
		public ArchiveManager(){
			Comments = new Dictionary<int, string> ();
			TextReader reader = null;

			string fullPath = Constants.PARTY.FULL_PATH_KO;
			if (Locality.GetLanguage () == Constants.LOCALE.ENGLISH) {
				fullPath = Constants.PARTY.FULL_PATH_EN;
			}

			var commentLog = Resources.Load<TextAsset>(fullPath);
			if (commentLog != null) {
				reader = new StringReader (commentLog.text);
			} else {
				throw new IOException("Resource not found at path : " + fullPath);
			}

			ReadCommentsFromDisk (reader);
		}

		public Dictionary<int, string> Comments { get; private set; }

		/// <summary>
		/// A comment line whose text after the first two characters parses as an int sets the
		/// index, and the next line is stored under it. Any non-comment line resets the index to
		/// -1, so only the line right after a marker is kept. A marker that fails to parse leaves
		/// the index unchanged.
		/// </summary>
		void ReadCommentsFromDisk(TextReader reader) {
			string currLine = null;
			int index = -1;
			while ((currLine = reader.ReadLine()) != null) {
				if (index != -1) {
					Comments [index] = currLine;
				}
				if (CommandControl.IsComment (currLine)) {
					var indexText = currLine.Substring (2);
					int parsedIndex;
					if (int.TryParse (indexText, out parsedIndex)) {
						index = parsedIndex;
					}
				} else {
					index = -1;
				}
			}
			reader.Dispose ();
		}
	}
}
