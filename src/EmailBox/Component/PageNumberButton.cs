/*
 * A numbered page button. It shows its number, runs a single page action when clicked, and
 * switches between a yellow bold selected look and a gray normal deselected look.
 */
using Mystic.Config.Constants;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.EmailBox.Component
{
	public class PageNumberButton : MonoBehaviour
	{
		// UI
		public Text numberText;
		public Button button;
		
		/// <summary>
		/// SetNumberText()
		/// </summary>
		/// <param name="number"></param>
		public PageNumberButton SetNumberText(int number)
		{
			// Concatenating with an empty string turns the int into its text form.
			numberText.text = string.Empty + number;
			return this;
		}

		/// <summary>
		/// SetButtonPageAction()
		/// </summary>
		/// <param name="action"></param>
		public PageNumberButton SetButtonPageAction(Action action)
		{
			// Set action
			button.onClick.RemoveAllListeners();
			// Listeners are cleared first, so each button runs only the latest action it was
			// given.
			button.onClick.AddListener(action.Invoke);

			return this;
		}

		/// <summary>
		/// SetAsSelected()
		/// </summary>
		public PageNumberButton SetAsSelected()
		{
			numberText.color = Constants.COLOR.YELLOW_NUMBER;
			numberText.fontStyle = FontStyle.Bold;
			return this;
		}

		/// <summary>
		/// SetAsDeselected()
		/// </summary>
		public PageNumberButton SetAsDeselected()
		{
			numberText.color = Constants.COLOR.GRAY_NUMBER;
			numberText.fontStyle = FontStyle.Normal;
			return this;
		}
	}
}
