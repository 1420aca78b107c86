using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Mystic.Component.Transitory
{
    /// <summary>
    /// Message popup with an OK and a Cancel button. Either button closes the popup and then runs
    /// its action; an hourglass amount and a gift ribbon can be shown beside the message.
    /// </summary>
    public class ModalPopup : BaseTransitory
    {
        public Text messageText;
        public Button okButton;
        public Button cancelButton;
        public GameObject hourglassPanel;
        public Text hourglassAmountText;
        public GameObject giftImage;

        public ModalPopup SetMessage(string message)
        {
            messageText.text = message;
            return this;
        }

        /// <summary>
        /// Null actions only close the popup. cancleHide leaves the OK button alone on the popup.
        /// </summary>
        public ModalPopup SetButtonActions(UnityAction okEvent = null, UnityAction cancelEvent = null, bool cancleHide = false)
        {
            okButton.onClick.RemoveAllListeners();
            okButton.onClick.AddListener(() =>
            {
                CloseDown();
                if (okEvent != null)
                {
                    okEvent();
                }
            });

            cancelButton.onClick.RemoveAllListeners();
            cancelButton.onClick.AddListener(() =>
            {
                CloseDown();
                if (cancelEvent != null)
                {
                    cancelEvent();
                }
            });
            cancelButton.gameObject.SetActive(!cancleHide);
            return this;
        }

        /// <summary>
        /// A negative amount (-1 by default) hides the amount. The amount shows only for
        /// hourglasses; a gift shows it as a gain, e.g. "+100".
        /// </summary>
        public ModalPopup SetHourglassAmount(int buyAmount, bool isHourglass, bool isGift)
        {
            bool show = buyAmount >= 0 && isHourglass;
            hourglassPanel.SetActive(show);
            if (show)
            {
                hourglassAmountText.text = (isGift ? "+" : string.Empty) + buyAmount;
            }
            return this;
        }

        public ModalPopup SetGift(bool isGift)
        {
            giftImage.SetActive(isGift);
            return this;
        }
    }
}
