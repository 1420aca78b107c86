/*
 * Builds one row of the email list from a single saved email. Each setter returns the module
 * itself, so calls can be chained. SetEmail has to come first, because the status, response and
 * result setters all read the stored email. The click handler set by SetButtonAction redraws both
 * status sprites after its action runs.
 */
using Mystic.Config.Constants;
using Mystic.Control;
using Mystic.SpriteControl;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.EmailBox.Component
{
	public class EmailModule : MonoBehaviour
	{
		// UI
		public Button emailButton;
		public Image npcImage;
		public Image statusImage;
		public Image firstResponseImage;
		public Image secondResponseImage;
		public Image thirdResponseImage;
		public Text nameText;
		public Image resultImage;

		// Properties
		private Cloud.Save.Email email;

		/// <summary>
		/// SetEmail()
		/// </summary>
		/// <param name="email"></param>
		public EmailModule SetEmail(Cloud.Save.Email email)
		{
			this.email = email;
			return this;
		}

		/// <summary>
		/// SetNpcImage()
		/// </summary>
		public EmailModule SetNpcImage(Sprite sprite)
		{
			npcImage.sprite = sprite;
			return this;
		}

		/// <summary>
		/// SetStatusImage()
		/// </summary>
		public EmailModule SetStatusImage()
		{
			// Default is index 0. Index 1 means the user answered. Index 2 means a new, unfinished
			// email whose response date has come, and it replaces the answered sprite.
			Sprite[] statusSprites = SpriteControl.EmailBox.EmailStatusSprites;
			Sprite statusSprite = statusSprites[0];
			if (email.UserAnswered)
			{
				statusSprite = statusSprites[1];
			}

			if (!email.Finished && email.New)
			{
				if (email.IsResponseDateReached())
				{
					statusSprite = statusSprites[2];
				}
			}

			statusImage.sprite = statusSprite;
			return this;
		}

		/// <summary>
		/// SetStatusButtonImage()
		/// </summary>
		public EmailModule SetStatusButtonImage()
		{
			Sprite[] statusSprites = SpriteControl.EmailBox.EmailStatusButtonSprites;
			// Index 1 is the default and stays for answered emails. Only a new, unfinished email
			// whose response date has come switches the button to index 0.
			Sprite statusSprite = statusSprites[1];
			if (email.UserAnswered)
			{
				statusSprite = statusSprites[1];
			}

			if (!email.Finished && email.New)
			{
				if (email.IsResponseDateReached())
				{
					statusSprite = statusSprites[0];
				}
			}

			// Button
			emailButton.image.sprite = statusSprite;

			return this;
		}

		/// <summary>
		/// SetResponseImages()
		/// </summary>
		public EmailModule SetResponseImages()
		{
			Sprite[] responseSprites = SpriteControl.EmailBox.EmailResponseSprites;
			// Only the first three answers get an image; later ones are ignored. Image slots with
			// no matching answer keep whatever sprite they already had. Index 1 is used for true
			// and index 2 for false.
			List<bool> validAnswers = new List<bool>(email.ValidAnswers);

			Sprite goodResponseSprite = responseSprites[1];
			Sprite badResponseSprite = responseSprites[2];

			if (validAnswers.Count > 0)
			{
				firstResponseImage.sprite = validAnswers[0] == false ? badResponseSprite : goodResponseSprite;
			}

			if (validAnswers.Count > 1)
			{
				secondResponseImage.sprite = validAnswers[1] == false ? badResponseSprite : goodResponseSprite;
			}

			if (validAnswers.Count > 2)
			{
				thirdResponseImage.sprite = validAnswers[2] == false ? badResponseSprite : goodResponseSprite;
			}

			return this;
		}

		/// <summary>
		/// SetResultImage()
		/// </summary>
		public EmailModule SetResultImage()
		{
			// Set correct status to be shown
			Sprite[] resultSprites = SpriteControl.EmailBox.EmailResultSprites;

			// Set default invisibility
			this.resultImage.gameObject.SetActive(false);

			// Unfinished emails keep the result image hidden. A finished email with a timeout
			// shows the index 5 sprite only once the timeout has passed; otherwise nothing is
			// shown.
			if (email.Finished)
			{
				// Timed out
				if (email.HasTimeout)
				{
					// Only display lock
					if (this.email.IsTimeoutPassed())
					{
						this.resultImage.sprite = resultSprites[5];
						this.resultImage.gameObject.SetActive(true);
					}
				}
				else
				{
					// Fail
					Sprite currentResultSprite = resultSprites[0];
					// The rating checks run in order and the last one that passes wins, using
					// strict greater-than. A rating equal to a threshold stays at the lower tier.
					// For example, a rating above LOW_COMPLETION but not above MIDDLE_COMPLETION
					// ends on index 2.
					int rating = email.Rating;

					// Draw
					if (rating > Constants.EMAIL_BOX.RATING.FAIL)
					{
						currentResultSprite = resultSprites[1];
					}

					// Low win
					if (rating > Constants.EMAIL_BOX.RATING.LOW_COMPLETION)
					{
						currentResultSprite = resultSprites[2];
					}

					// Middle win
					if (rating > Constants.EMAIL_BOX.RATING.MIDDLE_COMPLETION)
					{
						currentResultSprite = resultSprites[3];
					}

					// High win
					if (rating > Constants.EMAIL_BOX.RATING.HIGH_COMPLETION)
					{
						currentResultSprite = resultSprites[4];
					}

					this.resultImage.sprite = currentResultSprite;
					this.resultImage.gameObject.SetActive(true);
				}
			}

			return this;
		}

		/// <summary>
		/// SetNameText()
		/// </summary>
		/// <param name="text"></param>
		public EmailModule SetNameText(string text)
		{
			// Shows the name with an "@" in front.
			nameText.text = "@" + text;
			return this;
		}

		/// <summary>
		/// SetButtonAction()
		/// </summary>
		/// <param name="action"></param>
		public EmailModule SetButtonAction(System.Action action)
		{
			// Callback
			emailButton.onClick.RemoveAllListeners();
			emailButton.onClick.AddListener(
				delegate
				{
					Audio.StartSfx(Constants.AUDIO.SFX.DIGI_CHIME_HI);

					// The status sprites are redrawn after the action, so the row reflects any
					// change the action made to the email's flags.
					action.Invoke();
					SetStatusImage();
					SetStatusButtonImage();
				});
			return this;
		}
	}
}
