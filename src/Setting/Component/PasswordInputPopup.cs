/*
 * Changes the account password from three fields: the old password, the new one, and a repeat of
 * the new one. ModifyPassword requires all three to be filled and the two new entries to match.
 * SavePasswordAsync then shows a loading view and runs the PostPasswordUpdate coroutine keyed by
 * the user's email. Success clears the fields and hides the popup. Failure only closes the loading
 * view, so the entries stay for a retry.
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
    public class PasswordInputPopup : MonoBehaviour
    {
        public InputField oldPasswordInputField;
        public InputField newPasswordInputField;
        public InputField confirmNewPasswordInputField;
        public Button closebutton;
        public Button okButton;

        void Start()
        {
            // Closing wipes all three fields, so no typed password carries over to the next
            // opening.
            closebutton.onClick.RemoveAllListeners();
            closebutton.onClick.AddListener(delegate
            {
                oldPasswordInputField.text = string.Empty;
                newPasswordInputField.text = string.Empty;
                confirmNewPasswordInputField.text = string.Empty;
                gameObject.SetActive(false);
            });

            okButton.onClick.RemoveAllListeners();
            okButton.onClick.AddListener(delegate
            {
                ModifyPassword();
            });
        }

        void ModifyPassword()
        {
            var user = Player.User;
            var oldPassword = oldPasswordInputField.text;
            var newPassword = newPasswordInputField.text;
            var confirmNewPassword = confirmNewPasswordInputField.text;

            // The old password is only checked for presence here and is never compared with the
            // new one in this code.
            if (oldPassword.Length > 0 && newPassword.Length > 0 && confirmNewPassword.Length > 0)
            {
                if (newPassword == confirmNewPassword)
                {
                    SavePasswordAsync(user, oldPassword, newPassword);
                }
                else
                {
                    UserInterface.ShowPopup(Translation.Get("register.passwords_must_match"));
                }
            }
            else UserInterface.ShowPopup(Translation.Get("register.fill_all_fields"));
        }

        void SavePasswordAsync(Cloud.Save.User user, string oldPassword, string newPassword)
        {
            var loadingView =
                UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.save_passward_data"));
            var successCallback = new System.Action(() =>
            {
                // The fields are cleared before the loading view closes and the popup hides, so a
                // reopened popup starts empty.
                oldPasswordInputField.text = string.Empty;
                newPasswordInputField.text = string.Empty;
                confirmNewPasswordInputField.text = string.Empty;
                loadingView.CloseDown();
                gameObject.SetActive(false);
            });
            var failCallback = new System.Action(() =>
            {
                loadingView.CloseDown();
            });
            StartCoroutine(Manager.PostPasswordUpdate(user.Email, oldPassword, newPassword, successCallback, failCallback));
        }
    }
}
