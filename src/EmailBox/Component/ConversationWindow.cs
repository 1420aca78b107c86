using Mystic.Component;
using Mystic.Cloud.Save;
using Mystic.Cloud.SubManager;
using Mystic.Config.Constants;
using Mystic.Control;
using Mystic.DayList;
using Mystic.Localization;
using Mystic.PartyEmail.Statement;
using Mystic.SpriteControl;
using Mystic.Threading;
using System.Collections;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Mystic.EmailBox.Component
{
	/// <summary>
	/// Shows one guest's email thread, offers the reply choices while a reply is due, and resizes
	/// its scroll area once the text has been laid out.
	/// </summary>
	public class ConversationWindow : MonoBehaviour
	{
		// UI
		public EmailReplyWindow emailReplyWindow;
		public GameObject scrollContent;
		public Image npcThumbnailImage;
		public ScrollRect scrollRect;
		public Text lastResponseText;
		public Text replyButtonText;
		public Button closeButton;
		public Button replyButton;
		public TextMeshProUGUI contentText;
		public Text fromText;

		// Properties
		private float initialOffset;
		private float totalOffset;
		private bool textAdded;
		private bool delayed;

		/// <summary>
		/// ShowForGuest()
		/// </summary>
		/// <param name="email"></param>
		/// <param name="guestName"></param>
		public ConversationWindow ShowForGuest(Email email, string guestName)
		{
			// Email has been read
			EmailSystem.MarkAsRead(email);

			// Get conversation data
			Response firstResponse = Mystic.PartyEmail.Manager.GetFirstResponseByNpc(guestName, email.GetAnswerQueue());
			// The reply button passes the most recent response to the answer window, while the
			// content is always built from the first response.
			Response mostRecentResponse = Mystic.PartyEmail.Manager.GetMostRecentResponseByNpc(guestName, email.GetAnswerQueue());

			// Valid conversation data
			if (firstResponse != null)
			{
				// Sender name
				fromText.text = string.Format(Translation.Get("emailbox.from"), guestName);

				// Sender sprite
				npcThumbnailImage.sprite = SpriteControl.EmailBox.ResolveEmailNpcThumbnail(guestName);

				// Relationship status upgrade
				Cloud.Manager.Player.SaveLifeTimeGuest(
					guestName,
					false,
					false,
					delegate { Cloud.Manager.Player.SaveIfGuestDirty(); });

				// Last communication time
				lastResponseText.text = email.GetNiceLastReplyTime();
				
				// Set content
				// Setting the text starts a layout change that is only measured a frame later in
				// Update, after ResetTextScrollRect below.
				contentText.text = BuildContent(firstResponse, email, email.IsResponseDateReached());

				// Reset text for fresh update
				ResetTextScrollRect();

				// Button
				if (!email.IsFinished())
				{
					// The reply button is shown only when the email is unfinished and its response
					// date has been reached. In every other case it stays hidden.
					if (email.IsResponseDateReached())
					{
						// Listeners are cleared first because the same button is reused for every
						// guest. Without this, one click would answer several emails.
						replyButton.onClick.RemoveAllListeners();
						replyButton.onClick.AddListener(
							delegate
							{
								// Answers
								emailReplyWindow
									.PrepareButtonAnswers(
										mostRecentResponse, 
										email, 
										delegate(Email cemail) 
										{ 
											// Show as answered
											ShowAsAnswered(firstResponse, cemail);
										})
								.ShowObject();

								// Sound
								Audio.StartSfx(
									Constants.AUDIO.SFX.DIGI_CHIME_ECHO);
							});

						replyButton.gameObject.SetActive(true);
					}
					else
					{
						replyButton.gameObject.SetActive(false);
					}
				}
				else
				{
					replyButton.gameObject.SetActive(false);
				}


				// Show window
				this.gameObject.SetActive(true);
			}

			// No valid conversation data was found
			else
			{
				// The window stays inactive in this case, yet the method still returns itself so
				// chained calls do not fail.
				Debug.Log("WARNING: guest data for = " + guestName + " does not exist in the file. Static email content needs to be updated.");
			}

			return this;
		}

		public void ShowAsAnswered(Response partyResponse, Email cloudEmail)
		{
			// Do our best to see if correct time has been set for finished emails
			bool responseTimeReached = cloudEmail.IsResponseDateReached();

			// Set content
			contentText.text = BuildContent(partyResponse, cloudEmail, responseTimeReached);

			// Reset text for fresh update
			ResetTextScrollRect();

			// Hide reply button
			replyButton.gameObject.SetActive(false);

			// Loading
			StartCoroutine(ShowLoadingView());
		}

		/// <summary>
		/// Wraps the first line, the second-to-last line and each block after a divider line in
		/// 110% size tags. Each opening tag is closed after the next non-empty line, and the final
		/// closing tag matches the opening one.
		/// </summary>
		private string BuildContent(Response partyResponse, Email cloudEmail, bool responseTimeReached)
		{
			string content = partyResponse
				.GetNestedContent(cloudEmail.GetAnswerQueue(), cloudEmail, responseTimeReached);

			string[] lines = content.Split('\n');

			bool addCloseTags = false;
			StringBuilder fixedLines = new StringBuilder("<size=110%>");
			for (int i = 0; i < lines.Length; i++)
			{
				// Looks two lines ahead for a divider so the size tag opens before the heading
				// above it. This divider string is the same as the one checked further down.
				if (i + 2 < lines.Length)
				{
					if (lines[i + 2] == "________________________________________")
					{
						fixedLines.Append("<size=110%>");
						addCloseTags = true;
					}
				}

				if (i == lines.Length - 2)
				{
					fixedLines.Append("<size=110%>");
				}

			
				fixedLines.Append(lines[i]);
				fixedLines.Append("\n");

				if (i == 0)
				{
					fixedLines.Append("</size>");
				}

				// Closes the block only on a non-empty line, so blank lines after a divider stay
				// inside the enlarged text.
				if (addCloseTags && lines[i] != string.Empty)
				{
					fixedLines.Append("</size>");
					addCloseTags = false;
				}

				if (lines[i] == "________________________________________")
				{
					fixedLines.Append("<size=110%>");
					addCloseTags = true;
				}
			}

			fixedLines.Append("</size>");

			return fixedLines.ToString();
		}

		/// <summary>
		/// Start()
		/// </summary>
		private void Start()
		{
			// Close button
			closeButton.onClick.RemoveAllListeners();
			closeButton.onClick.AddListener(
				delegate
				{
					Audio.StartSfx(Constants.AUDIO.SFX.DIGI_CHAR);
					this.gameObject.SetActive(false);
				});

			// The viewport height is captured once, at start, as the base for later resizes.
			initialOffset = scrollRect.GetComponent<RectTransform>().rect.height;
			scrollContent.GetComponent<VerticalLayoutGroup>().childForceExpandHeight = false;
		}

		/// <summary>
		/// Update()
		/// </summary>
		private void Update()
		{
			// textAdded is set by ResetTextScrollRect, and the resize waits one frame after that.
			if (textAdded)
			{
				// Delay to let text to be updated
				if (!delayed)
				{
					// Skips one frame so the text layout has rebuilt before it is measured.
					// Measuring in the same frame would give the old height.
					delayed = true;
					return;
				}

				// Resize the scroll area based on the text height
				float height = LayoutUtility.GetPreferredHeight(contentText.GetComponent<RectTransform>());
				UserInterface.ResizeScrollArea(ref scrollContent, ref totalOffset, initialOffset, height, new System.Action(() => {
					// Scrolls back to the top once the content has been resized.
					scrollRect.verticalNormalizedPosition = 1;
				}));
				textAdded = false;
			}
		}

		/// <summary>
		/// ResetTextScrollRect()
		/// </summary>
		private void ResetTextScrollRect()
		{
			// First reset the parent rect
			RectTransform scrollContentRectTransform = scrollContent.GetComponent<RectTransform>();
			// Zero offsets collapse the content back to its anchors before it is measured again.
			scrollContentRectTransform.offsetMin = new Vector2(0, 0);
			scrollContentRectTransform.offsetMax = new Vector2(0, 0);
			totalOffset = 0f;
			this.textAdded = true;
			this.delayed = false;
		}

		/// <summary>
		/// ShowLoadingView()
		/// </summary>
		/// <returns></returns>
		private IEnumerator ShowLoadingView()
		{
			// Get loading reference
			SoftLoadingView loadingView = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.send_email"));

			// Wait 1.5 seconds for proper effect
			yield return new WaitForSeconds(1.5f);

			// Fade
			loadingView.CloseDown();
		}
	}
}
