/*
 * Binds a choice button to a Select. A click pushes the select's sub-lines as a new queue,
 * performs the select, plays a sound and closes the parent choice panel.
 */
using Mystic.Chat.Command.Fiddler;
using Mystic.Chat.Command.Foundation;
using Mystic.Config;
using Mystic.Control;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Chat.Component
{
    public class Choice : MonoBehaviour
    {
        public Button choiceButton;
        public Text choiceText;

		public void SetText(string text)
		{
			choiceText.text = Basic.InsertUsername(text);
		}

		public void SetClickActionFromSelect(Select select)
		{
			choiceButton.onClick.RemoveAllListeners();

			choiceButton.onClick.AddListener(() =>
			{	
				// Pushing before Perform makes the text count Perform reads come from the branch's
				// first line.
				Mystic.Chat.Command.Controller.Arbiter.Current.CommandEngine.CommandList.PushCommandQueueOn(select.SubCommands);
				select.Perform();
			});

			choiceButton.onClick.AddListener(() =>
			{
				Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_KALIMBA_CHORD_DOWN);
				transform.parent.gameObject.GetComponent<Mystic.Component.Transitory.ChoicePanel>().CloseDown();
			});
		}
    }
}
