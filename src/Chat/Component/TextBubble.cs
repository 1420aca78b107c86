/*
 * Adds a time label to the speech bubble. The image button is hidden in Awake, so it stays hidden
 * until a button setter shows it.
 */
using UnityEngine;
using UnityEngine.UI;
using Mystic;
using Mystic.Cloud;
using Mystic.Config;
using Mystic.SpriteControl;
using Mystic.Chat.Component;
using Mystic.Chat.Command.Fiddler;
using Mystic.Chat.Component.Speech;
using TMPro;
using Mystic.Localization;


namespace Mystic.Chat.Component
{
	public class TextBubble: SpeechBubble {
			public Text timeText;
			public Button speakerButton;

			public TextBubble SetTimeText(string text) {

				if(this.timeText != null) {
					this.timeText.text = text;
				}

				return this;
			}

			public void Awake(){
				this.imgButton.gameObject.SetActive (false);
			}
	}
}
