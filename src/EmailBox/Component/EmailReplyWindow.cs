/*
 * Fills the reply panel with two answer buttons built from a Resources prefab, one good and one
 * bad, in a random order. PrepareButtonAnswers builds the buttons and ShowObject activates the
 * panel; the caller chains them. Either button hides the panel, records the choice through
 * DetermineEmailResponse (true for good, false for bad), then hands the same email to the caller's
 * callback.
 */
using Mystic.Control;
using Mystic.PartyEmail.Statement;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Mystic.EmailBox.Component
{
	public class EmailReplyWindow : MonoBehaviour
	{
		/// <summary>
		/// PrepareButtonAnswers()
		/// </summary>
		public EmailReplyWindow PrepareButtonAnswers(Response response, Cloud.Save.Email email, Action<Cloud.Save.Email> callback)
		{
			// Object init
			GameObject goodAnswerObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/EmailBox/ReplyChoice")) as GameObject;
			ReplyChoice goodAnswerReplyChoice = goodAnswerObj.GetComponent<ReplyChoice>();

			// Good
			goodAnswerReplyChoice
				.SetButtonAction(delegate
				{
					this.gameObject.SetActive(false);
					Cloud.SubManager.EmailSystem.DetermineEmailResponse(email, true);
					callback.Invoke(email);
				})
				.SetButtonText(response.GoodAnswer.Label);

			GameObject badAnswerObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/EmailBox/ReplyChoice")) as GameObject;
			ReplyChoice badAnswerReplyChoice = badAnswerObj.GetComponent<ReplyChoice>();

			// Bad
			badAnswerReplyChoice
				.SetButtonAction(delegate
				{
					this.gameObject.SetActive(false);
					Cloud.SubManager.EmailSystem.DetermineEmailResponse(email, false);
					callback.Invoke(email);
				})
				.SetButtonText(response.BadAnswer.Label);

			// Start button set
			Dictionary<string, ReplyChoice> choices = new Dictionary<string, ReplyChoice>();
			// The keys only hold the pair for shuffling. This dictionary is new on every call, so
			// adding the same key twice cannot happen.
			choices.Add("good", goodAnswerReplyChoice);
			choices.Add("bad", badAnswerReplyChoice);

			// Display randomly choices
			RandomlyDisplayChoices(choices);

			return this;
		}

		/// <summary>
		/// ShowObject()
		/// </summary>
		/// <returns></returns>
		public EmailReplyWindow ShowObject()
		{
			// Object activate
			this.gameObject.SetActive(true);
			return this;
		}

		/// <summary>
		/// RandomlyDisplayChoices()
		/// </summary>
		/// <param name="choices"></param>
		private void RandomlyDisplayChoices(Dictionary<string, ReplyChoice> choices)
		{
			// Shuffle up choices
			Dictionary<string, ReplyChoice> shuffled = Probability.ShuffleDictionary(choices);

			// Remove all
			UserInterface.RemoveAllChildren(this.gameObject.transform);

			// Old children are removed first, so repeated calls do not pile up buttons. The
			// shuffled order becomes the sibling order. Passing false to SetParent keeps each
			// prefab's local layout values.
			foreach(KeyValuePair<string, ReplyChoice> o in shuffled)
			{
				o.Value.gameObject.transform.SetParent(this.gameObject.transform, false);
			}
		}
	}
}
