/*
 * A chat command that tells the visual novel controller to branch off, doing nothing when that
 * controller is absent.
 */
using Mystic.Chat.Command.Controller;

namespace Mystic.Chat.Command.Foundation
{
    public class Branch : BaseCommand
    {
        public Branch(string content) : base(content)
        {
        }

        public override void Perform()
        {
            if (Arbiter.VisualNovelController != null)
            {
                Arbiter.VisualNovelController.BranchOff();
            }
        }
    }
}
