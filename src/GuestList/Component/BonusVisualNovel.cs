/*
 * Runs a short party-scene dialogue for one guest after the bonus button in the guest detail popup
 * turns this object on. OnEnable splits the comment string taken from guestDetail on ';', uses the
 * first part to slide one character in and set the speaker name, and uses the second part as the
 * spoken line. textView then shows that line, plays the voice and hands both continue buttons to
 * Finish. Finish grants one hourglass and saves the guest's reward state only if the reward was
 * not yet recorded, then fadeOut hides everything and disables this object. npcComment, npcVoice
 * and the hourglasses list carry state between these steps.
 */
using DG.Tweening;
using Mystic;
using static Mystic.Cloud.Manager;
using Mystic.Component;
using Mystic.Config;
using Mystic.Control;
using Mystic.Layout;
using Mystic.Localization;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.GuestList.Component
{
    public class BonusVisualNovel : MonoBehaviour {
        public GuestDetail guestDetail;

        public Tray tray;
        public BackgroundView backgroundImage;

        /// <summary>
        /// Slots follow the NPC_INDEX order h, g, s, y, j, so the array must hold five entries in
        /// that order.
        /// </summary>
        public RectTransform[] npcs = new RectTransform[5];

        public GameObject speakBox;
        public GameObject hourglass;
        public TextMeshProUGUI contents;

        public Text name;
        public Image fadeImage;
        public Button continue1;
        public Button continue2;


        private string[] npcComment;
        private int npcVoice;
        private List<GameObject> hourglasses = new List<GameObject>();

        /// <summary>
        /// Maps the first token of the comment string to its slot in npcs.
        /// </summary>
        private enum NPC_INDEX
        {
            h, g, s, y, j
        }

        public void OnEnable()
        {
            fadeImage.gameObject.SetActive(false);
            // A string like "h;Hello" gives ["h", "Hello"]; textView reads index 1, so the string
            // needs at least one ';'.
            npcComment = guestDetail.npcComment.Split(';');
            npcVoice = guestDetail.npcVoiceIndex;

            // Clears hourglass objects spawned in an earlier showing so they do not pile up across
            // enables.
            foreach (GameObject obj in hourglasses)
            {
                Destroy(obj.gameObject);
            }
            hourglasses.Clear();

            if (npcComment[0] == "h")
            {
                // Slides from the off-screen x that fadeOut set (-485 for this slot) to 173 over
                // one second.
                npcs[(int)NPC_INDEX.h].DOAnchorPosX(173, 1f);
                name.text = Translation.Get("name.h");
            }
            if (npcComment[0] == "g")
            {
                npcs[(int)NPC_INDEX.g].DOAnchorPosX(148, 1f);
                name.text = Translation.Get("name.g");
            }
            // Any first token containing "s" also selects this slot, and because the checks are
            // not exclusive a later match overwrites the name.
            if (npcComment[0] == "s" || npcComment[0].Contains("s"))
            {
                npcs[(int)NPC_INDEX.s].DOAnchorPosX(163, 1f);
                name.text = Translation.Get("name.s");
            }

            if (npcComment[0] == "y")
            {
                npcs[(int)NPC_INDEX.y].DOAnchorPosX(154, 1f);
                name.text = Translation.Get("name.y");
            }

            if (npcComment[0] == "j")
            {
                npcs[(int)NPC_INDEX.j].DOAnchorPosX(138, 1f);
                name.text = Translation.Get("name.j");
            }
            // Looks up "party" in the CG bundles first and then the BG bundles.
            backgroundImage.ChangeImage("party");
            StartCoroutine(textView());
        }

        private IEnumerator textView()
        {
            yield return new WaitForSeconds(0.5f);

            speakBox.SetActive(true);
            contents.text = npcComment[1];

            // The voice asset is named by the index as text, so index 3 plays "3".
            Audio.PlayVoiceEveryWhere(npcVoice.ToString(), Constants.ASSET_BUNDLE.PARTY_VOICES);

            // Clearing first keeps repeated enables from stacking several Finish handlers on one
            // button.
            continue1.onClick.RemoveAllListeners();
            continue2.onClick.RemoveAllListeners();

            continue1.onClick.AddListener(() =>
            {
                StartCoroutine(Finish());
            });

            continue2.onClick.AddListener(() =>
            {
                StartCoroutine(Finish());
            });
        }

        private IEnumerator Finish()
        {
            bool rewardStatus = Player.GetLifeTimeGuestRewardState(guestDetail.npcName);

            // Both buttons are cleared at once so a second click cannot start another Finish while
            // this one runs.
            continue1.onClick.RemoveAllListeners();
            continue2.onClick.RemoveAllListeners();

            if (!rewardStatus)
            {
                GameObject hourglassItem = Instantiate(hourglass);
                hourglassItem.transform.SetParent(this.transform, false);
                hourglasses.Add(hourglassItem);

                // Gives the spawned hourglass 1.8 seconds on screen before the count is updated.
                yield return new WaitForSeconds(1.8f);

                AppearHourglass(() => {
                    SaveData();
                });
            }
            else
            {
                StartCoroutine(fadeOut());
            }
        }

        private void SaveData()
        {
            SoftLoadingView softLoadingView;
            // The tray shows the balance with the reward (0 adds nothing uncounted) before the
            // guest's reward state is saved.
            tray.SetHourGlassAmount(0);

            // Runs as a chain: save the guest reward state, then show a loading view, then save
            // dirty guest data, and only then close that view and fade out.
            Player.SaveLifeTimeGuest(guestDetail.npcName, false, true, delegate () {
                // 추가 클라우드 데이터 세이브
                softLoadingView = UserInterface.ShowAndGetSoftLoadingView(Mystic.Localization.Translation.Get("loading.save_guest_data"));
                Player.SaveIfGuestDirty(() => {
                    // 성공 로직
                    softLoadingView.CloseDown();
                    StartCoroutine(fadeOut());
                });
            });
        }

        private IEnumerator fadeOut()
        {
            Audio.StopVoice();

            fadeImage.gameObject.SetActive(true);
            fadeImage.DOFade(1, 0.5f);

            yield return new WaitForSeconds(0.5f);
            name.text = string.Empty;
            contents.text = string.Empty;

            speakBox.SetActive(false);

            // Duration 0 moves every character off-screen at once, so the next OnEnable slides in
            // from these positions.
            npcs[(int)NPC_INDEX.h].DOAnchorPosX(-485, 0);
            npcs[(int)NPC_INDEX.g].DOAnchorPosX(-451, 0);
            npcs[(int)NPC_INDEX.s].DOAnchorPosX(-471, 0);
            npcs[(int)NPC_INDEX.y].DOAnchorPosX(-537, 0);
            npcs[(int)NPC_INDEX.j].DOAnchorPosX(-504, 0);
            this.gameObject.SetActive(false);

            fadeImage.DOFade(0, 0.5f);

            yield return new WaitForSeconds(0.5f);
        }

        /// <summary>
        /// Adds one hourglass and logs the guest view, calling successCallback only from the
        /// update's completion callback.
        /// </summary>
        public void AppearHourglass(System.Action successCallback)
        {
           Audio.StartSfx(Constants.AUDIO.SFX.CHIME_CLICKBELL_TRIO);

            UserInterface.ShowAndGetSoftLoadingView(Mystic.Localization.Translation.Get("loading.save_guest_data"));
            Player.UpdateHourGlasses(1, Constants.LOGGLY.ACTION.HOURGLASS.VIEW_GUEST, null, () =>
            {
                Loggly.LogNotice(Constants.LOGGLY.NOTICE.GUEST_VIEW, guestDetail.npcName);
                successCallback();
            });
        }

    }
}
