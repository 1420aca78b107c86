/*
 * Closes a visual novel section by dismissing its standings and letting the messenger continue.
 * None of this happens without a visual novel controller, even if a messenger exists.
 */
using Mystic.Chat.Command.Controller;

namespace Mystic.Chat.Command.Foundation
{
	public class VnEnd : BaseCommand
	{
		public VnEnd() : base() { }

		public override void Perform()
		{
			Controller.VisualNovel visualNovelController = Arbiter.VisualNovelController;
			if (visualNovelController != null)
			{
				visualNovelController.DismissStandings();
				if (Arbiter.MessengerController != null)
				{
					Messenger messengerController = Arbiter.MessengerController;
					messengerController.Config.CanContinue = true;
				}
			}
		}
	}
}
