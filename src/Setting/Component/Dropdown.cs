/*
 * Builds a list of notification sound choices under a main button and stores the chosen file name
 * in PlayerPrefs under PrefKey. It also plays a preview from the folder that matches that key.
 * SetDropdownItems or SetDropdownItem fill the list through AddChild, then recompute sizes from
 * the content height. PrefKey must be set first, because every read and write uses it.
 * ConvertSoundFileName turns file names into display labels wherever they appear.
 */
using Mystic.Board;
using Mystic.Control;
using Mystic.Localization;
using UnityEngine;
using UnityEngine.UI;
using LOCALE = Mystic.Config.Constants.LOCALE;
using PREFS = Mystic.Config.Constants.SETTING.PREFS;
using PUSH = Mystic.Config.Constants.SETTING.PUSH;

namespace Mystic.Setting.Component
{
    public class Dropdown : BaseScroll
    {
        public Button mainButton;
        public string PrefKey { get; set; }

        public void SetDropdownItems(string[] items, AudioSource audioSource)
        {
            for (var i = 0; i < items.Length; i++)
            {
                AddChild(items[i], audioSource);
            }

            initialOffset = scrollContent.GetComponent<RectTransform>().rect.height;

            // GetString returns an empty string for a missing key, so this branch seeds a first
            // value, and items needs at least one entry here. The value left stored is the first
            // entry of the email map or of the basic list, because it replaces the items[0]
            // written just above. The label, however, ends as the converted items[0].
            if (PlayerPrefs.GetString(PrefKey) == string.Empty)
            {
                string sound;
                sound = items[0];
                PlayerPrefs.SetString(PrefKey, sound);
                if (PrefKey == PREFS.PUSH.EMAIL_SOUND)
                {
                    PlayerPrefs.SetString(PrefKey, PUSH.EMAIL_DEFALT_SOUND_MAP[0]);
                    SetMainText(PUSH.EMAIL_DEFALT_SOUND_MAP[0]);
                }
                else
                {
                    PlayerPrefs.SetString(PrefKey, PUSH.SOUNDS_BASIC[0]);
                    SetMainText(PUSH.SOUNDS_BASIC[0]);
                }

                mainButton.GetComponentInChildren<Text>().text = ConvertSoundFileName(sound);
                scrollRect.gameObject.SetActive(false);
                // Keys other than the three push sound keys get a stored value and a label but no
                // preview.
                if (PrefKey == PREFS.PUSH.MESSAGE_SOUND)
                {
                    Audio.StartSfx(sound, false, PUSH.TEXT_PATH, true, audioSource);
                }
                else if (PrefKey == PREFS.PUSH.PHONE_SOUND)
                {
                    Audio.StartSfx(sound, false, PUSH.PHONE_PATH, true, audioSource);
                }
                else if (PrefKey == PREFS.PUSH.EMAIL_SOUND)
                {
                    Audio.StartSfx(sound, false, PUSH.EMAIL_PATH, true, audioSource);
                }
            }
            else SetMainText();

            ResizeScrollRect();
        }

        public void SetDropdownItem(string item, AudioSource audioSource)
        {
            AddChild(item, audioSource);

            initialOffset = scrollContent.GetComponent<RectTransform>().rect.height;

            ResizeScrollRect();
        }

        /// <summary>
        /// If PrefKey has no stored value, the label shows default_sound converted, which is empty
        /// with the default argument.
        /// </summary>
        public void SetMainText(string default_sound = "")
        {
            mainButton.GetComponentInChildren<Text>().text =
                ConvertSoundFileName(PlayerPrefs.GetString(PrefKey, default_sound));
        }

        void Start()
        {
            mainButton.onClick.AddListener(delegate { scrollRect.gameObject.SetActive(true); });

            SetMainText();
        }

        void AddChild(string soundFile, AudioSource audioSource)
        {
            // Each item is a fresh copy of the prefab loaded from Resources, and its click handler
            // captures this item's soundFile.
            var dropdownItem = Instantiate(Resources.Load("Prefabs/Setting/DropdownItem")) as GameObject;
            var button = dropdownItem.GetComponent<Button>();
            var text = button.GetComponentInChildren<Text>();
            text.text = ConvertSoundFileName(soundFile);
            button.onClick.AddListener(delegate
            {
                mainButton.GetComponentInChildren<Text>().text = ConvertSoundFileName(soundFile);
                scrollRect.gameObject.SetActive(false);
                PlayerPrefs.SetString(PrefKey, soundFile);
                if (PrefKey == PREFS.PUSH.MESSAGE_SOUND)
                {
                    Audio.StartSfx(soundFile, false, PUSH.TEXT_PATH, true, audioSource);
                }
                else if (PrefKey == PREFS.PUSH.PHONE_SOUND)
                {
                    Audio.StartSfx(soundFile, false, PUSH.PHONE_PATH, true, audioSource);
                }
                else if (PrefKey == PREFS.PUSH.EMAIL_SOUND)
                {
                    Audio.StartSfx(soundFile, false, PUSH.EMAIL_PATH, true, audioSource);
                }
            });

            // Passing false keeps the prefab's local layout under the content, and items are
            // enqueued in the order they are added.
            dropdownItem.transform.SetParent(scrollContent.transform, false);
            children.Enqueue(dropdownItem);
        }

        /// <summary>
        /// Korean swaps three English words for Korean ones, while other locales only rename clear
        /// to Bonus. Each single-letter suffix then becomes a space plus its translation; for
        /// example, basic_h outside Korean becomes basic, a space, and the name.h text. These
        /// suffixes are handled before the bare underscore, so any underscore left after them
        /// becomes a space.
        /// </summary>
        string ConvertSoundFileName(string soundFile)
        {
            if (Locality.GetLanguage() == LOCALE.KOREAN)
            {
                soundFile = soundFile.Replace("basic", "기본");
                soundFile = soundFile.Replace("clear", "보너스");
                soundFile = soundFile.Replace("default", "노멀");
            }
            else
            {
                soundFile = soundFile.Replace("clear", "Bonus");
            }

            soundFile = soundFile.Replace("vip", "VIP");
            soundFile = soundFile.Replace("_h", " " + Translation.Get("name.h"));
            soundFile = soundFile.Replace("_g", " " + Translation.Get("name.g"));
            soundFile = soundFile.Replace("_s", " " + Translation.Get("name.s"));
            soundFile = soundFile.Replace("_y", " " + Translation.Get("name.y"));
            soundFile = soundFile.Replace("_j", " " + Translation.Get("name.j"));
            soundFile = soundFile.Replace("_u", " " + Translation.Get("name.u"));
            soundFile = soundFile.Replace("_v", " " + Translation.Get("name.v"));
            soundFile = soundFile.Replace("_", " ");
            return soundFile;
        }
    }
}
