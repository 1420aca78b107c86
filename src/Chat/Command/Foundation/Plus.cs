/*
 * Reads a route from the second delimiter field of a heart plus command. When performed, it shows
 * the plus heart animation for that route with the line's unique id.
 */
using Mystic.Archive;
using Mystic.Chat.Command.Controller;
using Mystic.Storage;
using Mystic.Threading;
using Mystic.Chat.Command.Fiddler;

namespace Mystic.Chat.Command.Foundation
{
	public class Plus : BaseCommand
	{
		private string route;
		private string uniqueId;

		public Plus(string content, string uniqueId) : base(content)
		{
			this.uniqueId = uniqueId;
			string clean = Formatter.RemoveBrackets(content);
			string[] parts = clean.Split(Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.DELIMITER);

			if (parts.Length > 1)
			{
				this.route = parts[1].Trim();
			}
		}

		public override void Perform()
		{
			// With no second field, route stays null and Perform does nothing.
			if (route != null)
			{
				Arbiter.Current.ShowHeartAnimation(true, route, uniqueId, Mystic.Config.Constants.HEART.PLUS);
			}
		}
	}
}
