/*
 * Hands the chat over to the visual novel section tagged with this line's unique id. Perform takes
 * the commands the messenger holds for that id, then creates or requeues the shared visual novel
 * controller. It loads asset bundles on the main thread behind a loading view. Only after loading
 * finishes does it fade in, start the visual novel through the messenger and close the view.
 */
using Mystic.Animate;
using Mystic.Archive;
using Mystic.ChatroomList;
using Mystic.Control;
using Mystic.Component;
using Mystic.Chat.Command.Controller;
using Mystic.ScriptSelect;
using Mystic.Threading;
using Mystic.Storage;
using System;
using BoardManager = Mystic.ScriptSelect.BoardManager;

namespace Mystic.Chat.Command.Foundation
{
	public class VnStart : BaseCommand
	{
		private string uniqueId;

		public VnStart(string uniqueId) : base()
		{
			this.uniqueId = uniqueId;
		}

		public override void Perform()
		{
			Messenger messengerController = Arbiter.MessengerController;
			// The messenger is paused before the section check, so if the uid has no visual novel section,
			// nothing resumes it here.
			if (messengerController != null)
			{
				messengerController.Config.CanContinue = false;
			}

			if (Stem.VisualNovelManager.HasUidSection(this.uniqueId))
			{
				if (messengerController != null)
				{
					string[] commands = messengerController.GetVnCommands(this.uniqueId);

					// One controller is kept on Arbiter, and later sections reuse it through
					// Requeue.
					if (Arbiter.VisualNovelController == null)
					{
						Arbiter.VisualNovelController = new Controller.VisualNovel(commands, false, null, Chatroom.ActiveChatroom);
					}
					else
					{
						Arbiter.VisualNovelController.Requeue(commands, null);
					}

					SoftLoadingView loadingView = UserInterface.ShowAndGetSoftLoadingView("Loading...");
					// With an active chatroom outside testing mode, bundles come from that
					// chatroom. Otherwise they come from the board manager's active files and
					// section.
					if (Chatroom.ActiveChatroom != null && !GamePlay.InTestingMode)
					{
						MainThread.EnqueueCoroutine(Level.LoadVnAssetbundles(Chatroom.ActiveChatroom, new System.Action(() => {
							Animate.Control.FadeIn();
							messengerController.VisualNovelStart();
							loadingView.CloseDown();
						})));
					}
					else
					{
						MainThread.EnqueueCoroutine(Level.LoadVnAssetbundles(BoardManager.ActiveBaseFileName, BoardManager.ActiveArchiveFileName, BoardManager.ActiveSection, new System.Action(() => {
							Animate.Control.FadeIn();
							messengerController.VisualNovelStart();
							loadingView.CloseDown();
						})));
					}
				}
			}
		}

		private void StartVn()
		{
			
		}
	}
}
