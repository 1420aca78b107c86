using System;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Component
{
    /// <summary>
    /// One-field input popup kept in the scene and shown with SetActive. OK hands the typed text
    /// to OkCallback; both buttons clear the field and hide the popup.
    /// </summary>
    public class InputPopup : MonoBehaviour
    {
        public Text labelText;
        public InputField inputField;
        public Button closeButton;
        public Button okButton;
        public Action<string> OkCallback { get; set; }

        public void ChangeLabelText(string text)
        {
            labelText.text = text;
        }

        public void SetInputFieldText(string text)
        {
            inputField.text = text;
        }

        void Start()
        {
            closeButton.onClick.RemoveAllListeners();
            closeButton.onClick.AddListener(delegate
            {
                inputField.text = string.Empty;
                gameObject.SetActive(false);
            });

            okButton.onClick.RemoveAllListeners();
            okButton.onClick.AddListener(delegate
            {
                // The callback runs before the field is cleared, so it reads the typed text.
                if (OkCallback != null) OkCallback(inputField.text);
                inputField.text = string.Empty;
                gameObject.SetActive(false);
            });
        }
    }
}
