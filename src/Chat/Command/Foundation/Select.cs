/*
 * Defines the two markers that frame a choice block. Select shows its text as a chosen line, times
 * the next command by that command's text count and records the pick by unique id. SelectEnd only
 * sets a fixed half-second timing.
 */
using Mystic.Archive;
using Mystic.Chat.Command.Controller;
using Mystic.Storage;

namespace Mystic.Chat.Command.Foundation
{
	public class Select : BaseCommand
	{
		public Select(string content, string uniqueId = null) : base(content)
		{
			UniqueId = uniqueId;
			// Index comes from the speaker part and Text from the text part of the parsed line.
			// Listing keys the choices by Index.
			string[] param = Fiddler.Basic.ParseSpeakerAndText(content);
			Index = param[0].Trim();
			Text = param[1].Trim();
		}

		public string UniqueId { get; private set; }
		public string Index { get; private set; }
		public string Text { get; private set; }

		public override void Perform()
		{
			General controller = Arbiter.Current;
			controller.ShowContent(Text, string.Empty, UniqueId, true);

			int textCount = controller.CommandEngine.CommandList.GetNextCommandTextCount();
			controller.Config.CalculateCommandTime(0f, textCount);

			Storage.Temporary.Arbiter.AddSelect(UniqueId);
		}
	}

	public class SelectEnd : BaseCommand
	{
		public SelectEnd(string content) : base(content) { }

		public override void Perform()
		{
			General controller = Arbiter.Current;
			controller.Config.CalculateCommandTime(0.5f, 0);
		}
	}
}
