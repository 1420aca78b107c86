/*
 * A command that fades the screen out and sets the current controller's next command time from a 2
 * second base.
 */
using Mystic.Chat.Command.Controller;
using Mystic.Config;

namespace Mystic.Chat.Command.Foundation
{
    public class FadeOut : BaseCommand
    {
        public FadeOut() : base()
        {
        }

        public override void Perform()
        {
            Animate.Control.FadeOut();
            Controller.Arbiter.Current.Config.CalculateCommandTime(2f);
        }
    }
}
