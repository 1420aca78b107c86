/*
 * A command with no content whose Perform does nothing.
 */
namespace Mystic.Chat.Command.Foundation
{
    public class Empty : BaseCommand
    {
        public Empty()
        {
        }

        public override void Perform()
        {
        }
    }
}
