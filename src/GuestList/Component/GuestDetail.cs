/*
 * Fills the guest detail popup and controls whether its bonus scene can be opened.
 * SetDescriptionText finds this guest's entry in Comments and splits it into the description, the
 * personal info and the comment string that BonusVisualNovel reads. Only state 2 unlocks the
 * personal info and wires the bonus button. That button fades to black, then FadeIn turns on
 * bnsVN, whose OnEnable reads npcComment and npcVoiceIndex. Comments must therefore be set before
 * SetDescriptionText, and SetDescriptionText must run before the bonus is opened.
 */
using DG.Tweening;
using Mystic;
using static Mystic.Cloud.Manager;
using Mystic.Component;
using Mystic.Config;
using Mystic.Control;
using Mystic.Localization;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.GuestList.Component
{
    public class GuestDetail : MonoBehaviour
    {
        public Image npcImage;
        public Image fadeImage;
        public TextMeshProUGUI npcNameText;
        public TextMeshProUGUI descriptionText;
        public TextMeshProUGUI descriptionAdditoryText;
        public Button closeButton;
        public Button bonusButton;
        public GameObject LockImage;
        public TextMeshProUGUI AdditoryTitle;
        /// <summary>
        /// Keys are one-based: the guest at index 0 is stored under key 1.
        /// </summary>
        public Dictionary<int, string> Comments { get; set; }
        public RectTransform detailPopup;
        public BonusVisualNovel bnsVN;

        public string npcComment;
        public int npcVoiceIndex;
        public string npcName;

        public GuestDetail SetNpcImage(Sprite sprite)
        {
            npcImage.sprite = sprite;
            return this;
        }

        public void OnEnable()
        {

        }

        /// <summary>
        /// Locks the popup first so an earlier guest's unlocked state does not carry over.
        /// </summary>
        public GuestDetail SetDescriptionText(string Name, int state)
        {
            LockImage.SetActive(true);
            bonusButton.interactable = false;
            AdditoryTitle.gameObject.SetActive(false);
            npcName = Name;
            // The name is shown as passed and only then lowercased for the index lookup and later
            // reward checks.
            npcNameText.text = "<b><size=130%>@" + npcName + "</size></b>\n";
            npcName = npcName.ToLower();
            int idx = Arbiter.GetGuestIndexByName(npcName);
            // The verbatim string gives a single backslash as the separator.
            char[] separator = @"\".ToCharArray();

            if (Locality.GetLanguage() == Constants.LOCALE.KOREAN)
            {
                AdditoryTitle.text = "[사적인 정보]";
                descriptionAdditoryText.characterSpacing = 0;
                descriptionAdditoryText.lineSpacing = 0;
            }
            else
            {
                AdditoryTitle.text = "[Personal Info]";
                descriptionAdditoryText.characterSpacing = 0;
                descriptionAdditoryText.lineSpacing = -10;
            }

            // npcVoiceIndex is written for every visited entry, so after the break it holds the
            // matched key, and with no match it holds the last key enumerated.
            foreach (var item in this.Comments)
            {
                int key = item.Key;
                string value = item.Value;
                this.npcVoiceIndex = key;
                if ((key - 1) == idx)
                {
                    // A value like "desc\info\h;line" splits into the description, the personal
                    // info and the comment string; the lock path reads only part 0.
                    string[] descriptionsArray = value.Split(separator[0]);
                    descriptionText.text = descriptionsArray[0];

                    if (state == 2)
                    {
                        bonusButton.interactable = true;
                        AdditoryTitle.gameObject.SetActive(true);
                        LockImage.SetActive(false);
                        descriptionAdditoryText.gameObject.SetActive(true);
                        descriptionAdditoryText.text = descriptionsArray[1];
                        npcComment = descriptionsArray[2];
                        BonusButtonAddListener();
                    }
                    break;
                }
            }

            return this;
        }

        /// <summary>
        /// Removing first stops handlers from stacking when several guests are opened in turn.
        /// </summary>
        public void BonusButtonAddListener()
        {
            bonusButton.onClick.RemoveAllListeners();
            bonusButton.onClick.AddListener(() =>
            {
                fadeImage.gameObject.SetActive(true);
                Audio.StartSfx(Constants.AUDIO.SFX.DIGI_CHIME_ECHO);
                fadeImage.DOFade(1, 0.5f);
                StartCoroutine(FadeIn());
            });
        }

        public GuestDetail ShowObject()
        {
            this.gameObject.SetActive(true);
            return this;
        }

        /// <summary>
        /// Runs once in the object's life, so the close handler is added only once.
        /// </summary>
        private void Start()
        {
            this.closeButton.onClick.AddListener(() =>
            {
                Audio.StartSfx(Constants.AUDIO.SFX.DIGI_CHAR);
                descriptionText.text = string.Empty;
                descriptionAdditoryText.text = string.Empty;

                this.gameObject.SetActive(false);
            });
        }

        /// <summary>
        /// Waits out the 0.5 second fade to black, enables the bonus scene under cover, then fades
        /// back and hides the overlay.
        /// </summary>
        private IEnumerator FadeIn()
        {
            yield return new WaitForSeconds(0.5f);
            this.bnsVN.gameObject.SetActive(true);

            fadeImage.DOFade(0, 0.5f);
            yield return new WaitForSeconds(0.5f);
            this.fadeImage.gameObject.SetActive(false);
        }
    }
}
