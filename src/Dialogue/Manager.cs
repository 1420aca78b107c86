using System.IO;
using System.Collections.Generic;
using System.Collections.Specialized;

using Mystic.Archive;
using Mystic.Chat.Command.Fiddler;

namespace Mystic.Dialogue
{
	/// <summary>
	/// Reads the chat scripts. In a script file a line "//key" opens the chat section key and a
	/// line "//Vkey" opens the story section of the same key, which VisualNovel.Manager reads; the
	/// other lines are "uid:content". The bridge file of a script, with the same sections, gives
	/// every uid of a section in order with the commands that go with it in every language.
	/// </summary>
	public class Manager : BaseManager
	{
		public Manager()
		{
			this.BasePath = Constants.CHAT.DIALOGUE_PATH;
			this.Sections = new Dictionary<string, List<string>>();
		}

		public string Title { get; set; }

		/// <summary>
		/// True for the managers that read the story sections.
		/// </summary>
		protected virtual bool ReadsStorySections
		{
			get { return false; }
		}

		/// <summary>
		/// Reads the present or absent file, as the current cloud script decides.
		/// </summary>
		public override void ParseScriptSections(Script archiveScript)
		{
			ParseLines(ReadLines(ResolveReader(archiveScript, Cloud.Manager.GetCurrentScript())));
		}

		public void ParseScriptSections(string archiveFileName)
		{
			ParseLines(ReadLines(ResolveReader(archiveFileName)));
		}

		/// <summary>
		/// Reads the bridge of archiveFileName, or else of the archive script's current file. Null
		/// when the bridge has no such section, so that the script plays as it is written.
		/// </summary>
		public OrderedDictionary ReadBridgeCommandsAtSection(Script archiveScript, string section, string archiveFileName = null)
		{
			TextReader reader = archiveFileName != null
				? ResolveReader(archiveFileName, true)
				: ResolveReader(archiveScript, Cloud.Manager.GetCurrentScript(), true);

			List<string> lines;
			if (!ReadSections(ReadLines(reader), ReadsStorySections).TryGetValue(section, out lines))
			{
				return null;
			}

			OrderedDictionary commands = new OrderedDictionary();
			foreach (string line in lines)
			{
				string content = line;
				string uid = Basic.ExtractUidFromLine(ref content).Trim();
				commands[uid] = content.Trim();
			}
			return commands;
		}

		protected virtual void ParseLines(List<string> lines)
		{
			this.Sections = ReadSections(lines, ReadsStorySections);
		}

		/// <summary>
		/// The chat or the story sections. Lines before the first section and blank lines are
		/// dropped; the others keep their tabs, which give the branch depth. A repeated key adds to
		/// its section.
		/// </summary>
		protected static Dictionary<string, List<string>> ReadSections(List<string> lines, bool storySections)
		{
			Dictionary<string, List<string>> sections = new Dictionary<string, List<string>>();
			List<string> currentSection = null;

			foreach (string line in lines)
			{
				string trimLine = line.Trim();

				if (CommandControl.IsComment(trimLine))
				{
					currentSection = null;
					// A story header is also a comment, so it is told apart first.
					if (CommandControl.IsVNComment(trimLine) == storySections)
					{
						string key = trimLine.Substring(storySections ? 3 : 2).Trim();
						if (!sections.TryGetValue(key, out currentSection))
						{
							currentSection = new List<string>();
							sections[key] = currentSection;
						}
					}
				}
				else if (currentSection != null && trimLine.Length > 0)
				{
					currentSection.Add(line);
				}
			}

			return sections;
		}

		static List<string> ReadLines(TextReader reader)
		{
			List<string> lines = new List<string>();
			using (reader)
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					lines.Add(line);
				}
			}
			return lines;
		}
	}
}
