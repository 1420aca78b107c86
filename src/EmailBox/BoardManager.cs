/*
 * Lists the guest emails ten to a page in a scroll view, with a row of page-number buttons under
 * it. Awake sets the back action, the title banner and the music, and reads the email file before
 * any conversation can open. Start measures the scroll content and shows page 0. Each page button
 * calls ShowPage again, which rebuilds both the email rows and the page buttons. Tapping an email
 * row opens conversationWindow for that email and its guest's name.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Mystic.Board;
using Mystic.Cloud.Save;
using Mystic.Cloud.SubManager;
using Mystic.Config;
using Mystic.Control;
using Mystic.EmailBox.Component;
using Mystic.Layout;
using Mystic.Threading;

namespace Mystic.EmailBox
{
	/// <summary>
	/// The guests' emails, unread first, a page at a time. Tapping an email opens its
	/// conversation, where a due reply can be answered.
	/// </summary>
	public class BoardManager : BaseScroll
	{
		public GameObject emailModule;
		public GameObject pageNumberButton;
		public GameObject pageNumberContainer;
		public ConversationWindow conversationWindow;

		/// <summary>
		/// Emails listed on one page.
		/// </summary>
		private const int emailsPerPage = 10;

		public void BackToMainMenu()
		{
			Audio.StartSfx(Constants.AUDIO.SFX.DIGI_COWBELL);
			Level.LoadScene(Constants.LEVELS.MAIN_MENU);
		}

		private void Awake()
		{
			// The back gesture does what the back button does.
			MainThread.backToPreviousSceneAction = delegate
			{
				BackToMainMenu();
			};

			BasePanel basePanel = FindObjectOfType<BasePanel>();
			basePanel.SetTitleBannerTextImage(Constants.TITLE_BANNER.EMAIL_BOX);

			Audio.PlayBgm(Constants.AUDIO.BGM.CHAT, false);

			// The conversations read the guests' emails from the email file.
			PartyEmail.Manager.ParseEmailFile();
		}

		private void Start()
		{
			// The empty content's height is taken before any child is added, so that
			// ResizeScrollRect can grow the content from that height.
			initialOffset = scrollContent.GetComponent<RectTransform>().rect.height;
			ShowPage(0);
		}

		private void ShowPage(int page)
		{
			// The offset is reset together with the old children, so the new page is laid out from
			// the top and not under the previous page's rows.
			totalOffset = 0;
			UserInterface.RemoveAllChildren(scrollContent.transform);

			// The list starts at the page's first email, and Take keeps only that page's ten; for
			// page 2 the list starts at offset 20 and rows 20 to 29 are shown.
			List<Email> emails = Cloud.Manager.GetGuestEmailsAt(page * emailsPerPage);
			foreach (Email email in emails.Take(emailsPerPage))
			{
				AddEmailChild(email);
			}

			ResizeScrollRect();
			scrollRect.verticalNormalizedPosition = 1;

			AddPageNumbers(page);
		}

		private void AddEmailChild(Email email)
		{
			// Replies that have come due count as new (see DataArbiter.GetUnreadEmailCount).
			EmailSystem.UpdateResponseTimeIfNeeded(email);

			// The same name is used for the thumbnail, the name text and the conversation window.
			string guestName = Config.Arbiter.GetGuestNameByIndex(email.Index);

			GameObject child = Instantiate(emailModule);
			child.GetComponent<EmailModule>()
				.SetEmail(email)
				.SetNpcImage(SpriteControl.EmailBox.ResolveEmailNpcThumbnail(guestName))
				.SetStatusImage()
				.SetStatusButtonImage()
				.SetResponseImages()
				.SetResultImage()
				.SetNameText(guestName)
				.SetButtonAction(() => { conversationWindow.ShowForGuest(email, guestName); });

			child.transform.SetParent(scrollContent.transform, false);
			children.Enqueue(child);
		}

		private void AddPageNumbers(int selectedPage)
		{
			UserInterface.RemoveAllChildren(pageNumberContainer.transform);

			// Rounds up so that a partial last page still gets a button, e.g. 23 emails give (23 +
			// 9) / 10 = 3 pages and 20 give 2; with no emails no button is made.
			int pageCount = (Cloud.Manager.GetGuestEmailsAt(0).Count + emailsPerPage - 1) / emailsPerPage;
			for (int i = 0; i < pageCount; i++)
			{
				// Each button's action captures its own copy of the loop index; capturing i itself
				// would give every button the index the loop ended on.
				int page = i;
				PageNumberButton numberButton = Instantiate(pageNumberButton).GetComponent<PageNumberButton>();
				numberButton.SetNumberText(page + 1)
					.SetButtonPageAction(() => { ShowPage(page); });

				if (page == selectedPage)
				{
					numberButton.SetAsSelected();
				}
				else
				{
					numberButton.SetAsDeselected();
				}

				numberButton.transform.SetParent(pageNumberContainer.transform, false);
			}
		}
	}
}
