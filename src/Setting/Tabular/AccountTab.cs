/*
 * Drives the account section of the settings screen: it translates the tab's labels, shows the
 * current player's account details and wires the tab's buttons to their actions. Start hides the
 * three popups, translates the labels and loads the sign-up terms text for the current locale. It
 * then fills the view from the cached player, and fills it again once the remote user has
 * reloaded. Guest accounts see a derived ID, a copy button and a register panel that
 * RegisterSubmit submits; other accounts get change-email and change-password buttons. The
 * language button swaps the text asset bundles between Korean and English in a coroutine, then
 * refreshes the labels once the locale switch succeeds.
 */
using Mystic.Cloud.Client;
using Mystic.Cloud.Save;
using Mystic.Component;
using Mystic.Component.Tabular;
using Mystic.Config;
using Mystic.ChatroomList;
using Mystic.Control;
using Mystic.Localization;
using Mystic.Native.Push;
using Mystic.Setting.Component;
using Mystic.WebService;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections;
using Manager = Mystic.Cloud.Manager;
using Arbiter = Mystic.Storage.Persistent.Arbiter;

namespace Mystic.Setting.Tabular
{
    public class AccountTab : BaseTab
    {
        // Account manager
        public Text emailText;
        
        public Text registerText;

        public Text changeEmailText;
        public Text changePasswordText;
        public Text changeLanguageText;
        public TextMeshProUGUI goModeselectText;
        public TextMeshProUGUI vipActivateText;
        public TextMeshProUGUI logoutText;
        public TextMeshProUGUI resetProgressText;
        public TextMeshProUGUI deleteAccountText;
        public TextMeshProUGUI clearCacheText;
        public TextMeshProUGUI exitGameText;

        public Button copyButton;
        public Button registerButton;
        public Button changeEmailButton;
        public Button changePasswordButton;
        public Button changeLanguageButton;
        public Button goModeseleButton;
        public Button vipActivateButton;
        public Button logOutButton;
        public Button resetProgressButton;
        public Button deleteAccountButton;
        public Button clearCacheButton;
        public Button exitGameButton;

        public Image languageFlagImage;
        /// <summary>
        /// SetLanguageSpecificUi uses index 0 for the Korean locale and index 1 for any other
        /// locale.
        /// </summary>
        public Sprite[] flagSprite = new Sprite[2];

        public EmailInputPopup emailInputPopup;
        public PasswordInputPopup passwordInputPopup;
        public DeleteAccountPopup deleteAccountPopup;

        public Text registerButtonText;
        public Text registerInfoText;
        public Text registerAgreeText;
        public Text registerTermsContentText;
        public TextMeshProUGUI registerViewTermsText;
        public InputField registerEmailField;
        public InputField registerPasswordField;
        public InputField registerRetypePasswordField;
        public Toggle registerAgreeCheckbox;
        public Button registerCloseButton;
        public Button registerViewTermsButton;
        public GameObject registerContainer;
        public GameObject registerTermsContainer;

        public GameObject scrollContent;
        /// <summary>
        /// Tracks whether the terms container is shown; ToggleTerms flips it together with the
        /// view/close label.
        /// </summary>
        private bool termsOpen;
        public ScrollRect scrollRect;

