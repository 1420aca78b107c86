/*
 * Fills one row of the text-message list from a saved message. SetDataFromCloudScript asks the
 * archive for the row's speaker token and preview line. It then chains the setters, which each
 * return this, to set the photo, speaker name, shortened text, mail icons, local timestamp and
 * click handler.
 */
using System;
using Mystic.Cloud;
using Mystic.Cloud.Save;
using Mystic.Config;
using Mystic.Localization;
using Mystic.SpriteControl;
using Mystic.TimeZone;
using UnityEngine;
using UnityEngine.UI;
using TextMessage = Mystic.Cloud.Save.TextMessage;

namespace Mystic.TextMemo.Component
{
	using Archive = Mystic.Archive;
	public class PreviewModule : MonoBehaviour
	{
		public Button mainButton;		
		public Image profileImage;
		public Text previewSpeakerText;
		public Text previewText;
		public Image newImage;
		public Image statusImage;
		public Text timeText;
		
		public void SetDataFromCloudScript(TextMessage textMessage)
		{
			string sectionCode = textMessage.Section;
			string[] speakerAndText = Archive.Stem.TextMessageManager.DeterminePreviewSpeakerAndText(textMessage, sectionCode);
			string shorthandSpeaker = speakerAndText[0];
			string previewText = speakerAndText[1];
			DateTime? latestDate = textMessage.GetLastestViewableDate();
			SetProfileImage(shorthandSpeaker)
				.SePreviewSpeakerText(shorthandSpeaker)
				.SetPreviewText(previewText)
				.SetStatusImages(textMessage)
				.SetTimeText(latestDate)
				.SetButtonAction(textMessage);
		}

		public PreviewModule SetProfileImage(string shorthandSpeaker)
		{
			// When the speaker token is the select command, the row shows the player's own photo
			// and name; otherwise the NPC sprite and translated name come from the token.
			if (Archive.CommandControl.IsCommand(shorthandSpeaker, Constants.CHAT.COMMAND_SYNTAX.SELECT))
			{
				profileImage.sprite = Manager.GetProfilePhoto();
				return this;
			}
			
			profileImage.sprite = General.ResolveNpcSprite(shorthandSpeaker);
			return this;
		}
		
		public PreviewModule SePreviewSpeakerText(string shorthandSpeaker)
		{
			if (Archive.CommandControl.IsCommand(shorthandSpeaker, Constants.CHAT.COMMAND_SYNTAX.SELECT))
			{
				previewSpeakerText.text = Manager.GetPlayerName();
				return this;
			}
			
			previewSpeakerText.text = Translation.Get("name." + shorthandSpeaker.ToLowerInvariant());
			return this;
		}
		
		public PreviewModule SetPreviewText(string text)
		{
			Chat.Command.Controller.Messenger messenger = new Chat.Command.Controller.Messenger();
			string plainText = messenger.InsertUsernameAndRichText(text);
			string additionalText = string.Empty;
			// If the text holds a semicolon, only the piece between the first and any second
			// semicolon is shown.
			string[] parts = plainText.Split(';');
			if (parts.Length > 1)
			{
				plainText = parts[1];
			}
			// Text longer than 23 characters is cut to 22 characters plus an ellipsis: 30
			// characters become 22 and "...", while exactly 23 characters stay whole.
			if (plainText.Length > 23)
			{
				plainText = plainText.Substring(0, 22);
				additionalText = "...";
			}
			this.previewText.text = plainText + additionalText;
			return this;
		}
		
		public PreviewModule SetStatusImages(TextMessage textMessage)
		{
			bool isNewTextMessage = textMessage.IsNewTextMessageAvailable();
			
			// The closed-mail icon and the new badge need both a new message and the anticipating
			// flag; if either is false, the opened icon shows.
			if (isNewTextMessage && textMessage.AnticipatingMessage)
			{
				newImage.gameObject.SetActive(true);
				statusImage.sprite = SpriteControl.TextMessageList.GetClosedMailSprite();
			}
			else
			{
				newImage.gameObject.SetActive(false);
				statusImage.sprite = SpriteControl.TextMessageList.GetOpenedMailSprite();
			}
			
			return this;
		}
		
		public PreviewModule SetTimeText(DateTime? updatedAt)
		{
			if (updatedAt.HasValue)
			{
				string utcText = TimeZone.RealTime.ParseDateToString(updatedAt.Value);
				// The date is written as the ISO string and reparsed by the tracker, which adds
				// the player's offset. It shows as a two-digit year, an AM/PM mark and a 12-hour
				// clock. A null date leaves the old text.
				timeText.text = TimeZone.Tracker.ConvertUtcToLocalTime(utcText).ToString("yy/MM/dd tt hh:mm");
			}
			
			return this;
		}
		
		public PreviewModule SetButtonAction(TextMessage textMessage)
		{	
			// Clearing first keeps a reused row from stacking scene loads on one click.
			mainButton.onClick.RemoveAllListeners();
			
			mainButton.onClick.AddListener(delegate
			{
				Control.Level.LoadTextMessageScene(textMessage);
			});
			
			return this;			
		}
	}
}
