/*
 * Turns a good-ending movie command into a quality prompt. The constructor reads the ending type
 * once. Perform pauses the visual novel and messenger, offers three choices, and lets both
 * continue again when the popup closes. The first two choices queue a main-thread coroutine that
 * starts the movie, requested at 720 or 360. The third choice does nothing.
 */
using System.Collections.Generic;
using Mystic.Archive;
using Mystic.Chat.Command.Controller;
using Mystic.Localization;

namespace Mystic.Chat.Command.Foundation
{
	public class PlayGoodEndingMovie : BaseCommand
	{
		private YoutubeVideo youtube;
		private string endingMovie = string.Empty;

		public PlayGoodEndingMovie(string content) : base(content)
		{
			youtube = new YoutubeVideo();
			Content = content;
			// This runs in the constructor, so the identifier is fixed before Perform, and both
			// quality actions share it.
			ResolveEndingType();
		}

		public override void Perform()
		{
			Controller.VisualNovel visualNovelController = Arbiter.VisualNovelController;
			Messenger messengerController = Arbiter.MessengerController;

			if (visualNovelController != null)
			{
				// Skipping is switched off as well as continuing, so the script stops advancing
				// while the prompt is shown.
				visualNovelController.Config.IsSkipping = false;
				visualNovelController.Config.CanContinue = false;
			}

			if (messengerController != null)
			{
				messengerController.Config.CanContinue = false;
			}

			string description = Translation.Get("select.desc_video");
			List<string> selections = new List<string> { Translation.Get("select.sel_high_quality"), Translation.Get("select.sel_low_quality"), Translation.Get("select.sel_not_play") };
			List<System.Action> actions = new List<System.Action> { () => Threading.MainThread.EnqueueCoroutine(Arbiter.Current.StartGoodEndingMovie(youtube.RequestVideo(endingMovie, 720))), () => Threading.MainThread.EnqueueCoroutine(Arbiter.Current.StartGoodEndingMovie(youtube.RequestVideo(endingMovie, 360))), () => { } };

			Control.UserInterface.ShowSelectPopup(description, selections, actions, () =>
			{
				if (visualNovelController != null)
				{
					visualNovelController.Config.CanContinue = true;
				}

				if (messengerController != null)
				{
					messengerController.Config.CanContinue = true;
				}
			}, true);
		}

		private void ResolveEndingType()
		{
			// The second delimiter-separated field, trimmed, picks the identifier. "v" and "u"
			// each have their own, and any other value keeps the default that is also assigned
			// just below.
			string endingType = Formatter.RemoveBrackets(Content).Split(Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.DELIMITER)[1].Trim();
			endingMovie = "aDQDF8iRhJA";

			switch (endingType)
			{
				case "v":
					endingMovie = "amzsHO7UPfE";
					break;
				case "u":
					endingMovie = "kZRhRfoV4yk";
					break;
				default:
					endingMovie = "aDQDF8iRhJA";
					break;
			}
		}
	}
}