        private void Start()
        {
            // The popups start hidden; the change-email, change-password and delete-account
            // handlers activate them on demand.
            emailInputPopup.gameObject.SetActive(false);
            passwordInputPopup.gameObject.SetActive(false);
            deleteAccountPopup.gameObject.SetActive(false);

            // Labels are translated before the view data is filled, so SetViewData and
            // LoadUserData can still overwrite emailText afterwards.
            UpdateTranslation();

            string path = Constants.REGIST_TERMS_PATH.REGIST_KO;

            // The Korean locale loads the Korean terms resource, and every other locale uses the
            // English one.
            if (Locality.GetLanguage() == Constants.LOCALE.KOREAN)
            {
                path = Constants.REGIST_TERMS_PATH.REGIST_KO;
            }
            else
            {
                path = Constants.REGIST_TERMS_PATH.REGIST_EN;
            }

            TextAsset registTerms = Resources.Load<TextAsset>(path);

            // SetViewData first runs with the cached player so the tab is usable at once.
            // LoadUserData then fetches the remote user and calls SetViewData again when the reply
            // arrives.
            SetViewData();
            LoadUserData();

            registerTermsContentText.text = registTerms.text;

            registerViewTermsButton.onClick.RemoveAllListeners();
            registerViewTermsButton.onClick.AddListener(delegate
            {
                ToggleTerms();
            });

            registerCloseButton.onClick.RemoveAllListeners();
            registerCloseButton.onClick.AddListener(delegate
            {
                Audio.StartSfx(Constants.AUDIO.SFX.DIGI_COWBELL);
                registerContainer.gameObject.SetActive(false);
            });

            vipActivateButton.onClick.RemoveAllListeners();
            vipActivateButton.onClick.AddListener(delegate
            {
                Application.OpenURL("https://shop.bellato.com/user/my_account/RFA_VIP_activation");
            });

            // The email popup hands the accepted address back through this callback, so the label
            // updates without reloading the user.
            emailInputPopup.OkCallback = newEmail =>
            {
                emailText.text = newEmail;
            };

            changeEmailButton.onClick.RemoveAllListeners();
            changeEmailButton.onClick.AddListener(delegate
            {
                Audio.StartSfx(Constants.AUDIO.SFX.DIGI_CHIME_DROP);
                emailInputPopup.gameObject.SetActive(true);
            });

            changePasswordButton.onClick.RemoveAllListeners();
            changePasswordButton.onClick.AddListener(delegate
                {
                    Audio.StartSfx(Constants.AUDIO.SFX.DIGI_CHIME_DROP);
                    passwordInputPopup.gameObject.SetActive(true);
                }
            );

            changeLanguageButton.onClick.RemoveAllListeners();
            changeLanguageButton.onClick.AddListener(delegate
                {
                    Audio.StartSfx(Constants.AUDIO.SFX.DIGI_CHIME_DROP);
                    // ChangeLanguage only starts a coroutine, so the UpdateTranslation call below
                    // runs before the locale has switched. The coroutine refreshes the labels
                    // again after a successful switch.
                    ChangeLanguage();
                    UpdateTranslation();
                }
            );

            // Sets the language button's label and flag for the locale active at startup.
            SetLanguageSpecificUi();
        }

        #region manager

        /// <summary>
        /// Loads user data to set account manager info.
        /// </summary>
        private void LoadUserData()
        {
            // This loading view is closed in the reply callback, which asks for the soft loading
            // view again and closes the view returned.
            UserInterface.ShowAndGetSoftLoadingView(Translation.Get("general.processing"));

            Manager.Player.ReloadRemoteUserAsync(reply =>
            {
                // The reply replaces the cached user before SetViewData reads it, so the view
                // reflects the server copy.
                Manager.Player.User = reply;
                SetViewData();
                UserInterface.ShowAndGetSoftLoadingView(Translation.Get("general.processing")).CloseDown();
            });
        }

