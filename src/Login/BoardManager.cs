/*
 * Drives the login screen by reading the login and register form fields, checking them locally,
 * and handing valid requests to WebService.Manager coroutines started on this component. Awake
 * wires the button listeners, fills the labels from Translation and loads the terms text asset
 * chosen by language. Start then tries an auto-login when a saved session exists and the second
 * auto-login flag is not set. The login, guest and auto-login paths set
 * Mystic.Cloud.Manager.runLoginProcess and show a loading view before sending their request. The
 * register terms panel saves the scroll content size when it opens and restores it when it closes,
 * while a coroutine grows the content to fit the terms text once layout gives that text a height.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Mystic.Localization;
using Mystic.Control;
using Mystic.Config;
using Mystic.WebService;
using Mystic.Board;
using Mystic.Component;
using Mystic.Cloud;
using TMPro;
using UnityEngine.UI;

namespace Mystic.Login
{
    public class BoardManager : BaseScroll
    {
        public Text termsTitle;
        public Text termsText;

        public TextMeshProUGUI guestMode;

        public InputField loginIdField;
        public InputField loginPasswordField;
        public Button forgotPasswordButton;
        public Button backButton;
        public Button guestButton;

        public Button twitterButton;
        public GameObject twitterNotice;

        public InputPopup emailInputPopup;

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

        /// <summary>
        /// Tracks whether the terms panel is shown; it starts false, so the first ToggleTerms call
        /// opens the panel.
        /// </summary>
        private bool termsOpen;
        /// <summary>
        /// Next Time.time at which Update checks the keyboard again; it starts at 0, so the first
        /// frame checks.
        /// </summary>
        private float updateTime;
        /// <summary>
        /// Scroll content size saved when the terms panel opens, so closing the panel can put it
        /// back.
        /// </summary>
        private Vector2 scrollContentSize;
        /// <summary>
        /// Handle to the running SetTextHeight coroutine, kept so closing the terms panel can stop
        /// it.
        /// </summary>
        private Coroutine textHeightRoutine;

        public void ShowRegisterForm()
        {
            Audio.StartSfx(Mystic.Config.Constants.AUDIO.SFX.DIGI_TURN_ON);

            registerContainer.gameObject.SetActive(true);
        }

        public void CheckBoxClick()
        {
            Mystic.Control.Audio.StartSfx(Mystic.Config.Constants.AUDIO.SFX.DIGI_DROP);
        }

        public void ShowTwitter()
        {

            Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_GLASS_OK_DOWN, false, null, false, null, false);
            TwitterNotic tw = UserInterface.ShowAndGetSoftTwitterNotice();
            // Scales the returned notice to 1.2 times in x and y.
            tw.transform.GetComponent<RectTransform>().localScale = new Vector2(1.2f, 1.2f);

        }

        public void LoginSubmit()
        {
            string email = loginIdField.text;
            string pwd = loginPasswordField.text;
            // The loading view and flag are set only after validation passes, when a request is
            // sent.
			// The login email is not trimmed here, unlike the register email.
			if (email.Length > 0 && pwd.Length > 0)
            {

                UserInterface.ShowAndGetSoftLoadingView("Loading");
                Mystic.Cloud.Manager.runLoginProcess = true;
                Audio.StartSfx(Constants.AUDIO.SFX.DIGI_WELCOME);
                // The request runs as a coroutine on this MonoBehaviour, so it stops if this
                // object is deactivated or destroyed.
                this.StartCoroutine(WebService.Manager.PostLogin(email, pwd, Locality.GetLanguage()));

            }
            else
            {
                Mystic.Control.Audio.StartSfx(Mystic.Config.Constants.AUDIO.SFX.DIGI_BLIP_UP);
                UserInterface.ShowPopup(Translation.Get("login.input_credentials"));
            }
        }

        public void RegisterSubmit()
        {
            string email = registerEmailField.text.Trim();
            string pw = registerPasswordField.text;
            string retype = registerRetypePasswordField.text;

            // The checks run in order: all fields filled, then terms agreed, then passwords
            // matching. The first check to fail picks the popup, so an empty retype field with the
            // box unchecked shows fill_all_fields.
            if (email.Length > 0 && pw.Length > 0 && retype.Length > 0)
            {
                if (registerAgreeCheckbox.isOn)
                {
                    if (pw == retype)
                    {
                        Audio.StartSfx(Constants.AUDIO.SFX.DIGI_TURN_ON);
                        // On success the callback hides the register form and shows the success
                        // popup. Unlike login, this path shows no loading view.
                        this.StartCoroutine(WebService.Manager.PostRegister(email, pw, Locality.GetLanguage(), 0,
                            () =>
                            {
                                registerContainer.gameObject.SetActive(false);

                                UserInterface.ShowPopup(Translation.Get("register.success"));
                            })
                        );
                    }
                    else
                    {
                        Mystic.Control.Audio.StartSfx(Mystic.Config.Constants.AUDIO.SFX.DIGI_BLIP_UP);
                        UserInterface.ShowPopup(Translation.Get("register.passwords_must_match"));
                    }

                }
                else
                {
                    Mystic.Control.Audio.StartSfx(Mystic.Config.Constants.AUDIO.SFX.DIGI_BLIP_UP);
                    UserInterface.ShowPopup(Translation.Get("register.must_agree"));

                }
            }
            else
            {
                Mystic.Control.Audio.StartSfx(Mystic.Config.Constants.AUDIO.SFX.DIGI_BLIP_UP);
                UserInterface.ShowPopup(Translation.Get("register.fill_all_fields"));

            }

        }

        public void LoadHelpPopup()
        {
            // The language is read once, when the popup is built. Each action compares it with
            // English and otherwise opens the Korean link, so every language other than English
            // gets the Korean links.
            string language = Locality.GetLanguage();
            string title = Translation.Get("help.form.title");
            List<string> informOptions = new List<string>()
            {

                Translation.Get("help.form.option.bug_report"),
                Translation.Get("help.form.option.data_lost"),
                Translation.Get("help.form.option.suggestions")

            };

            // The actions are listed in the same order as the options above: bug report, data
            // lost, suggestions.
            List<Action> informActions = new List<Action>()
            {
                () =>
                {
                    Application.OpenURL(language==Constants.LOCALE.ENGLISH? Constants.HELP.GENERAL.ENGLISH.BUG_REPORT:Constants.HELP.GENERAL.KOREAN.BUG_REPORT);
                },
                 () =>
                {
                    Application.OpenURL(language==Constants.LOCALE.ENGLISH? Constants.HELP.GENERAL.ENGLISH.DATA_LOST:Constants.HELP.GENERAL.KOREAN.DATA_LOST);
                },
                 () =>
                {
                    Application.OpenURL(language==Constants.LOCALE.ENGLISH? Constants.HELP.GENERAL.ENGLISH.SUGGESTIONS:Constants.HELP.GENERAL.KOREAN.SUGGESTIONS);
                }
            };

            UserInterface.ShowSelectPopup(title, informOptions, informActions, () =>
                 {

                 }, true);
        }

        void Awake()
        {
            // Korean is the starting value, and the if/else below then picks Korean for Korean and
            // English for every other language.
            string REGISTER_TERMS_PATH = Constants.REGIST_TERMS_PATH.REGIST_KO;
            if (Locality.GetLanguage() == Constants.LOCALE.KOREAN)
            {
                REGISTER_TERMS_PATH = Constants.REGIST_TERMS_PATH.REGIST_KO;

            }
            else
            {
                REGISTER_TERMS_PATH = Constants.REGIST_TERMS_PATH.REGIST_EN;
            }
            // The asset must exist under a Resources folder, because Resources.Load returns null
            // otherwise and reading its text below would then throw.
            TextAsset registertermasset = (TextAsset)Resources.Load(REGISTER_TERMS_PATH);
            emailInputPopup.ChangeLabelText(Translation.Get("login.type_in_email"));
            emailInputPopup.gameObject.SetActive(false);
            Audio.PlayBgm(Constants.AUDIO.BGM.OP, true);
            termsTitle.text = Translation.Get("general.terms_title");
            termsText.text = Translation.Get("general.terms_text");
            guestMode.text = Translation.Get("login.play_guest_notice");

            // RemoveAllListeners clears listeners added from script before a new one is added, so
            // running Awake again does not stack duplicates. Listeners set in the Inspector are
            // not removed by it.
            forgotPasswordButton.onClick.RemoveAllListeners();
            forgotPasswordButton.onClick.AddListener(() =>
            {
                emailInputPopup.gameObject.SetActive(true);
                // The label is set again each time the popup opens, on top of the same setting
                // earlier in Awake.
                emailInputPopup.ChangeLabelText(Translation.Get("login.type_in_email"));
            });
            // Installs the popup's OK callback once here; the forgot-password button only shows
            // the popup.
            this.SetResetPasswordAction();

            registerInfoText.text = Translation.Get("register.info");
            registerAgreeText.text = Translation.Get("register.agree_terms");
            // The label is wrapped in angle brackets, and ToggleTerms keeps that same format when
            // it swaps between the view and close texts.
            registerViewTermsText.text = "<" + Translation.Get("register.view_terms") + ">";
            registerTermsContentText.text = registertermasset.text;


            registerViewTermsButton.onClick.RemoveAllListeners();
            registerViewTermsButton.onClick.AddListener(() =>
            {
                ToggleTerms();
            });

            registerCloseButton.onClick.RemoveAllListeners();
            registerCloseButton.onClick.AddListener(() =>
            {
                Audio.StartSfx(Constants.AUDIO.SFX.DIGI_COWBELL, false, null, false, null, false);
                registerContainer.gameObject.SetActive(false);
            });

            backButton.onClick.RemoveAllListeners();
            backButton.onClick.AddListener(() =>
            {
                Level.LoadScene(Constants.LEVELS.TITLE, true);
            });


            guestButton.onClick.RemoveAllListeners();
            guestButton.onClick.AddListener(() =>
            {
                // Every "." becomes ".\n", so "A. B." shows as "A.\n B.\n". The guest request is
                // sent only from the popup's callback, after the user confirms.
                UserInterface.ShowPopup(Translation.Get("login.play_guest_warning").Replace(".", ".\n"), () =>
                {
                    Mystic.Cloud.Manager.runLoginProcess = true;
                    UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.load_data"));
                    // The guest id is the device's unique identifier followed by a qualifier
                    // constant, so the same device sends the same guest id each time. The password
                    // argument is a fixed literal.
                    this.StartCoroutine(WebService.Manager.PostGuestLogin(SystemInfo.deviceUniqueIdentifier + Constants.DEVICE.GUEST_QUALIFIER, "00000000", Locality.GetLanguage()));
                });
            });


            Audio.PlayBgm(Constants.AUDIO.BGM.OP, false);
        }

        // Use this for initialization
        void Start()
        {


            // Auto-login needs a saved session and secondAutoLogin unset; otherwise the form waits
            // for the user to type.
            if (SessionArbiter.HasAutoLogin() && !Mystic.Cloud.Manager.secondAutoLogin)
            {

                Mystic.Cloud.Manager.runLoginProcess = true;
                UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.auto_login"));
                this.StartCoroutine(WebService.Manager.PostAutologin(SessionArbiter.Email, SessionArbiter.SessionId, Locality.GetLanguage()));
                emailInputPopup.ChangeLabelText(Translation.Get("login.type_in_email"));
            }


        }

        // Update is called once per frame
        void Update()
        {
            // Limits the keyboard check to once every 0.3 s: a check at time 5.0 sets the next one
            // for after 5.3.
            if (Time.time > updateTime)
            {
                updateTime = Time.time + 0.3f;
                if (TouchScreenKeyboard.visible)
                {
                    // While the on-screen keyboard is visible the main camera moves down one unit,
                    // and when it hides the camera goes back to the origin.
                    Camera.main.transform.localPosition = new Vector2(0f, -1f);
                }
                else
                {
                    Camera.main.transform.localPosition = new Vector2(0f, 0f);
                }
            }

        }

        void SetResetPasswordAction()
        {
            // Assigning the callback replaces any earlier one. The first callback shows the
            // reset-sent popup and the second shows the non-existing-email popup.
            emailInputPopup.OkCallback = (email) =>
            {

                this.StartCoroutine(WebService.Manager.PostPasswordForgot(email, () =>
                {

                    UserInterface.ShowPopup(Translation.Get("login.reset_email_sent"));
                }
                , () =>
                {

                    UserInterface.ShowPopup(Translation.Get("login.non_existing_email"));
                }));
            };
        }

        /// <summary>
        /// The link label and the terms panel switch together, and termsOpen tracks which state is
        /// shown. Opening re-measures the scroll height and closing restores it.
        /// </summary>
        void ToggleTerms()
        {
            Audio.StartSfx(Constants.AUDIO.SFX.DIGI_CHIRP);
            if (termsOpen)
            {
                registerViewTermsText.text = "<" + Translation.Get("register.view_terms") + ">";
                registerTermsContainer.SetActive(false);
                termsOpen = false;
                // Stops any pending SetTextHeight so it cannot overwrite the restored size after
                // the panel has closed.
                if (textHeightRoutine != null) StopCoroutine(textHeightRoutine);
                scrollContent.GetComponent<RectTransform>().sizeDelta = scrollContentSize;
            }
            else
            {

                registerViewTermsText.text = "<" + Translation.Get("register.close_terms") + ">";

                registerTermsContainer.SetActive(true);
                termsOpen = true;
                // The size is saved before the coroutine changes it, so closing the panel restores
                // the size from before it opened.
                scrollContentSize = scrollContent.GetComponent<RectTransform>().sizeDelta;
                textHeightRoutine = StartCoroutine(SetTextHeight());
            }
        }
        IEnumerator SetTextHeight()
        {
            // The width comes from the content's current rect and only the height comes from the
            // text, so the content keeps its width.
            Rect rect = scrollContent.GetComponent<RectTransform>().rect;
            float textWidth = rect.width;
            Rect rt = registerTermsContentText.gameObject.GetComponent<RectTransform>().rect;
            float textHight = rt.height;


            // Polls every 0.1 s until the text's rect height reaches 100, because newly shown text
            // can report a small height until layout runs. For example, a height of 0 on the first
            // check and 1200 after layout sets the content to (width, 1200).
            while (textHight < 100)
            {
                textHight = registerTermsContentText.gameObject.GetComponent<RectTransform>().rect.height;
                yield return new WaitForSeconds(0.1f);
            }

            scrollContent.GetComponent<RectTransform>().sizeDelta = new Vector2(textWidth, textHight);

        }


    }
}
