/*
 * Changes the account email once the user enters the password. ModifyEmail requires both fields
 * and a valid address. SaveEmailAsync then shows a loading view and runs the PostEmailUpdate
 * coroutine with the current and the new address. On success the popup clears, reports the new
 * address through OkCallback, hides, and only then updates the user object.
 */
using System;
using static Mystic.Cloud.Manager;
using Mystic.Component;
using Mystic.Control;
using Mystic.Localization;
using Mystic.WebService;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Setting.Component
{
    public class EmailInputPopup : MonoBehaviour
    {
        public InputField passwordInputField;
        public InputField emailInputField;
        public Button closebutton;
        public Button okButton;
        public Action<string> OkCallback { get; set; }

        void Start()
        {
            closebutton.onClick.RemoveAllListeners();
            closebutton.onClick.AddListener(delegate
            {
                passwordInputField.text = string.Empty;
                emailInputField.text = string.Empty;
                gameObject.SetActive(false);
            });

            okButton.onClick.RemoveAllListeners();
            okButton.onClick.AddListener(delegate
            {
                ModifyEmail();
            });
        }

        void ModifyEmail()
        {
            var user = Player.User;
            var password = passwordInputField.text;
            var email = emailInputField.text;
            // An empty field is reported before the address format is checked.
            if (password.Length > 0 && email.Length > 0)
            {
                if (Validator.IsValidEmail(email))
                {
                    SaveEmailAsync(user, email, password);
                }
                else
                {
                    UserInterface.ShowPopup(Translation.Get("login.invalid_email"));
                }
            }
            else UserInterface.ShowPopup(Translation.Get("register.fill_all_fields"));
        }

        void SaveEmailAsync(Cloud.Save.User user, string newEmail, string password)
        {
            var loadingView =
                UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.save_email_data"));
            var successCallback = new System.Action(() =>
            {
                loadingView.CloseDown();
                passwordInputField.text = string.Empty;
                emailInputField.text = string.Empty;
                // OkCallback is optional. user.Email still holds the old address when it runs, so
                // the new one reaches the caller only through the argument.
                if (OkCallback != null) OkCallback(newEmail);
                gameObject.SetActive(false);
                user.Email = newEmail;
            });
            var failCallback = new System.Action(() =>
            {
                loadingView.CloseDown();
            });
            // user.Email is read here, before success changes it, so the request carries the
            // current address along with newEmail.
            StartCoroutine(Manager.PostEmailUpdate(user.Email, newEmail, password, successCallback, failCallback));
        }
    }
}