        private void SetViewData()
        {
            // When there is no player, the view is left unchanged and none of the handlers below
            // are attached.
            Cloud.Client.Player player = Manager.Player;

            if (player != null)
            {
                if (emailText != null)
                {
                    // Accounts whose email contains "bellato.guest" are treated as guests: they see
                    // the derived ID in place of an email, and get the register and copy buttons.
                    if (player.User.Email.Contains("bellato.guest"))
                    {
                        emailText.text = GetUserUniqueId(Manager.Player.User.ID);
                    }
                    else
                    {
                        emailText.text = player.User.Email;
                    }
                }


                // Guests get the register button, and their change-email and change-password
                // buttons are hidden. For other accounts only the copy button is hidden here, and
                // the register button's visibility is not touched.
                if (player.User.Email.Contains("bellato.guest"))
                {
                    registerButton.gameObject.SetActive(true);

                    changeEmailButton.gameObject.SetActive(false);
                    changePasswordButton.gameObject.SetActive(false);

                    // SetViewData runs twice during startup, so each handler is removed before it
                    // is added; otherwise one click would fire it twice.
                    registerButton.onClick.RemoveAllListeners();
                    registerButton.onClick.AddListener(delegate
                    {
                        Audio.StartSfx(Constants.AUDIO.SFX.DIGI_OFF);
                        registerContainer.SetActive(true);

                    });

                    copyButton.onClick.RemoveAllListeners();
                    copyButton.onClick.AddListener(delegate
                    {
                        // Copies the derived ID rather than the raw user ID. TextEditor.OnFocus
                        // selects all of its content and Copy puts that selection on the system
                        // clipboard.
                        TextEditor te = new TextEditor();
                        te.content = new GUIContent(GetUserUniqueId(Manager.Player.User.ID));
                        te.OnFocus();
                        te.Copy();
                    });
                }
                else
                {
                    copyButton.gameObject.SetActive(false);
                }
                
                goModeseleButton.onClick.RemoveAllListeners();
                goModeseleButton.onClick.AddListener(delegate
                {
                    Audio.StartSfx(Constants.AUDIO.SFX.DIGI_OFF);
                    ModeSelect();
                });

                logOutButton.onClick.RemoveAllListeners();
                logOutButton.onClick.AddListener(delegate
                {
                    Audio.StartSfx(Constants.AUDIO.SFX.DIGI_OFF);
                    LogOut();
                });

                resetProgressButton.onClick.RemoveAllListeners();
                resetProgressButton.onClick.AddListener(delegate
                {
                    Audio.StartSfx(Constants.AUDIO.SFX.DIGI_OFF);
                    // The player captured when SetViewData ran is the one whose progress is reset.
                    ResetProgress(player);
                });

                deleteAccountButton.onClick.RemoveAllListeners();
                deleteAccountButton.onClick.AddListener(delegate
                {
                    Audio.StartSfx(Constants.AUDIO.SFX.DIGI_OFF);
                    // Only the confirm action of the warning popup opens the delete-account popup;
                    // dismissing the warning does nothing further.
                    UserInterface.ShowPopup(Translation.Get("setting.delete_account_warning"), () => deleteAccountPopup.gameObject.SetActive(true), null, -1, true, false, false);
                });

                exitGameButton.onClick.RemoveAllListeners();
                exitGameButton.onClick.AddListener(delegate
                {
                    Audio.StartSfx(Constants.AUDIO.SFX.DIGI_OFF);
                    // Application.Quit is passed as the confirm action, so the game only exits
                    // after the player confirms.
                    UserInterface.ShowPopup(Translation.Get("general.exit"), Application.Quit, null, -1, true, false, false);
                });

            }
        }

        /// <summary>
        /// Logs off current user and loads log-in view.
        /// </summary>
        private void LogOut()
        {
            // Logging out runs in order: session data is deleted and pending push notifications
            // are cancelled while the player still exists. Manager.Logout runs next, and only then
            // is the login level loaded.
            SoftLoadingView loadingView = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.logout_user"));

            if (Manager.Player != null)
            {
                SessionArbiter.DeleteData();

                Mystic.Native.Push.Arbiter.CancelAllNotifications();
                Manager.Logout();

                loadingView.CloseDown();
                Control.Level.LoadLogin(false);
            }
        }

        #endregion

        #region UI

