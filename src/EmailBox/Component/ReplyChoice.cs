/*
 * One answer button in the reply panel. Its label has the player's user name put in place of
 * "{0}".
 */
using Mystic.Cloud;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.EmailBox.Component
{
	public class ReplyChoice : MonoBehaviour
	{
		// UI
		public Button button;
		public Text buttonText;

		/// <summary>
		/// SetButtonAction()
		/// </summary>
		/// <param name="action"></param>
		public ReplyChoice SetButtonAction(Action action)
		{
			// Set action
			button.onClick.RemoveAllListeners();
			button.onClick.AddListener(action.Invoke);

			return this;
		}

		/// <summary>
		/// SetButtonText()
		/// </summary>
		/// <param name="text"></param>
		public ReplyChoice SetButtonText(string text)
		{
			// Replace is used rather than string.Format, so any other braces in the label stay as
			// they are.
			text = text.Replace("{0}", Manager.Player.User.Name);
			buttonText.text = text;
			return this;
		}
	}
}
