/*
 * Takes a section name from a text message command and stores it with the npc id that follows the
 * section's last underscore.
 */
using UnityEngine;
using Mystic.Archive;
using Mystic.Control;
using Mystic.Storage;
using Mystic.Config;

namespace Mystic.Chat.Command.Foundation
{
	public class TextMessage : BaseCommand
	{
		private string npc;
		private string section;

		public TextMessage(string content) : base(content)
		{
			string clean = Formatter.RemoveBrackets(content);
			string[] parts = clean.Split(Constants.CHAT.COMMAND_SYNTAX.DELIMITER);

			if(parts.Length > 1)
			{
				this.section = parts[1].Trim();
				this.npc = FindNpcId(section);
			}
		}

		public override void Perform()
		{
			if(this.section != null && this.npc != null)
			{
				// Storing happens only outside testing mode and when the dialogue manager is
				// present. Otherwise a valid command is dropped without a log.
				if (!GamePlay.InTestingMode && Stem.DialogueManager.IsPresent)
				{
					Storage.Temporary.Arbiter.AddTextMessage(npc, section, true);
				}
			}
			else
			{
				Debug.Log("WARNING: text message command not in a valid format : " + Content);
			}
		}

		private string FindNpcId(string line)
		{
			// For "a_b_c" the id is "c". A name with no underscore yields null, and Perform then
			// logs the warning.
			int uidIndex = line.LastIndexOf('_');
			string npc = null;

			if(uidIndex != -1)
			{
				npc = line.Substring(uidIndex + 1);
			}

			return npc;
		}
	}
}
