using System.IO;
using System.Collections.Generic;

using Mystic.Archive;
using Mystic.Chat.Command.Fiddler;

namespace Mystic.VisualNovel
{
	/// <summary>
	/// Reads the story sections ("//Vkey") of the chat scripts and their bridges. It also knows the
	/// uids at which a chat section opens a story of its own with a VN_START line.
	/// </summary>
	public class Manager : Dialogue.Manager
	{
		private HashSet<string> uidSections = new HashSet<string>();

		protected override bool ReadsStorySections
		{
			get { return true; }
		}

		public bool HasUidSection(string uid)
		{
			return uid != null && uidSections.Contains(uid);
		}

		/// <summary>
		/// The file name when its script can be read, else the part before the first underscore,
		/// so "yge_new" gives "yge", as the text bundles fall back.
		/// </summary>
		public string TryCheckExistScript(string archiveFileName)
		{
			try
			{
				ResolveReader(archiveFileName).Dispose();
				return archiveFileName;
			}
			catch (IOException)
			{
				return archiveFileName.Split('_')[0];
			}
		}

		protected override void ParseLines(List<string> lines)
		{
			base.ParseLines(lines);

			uidSections.Clear();
			foreach (List<string> chatSection in ReadSections(lines, false).Values)
			{
				foreach (string line in chatSection)
				{
					string content = line;
					string uid = Basic.ExtractUidFromLine(ref content).Trim();
					if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.VN_START, true))
					{
						uidSections.Add(uid);
					}
				}
			}
		}
	}
}