        /// <summary>
        /// Re-reads the tab's labels from Translation, so it must run after the translation
        /// dictionary is updated to show a new language. Most labels are null-checked before
        /// writing; the register labels are written directly.
        /// </summary>
        private void UpdateTranslation()
        {
            if (changeEmailText != null)
            {
                changeEmailText.text = Translation.Get("setting.change_email");
            }

            if (changePasswordText.text != null)
            {
                changePasswordText.text = Translation.Get("setting.change_password");
            }

            if (vipActivateText != null)
            {
                vipActivateText.text = Translation.Get("setting.vip_activate");
            }

            // When the stored email contains this device's unique identifier, the email label
            // shows the guest warning instead. A later SetViewData replaces it with the email or
            // the derived ID.
            if (Manager.Player.User.Email.Contains(SystemInfo.deviceUniqueIdentifier))
            {
                emailText.text = Translation.Get("setting.guest_warning");
            }


            if (logoutText != null)
            {
                logoutText.text = Translation.Get("setting.logout");
            }

            if (resetProgressText != null)
            {
                resetProgressText.text = Translation.Get("setting.reset_progress");
            }

            if (deleteAccountText != null)
            {
                deleteAccountText.text = Translation.Get("setting.delete_account");
            }

            if (clearCacheText != null)
            {
                clearCacheText.text = Translation.Get("setting.clear_cache");
            }

            if (goModeselectText != null)
            {
                goModeselectText.text = Translation.Get("setting.go_mode_select");
            }

            if (exitGameText != null)
            {
                exitGameText.text = Translation.Get("setting.exit");
            }

            registerButtonText.text = Translation.Get("register.register");
            registerInfoText.text = Translation.Get("register.info");
            registerAgreeText.text = Translation.Get("register.agree_terms");
            // The terms link is wrapped in angle brackets, the same format ToggleTerms uses when
            // it switches between the view and close texts.
            registerViewTermsText.text = "<" + Translation.Get("register.view_terms") + ">";

        }

        private void ModeSelect()
        {
            // The mode-select scene loads only if the player confirms the popup, since
            // Level.LoadModeSelect is its confirm action.
            UserInterface.ShowPopup(Translation.Get("setting.mode_select"), Level.LoadModeSelect, null, -1, true, false, false);
        }

        /// <summary>
        /// Resets current user's progress after verification.
        /// </summary>
        private void ResetProgress(Cloud.Client.Player player)
        {
            // Nothing is cleared until the popup is confirmed and player.ResetProgress invokes its
            // callback. The callback clears the selected chat room, session data, all persistent
            // storage and pending notifications, then loads mode select.
            UserInterface.ShowPopup(Translation.Get("setting.reset_progress_warning"), () =>
            {
                player.ResetProgress(() =>
                {
                    Loggly.LogNotice(Constants.LOGGLY.NOTICE.START_OVER, "(setting)game start over.");

                    ListResolver.SelectedRoom = null;

                    SessionArbiter.DeleteData();
                    Arbiter.DeleteAllData();
                    Mystic.Native.Push.Arbiter.CancelAllNotifications();

                    Level.LoadModeSelect();
                });
            }, null, -1, true, false, false);
        }

        /// <summary>
        /// Changes display language and resets certain text objects accordingly.
        /// </summary>
        private void ChangeLanguage()
        {
            StartCoroutine(ReloadAsset());
        }

