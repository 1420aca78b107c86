/*
 * Asks for the password twice and requests deletion of the signed-in account. The OK button runs
 * ConfirmDelete, which checks that both fields are filled and equal. DeleteAccountAsync then shows
 * a loading view and starts the PostDeleteAccount coroutine with the user's email. Success hands
 * off to Player.DeleteAccountAndData. Failure only closes the loading view, so the typed text
 * stays for another try.
 */
using static Mystic.Cloud.Manager;
using Mystic.Component;
using Mystic.Control;
using Mystic.Localization;
using Mystic.WebService;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Setting.Component
{
    public class DeleteAccountPopup : MonoBehaviour
    {
        public InputField passwordInputField;
        public InputField confirmPasswordInputField;
        public Button closebutton;
        public Button okButton;

        void Start()
        {
            // Closing clears both fields before hiding, so the popup opens empty next time.
            closebutton.onClick.RemoveAllListeners();
            closebutton.onClick.AddListener(delegate
            {
                passwordInputField.text = string.Empty;
                confirmPasswordInputField.text = string.Empty;
                gameObject.SetActive(false);
            });

            okButton.onClick.RemoveAllListeners();
            okButton.onClick.AddListener(delegate
            {
                ConfirmDelete();
            });
        }

        void ConfirmDelete()
        {
            var user = Player.User;
            var password = passwordInputField.text;
            var confirmPassword = confirmPasswordInputField.text;

            // Both fields must be non-empty before they are compared; two empty fields show
            // fill_all_fields rather than counting as a match.
            if (password.Length > 0 && confirmPassword.Length > 0)
            {
                if (password == confirmPassword)
                {
                    DeleteAccountAsync(user, password);
                }
                else
                {
                    UserInterface.ShowPopup(Translation.Get("register.passwords_must_match"));
                }
            }
            else UserInterface.ShowPopup(Translation.Get("register.fill_all_fields"));
        }

        void DeleteAccountAsync(Cloud.Save.User user, string password)
        {
            var loadingView =
                UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.save_passward_data"));
            var successCallback = new System.Action(() =>
            {
                Player.DeleteAccountAndData();
            });
            var failCallback = new System.Action(() =>
            {
                loadingView.CloseDown();
            });
            StartCoroutine(Manager.PostDeleteAccount(user.Email, password, successCallback, failCallback));
        }
    }
}
