using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace Mystic.Component.Transitory
{
    /// <summary>
    /// Message popup with one button per option. Choosing an option closes the popup, runs that
    /// option's action and then the callback; the close button runs the callback alone.
    /// </summary>
    public class SelectPopup : BaseTransitory
    {
        public Text messageText;
        public Button closeButton;
        // One button and label per option; buttons past the options' count are hidden.
        public Button[] selectButtons;
        public Text[] selectTexts;

        public SelectPopup SetMessage(string message)
        {
            messageText.text = message;
            return this;
        }

        /// <summary>
        /// Labels and actions line up by index. closeHideButton hides the close button, so an
        /// option must be chosen.
        /// </summary>
        public SelectPopup SetButtonActions(List<string> selectText, List<Action> selectAction, Action callback, bool closeHideButton)
        {
            for (int i = 0; i < selectButtons.Length; i++)
            {
                Button button = selectButtons[i];
                button.onClick.RemoveAllListeners();
                button.gameObject.SetActive(i < selectText.Count);
                if (i < selectText.Count)
                {
                    selectTexts[i].text = selectText[i];
                    Action action = selectAction[i];
                    button.onClick.AddListener(() =>
                    {
                        CloseDown();
                        action();
                        callback();
                    });
                }
            }

            closeButton.onClick.RemoveAllListeners();
            closeButton.onClick.AddListener(() =>
            {
                CloseDown();
                callback();
            });
            closeButton.gameObject.SetActive(!closeHideButton);
            return this;
        }
    }
}
