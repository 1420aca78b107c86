using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

using Mystic.Chat.Command.Fiddler;

namespace Mystic.VisualNovel.Component
{
	/// <summary>
	/// The box at the foot of the visual novel that shows who speaks and what is said.
	/// </summary>
	public class SpeakerBox : MonoBehaviour
	{
		public Image panelImage;
		public Text nameText;
		public TextMeshProUGUI contentText;

		public SpeakerBox SetActivate(bool active)
		{
			gameObject.SetActive(active);
			return this;
		}

		public SpeakerBox SetPanelImage(Sprite sprite)
		{
			panelImage.sprite = sprite;
			return this;
		}

		public SpeakerBox SetNameText(string speaker)
		{
			nameText.text = speaker;
			return this;
		}

		/// <summary>
		/// Applies the full line tags as a chat bubble does: underline, bold as an outline and the
		/// large size, which also fills the inline size tags.
		/// </summary>
		public SpeakerBox SetContentText(string text, List<string> fullLineTags)
		{
			contentText.richText = true;
			contentText.text = RichText.FormatWithSize(text, Constants.CHAT.COMMAND.FONT.LARGE_SIZE);
			contentText.fontStyle = fullLineTags.Contains(Constants.CHAT.COMMAND_SYNTAX.SHORT.UNDERLINE) ? FontStyles.Underline : FontStyles.Normal;
			contentText.outlineWidth = fullLineTags.Contains(Constants.CHAT.COMMAND_SYNTAX.SHORT.BOLD) ? Constants.CHAT.COMMAND.FONT.BOLD : Constants.CHAT.COMMAND.FONT.NO_BOLD;
			contentText.fontSize = fullLineTags.Contains(Constants.CHAT.COMMAND_SYNTAX.SHORT.LARGE) ? Constants.CHAT.COMMAND.FONT.LARGE_SIZE : Constants.CHAT.COMMAND.FONT.NORMAL_SIZE;
			return this;
		}
	}
}