        IEnumerator ReloadAsset()
        {
            // The locale toggles between Korean and English only; any locale other than Korean
            // counts as English and switches to Korean. Example: with English active, the seven
            // text bundles with the English suffix are unloaded, the seven with the Korean suffix
            // are loaded, and the locale becomes Korean.
            string currentLocale = Locality.GetLanguage();
            string language = Constants.ASSET_BUNDLE.LANGUAGE_KO;

            if (currentLocale == Constants.LOCALE.KOREAN)
            {
                language = Constants.ASSET_BUNDLE.LANGUAGE_KO;
            }
            else
            {
                language = Constants.ASSET_BUNDLE.LANGUAGE_EN;
            }

            AssetBundleManager.Unload(Constants.ASSET_BUNDLE.TEXT_BRIDGE + language);
            AssetBundleManager.Unload(Constants.ASSET_BUNDLE.TEXT_PARTY + language);
            AssetBundleManager.Unload(Constants.ASSET_BUNDLE.TEXT_PHONE + language);
            AssetBundleManager.Unload(Constants.ASSET_BUNDLE.TEXT_PROFILE + language);
            AssetBundleManager.Unload(Constants.ASSET_BUNDLE.TEXT_SCENARIO + language);
            AssetBundleManager.Unload(Constants.ASSET_BUNDLE.TEXT_MESSAGES + language);
            AssetBundleManager.Unload(Constants.ASSET_BUNDLE.TEXT_FREETALK + language);

            string newLocale;
            if (currentLocale == Constants.LOCALE.KOREAN)
            {
                newLocale = Constants.LOCALE.ENGLISH;
            }
            else
            {
                newLocale = Constants.LOCALE.KOREAN;
            }

            if (newLocale == Constants.LOCALE.KOREAN)
            {
                language = Constants.ASSET_BUNDLE.LANGUAGE_KO;
            }
            else
            {
                language = Constants.ASSET_BUNDLE.LANGUAGE_EN;
            }

            // The loading view covers only the bundle loads. Each load is awaited before the next
            // one starts, so the bundles are loaded in this fixed order.
            SoftLoadingView loading = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.load_asset_sceraion"));

            yield return StartCoroutine(AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.TEXT_BRIDGE + language, null));
            yield return StartCoroutine(AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.TEXT_PARTY + language, null));
            yield return StartCoroutine(AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.TEXT_PHONE + language, null));
            yield return StartCoroutine(AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.TEXT_PROFILE + language, null));
            yield return StartCoroutine(AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.TEXT_SCENARIO + language, null));
            yield return StartCoroutine(AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.TEXT_MESSAGES + language, null));
            yield return StartCoroutine(AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.TEXT_FREETALK + language, null));

            loading.CloseDown();

            // The locale is set only after all new bundles have loaded. If SetLanguage returns
            // false, the new bundles stay loaded but the text manager, dictionary and labels are
            // not refreshed.
            bool success = Locality.SetLanguage(newLocale);

            if (success)
            {
                // The order matters: SetLanguageSpecificUi and UpdateTranslation read through
                // Translation.Get, so the dictionary must be updated first.
                TextManager.LoadLanguage(Locality.GetLanguage());
                Translation.UpdateDictionary();
                SetLanguageSpecificUi();
                UpdateTranslation();

                Archive.Stem.SetTextMessageInstance();
            }
        }

        private void SetLanguageSpecificUi()
        {
            // The button label is the translation keyed by the locale value itself.
            changeLanguageText.text = Translation.Get(Locality.GetLanguage());

            Sprite flagSprite;
            if (Locality.GetLanguage() == Constants.LOCALE.KOREAN)
            {
                flagSprite = this.flagSprite[0];
            }
            else
            {
                flagSprite = this.flagSprite[1];
            }

            languageFlagImage.sprite = flagSprite;
        }

        private void ToggleTerms()
        {
            Audio.StartSfx(Constants.AUDIO.SFX.DIGI_CHIRP, false, Constants.LOCAL_SFX.PATH, true);

            // Open and closed states swap the link label, the container's visibility and the flag
            // together, so all three stay in step.
            if (termsOpen)
            {
                registerViewTermsText.text = "<" + Translation.Get("register.view_terms") + ">";
                registerTermsContainer.SetActive(false);
                termsOpen = false;
            }
            else
            {
                registerViewTermsText.text = "<" + Translation.Get("register.close_terms") + ">";
                registerTermsContainer.SetActive(true);
                termsOpen = true;
            }
            // The terms height is recomputed on every toggle because the content layout changes
            // when the container is shown or hidden.
            StartCoroutine(SetTextHeight());
        }

        /// <summary>
        /// Polls the terms text height every 0.1 seconds until it is at least 100 units. It then
        /// sizes the scroll content to the width read at the start and to that height, so the
        /// scroll view covers the full terms.
        /// </summary>
        IEnumerator SetTextHeight()
        {
            float textWidth = scrollContent.GetComponent<RectTransform>().rect.width;
            float textHight = registerTermsContentText.gameObject.GetComponent<RectTransform>().rect.height;

            while (textHight < 100)
            {
                textHight = registerTermsContentText.gameObject.GetComponent<RectTransform>().rect.height;
                yield return new WaitForSeconds(0.1f);
            }

            scrollContent.GetComponent<RectTransform>().sizeDelta = new Vector2(textWidth, textHight);
        }
        #endregion

        /// <summary>
        /// Validation runs in order: all three fields non-empty, then the agreement checkbox, then
        /// matching passwords. The email is trimmed but the passwords are compared exactly as
        /// typed. Each failure plays a blip and shows its own popup without contacting the server.
        /// </summary>
        public void RegisterSubmit()
        {
            string email = registerEmailField.text.Trim();
            string password = registerPasswordField.text;
            string retypedPassword = registerRetypePasswordField.text;

            if (email.Length > 0 && password.Length > 0 && retypedPassword.Length > 0)
            {
                if (registerAgreeCheckbox.isOn)
                {
                    if (password == retypedPassword)
                    {
                        Audio.StartSfx(Constants.AUDIO.SFX.DIGI_TURN_ON, false, Constants.LOCAL_SFX.PATH, true);
                        var loading = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("general.processing"));

                        // The guest account is identified by the device's unique identifier
                        // followed by the guest qualifier. On success the remote user is reloaded
                        // and the tab switches to the registered state directly, without calling
                        // SetViewData. The failure callback only closes the loading view.
                        StartCoroutine(Mystic.WebService.Manager.PostGuestRegister(SystemInfo.deviceUniqueIdentifier + Constants.DEVICE.GUEST_QUALIFIER, "00000000", email, password, 
                        () => {
                            Manager.Player.ReloadRemoteUserAsync(reply =>
                            {
                                Manager.Player.User = reply;
                                registerContainer.SetActive(false);
                                registerButton.gameObject.SetActive(false);
                                // These changes match what SetViewData shows for a non-guest
                                // account, and the label now shows the newly registered email.
                                copyButton.gameObject.SetActive(false);

                                changeEmailButton.gameObject.SetActive(true);
                                changePasswordButton.gameObject.SetActive(true);
                                emailText.text = Manager.Player.User.Email;

                                loading.CloseDown();
                                UserInterface.ShowPopup(Translation.Get("register.success"));
                            });
                        },
                        () => {
                            loading.CloseDown();                            
                        }));   
                    }
                    else
                    {
                        // password must match
                        Audio.StartSfx(Constants.AUDIO.SFX.DIGI_BLIP_UP, false, Constants.LOCAL_SFX.PATH, true);
                        UserInterface.ShowPopup(Translation.Get("register.passwords_must_match"));
                    }
                }
                else
                {
                    // must agree
                    Audio.StartSfx(Constants.AUDIO.SFX.DIGI_BLIP_UP, false, Constants.LOCAL_SFX.PATH, true);
                    UserInterface.ShowPopup(Translation.Get("register.must_agree"));
                }

            }
            else
            {
                // all fields required
                Audio.StartSfx(Constants.AUDIO.SFX.DIGI_BLIP_UP, false, Constants.LOCAL_SFX.PATH, true);
                UserInterface.ShowPopup(Translation.Get("register.fill_all_fields"));
            }
        }

        /// <summary>
        /// Builds the displayed guest ID by shifting each character's code by its position.
        /// Example: "abc" becomes 'a'+0, 'b'+1, 'c'+2, which is "ace". An empty input gives an
        /// empty string.
        /// </summary>
        string GetUserUniqueId(string deviceId)
        {
            string uniqueId = string.Empty;
            for (int i = 0; i < deviceId.Length; i++)
            {
                int asc = deviceId[i];
                asc += i;
                uniqueId += (char)asc;
            }

            return uniqueId;
        }
    }
}
