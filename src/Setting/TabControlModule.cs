/*
 * Runs the four-tab settings view. Each button plays a chirp, hides every tab, greys every button,
 * then shows its own tab and marks its button active. Awake fills the shared buttons and tabs
 * arrays in matching order and opens the profile tab by default. Start can override that when the
 * screen was entered from the title scene, and then attaches the click handlers.
 */
using Mystic.Component.Tabular;
using Mystic.Control;
using Mystic.Setting.Tabular;
using UnityEngine;
using UnityEngine.UI;
using AUDIO = Mystic.Config.Constants.AUDIO;
using LEVELS = Mystic.Config.Constants.LEVELS;
using PREFS = Mystic.Config.Constants.SETTING.PREFS;

namespace Mystic.Setting
{
    public class TabControlModule : BaseTabControlModule
    {
        public Button profileButton;
        public Button soundButton;
        public Button pushButton;
        public Button accountButton;
        public ProfileTab profileTab;
        public SoundTab soundTab;
        public PushTab pushTab;
        public AccountTab accountTab;
        public Sprite activeButtonSprite;
        public Sprite inactiveButtonSprite;

        void Awake()
        {
            // Both arrays must be set before ResetAllTabsAndButtons runs, since it loops over each
            // of them.
            buttons = new[] { profileButton, soundButton, pushButton, accountButton };
            tabs = new BaseTab[] {profileTab, soundTab, pushTab, accountTab};
            ResetAllTabsAndButtons();
            profileTab.gameObject.SetActive(true);
            profileButton.image.sprite = activeButtonSprite;
        }

        void Start()
        {
            // When coming from the title scene, the profile and account buttons are hidden and the
            // sound tab is shown, so only the sound and push buttons remain.
            if(PlayerPrefs.GetString(PREFS.REFERRING_LEVEL) == LEVELS.TITLE)
            {
                profileTab.gameObject.SetActive(false);
                soundTab.gameObject.SetActive(true);
                profileButton.gameObject.SetActive(false);
                accountButton.gameObject.SetActive(false);
                soundButton.image.sprite = activeButtonSprite;
            }

            profileButton.onClick.RemoveAllListeners();
            profileButton.onClick.AddListener(delegate
            {
                Audio.StartSfx(AUDIO.SFX.DIGI_CHIRP);
                ResetAllTabsAndButtons();
                profileTab.gameObject.SetActive(true);
                profileButton.image.sprite = activeButtonSprite;
            });

            soundButton.onClick.RemoveAllListeners();
            soundButton.onClick.AddListener(delegate
            {
                Audio.StartSfx(AUDIO.SFX.DIGI_CHIRP);
                ResetAllTabsAndButtons();
                soundTab.gameObject.SetActive(true);
                soundButton.image.sprite = activeButtonSprite;
            });

            pushButton.onClick.RemoveAllListeners();
            pushButton.onClick.AddListener(delegate
            {
                Audio.StartSfx(AUDIO.SFX.DIGI_CHIRP);
                ResetAllTabsAndButtons();
                pushTab.gameObject.SetActive(true);
                // Only the push tab refreshes its translated text each time it opens.
                pushTab.UpdateTranslation();
                pushButton.image.sprite = activeButtonSprite;
            });

            accountButton.onClick.RemoveAllListeners();
            accountButton.onClick.AddListener(delegate
            {
                Audio.StartSfx(AUDIO.SFX.DIGI_CHIRP);
                ResetAllTabsAndButtons();
                accountTab.gameObject.SetActive(true);
                accountButton.image.sprite = activeButtonSprite;
            });
        }

        /// <summary>
        /// Resets every button and tab to the inactive look. Each handler then turns on exactly one
        /// tab and sprite; without this call, the previously open tab would stay visible too.
        /// </summary>
        protected override void ResetAllTabsAndButtons()
        {
            foreach (var button in buttons)
            {
                button.image.sprite = inactiveButtonSprite;
            }

            foreach (var tab in tabs)
            {
                tab.gameObject.SetActive(false);
            }
        }
    }
}
