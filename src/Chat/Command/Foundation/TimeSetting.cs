/*
 * Gives the time-set command its own type for Resolver to match. Its Perform body is empty.
 */
using Mystic.Archive;

namespace Mystic.Chat.Command.Foundation
{
	public class TimeSetting : BaseCommand
	{
		public TimeSetting(string content) : base(content) { }

		public override void Perform()
		{
		}
	}
}
