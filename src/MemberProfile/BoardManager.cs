/*
 * Fills the member profile screen for the character named by the profile system's current name,
 * and returns to the main menu on request. Awake looks up one NpcFace index for that name to pick
 * the face and profile text, and takes the background from the name's profile type. It then writes
 * the heart counts and the call card label. The heart text is filled and then hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using Mystic.Control;
using Mystic.Cloud;
using Mystic.Config;
using Mystic.Layout;
using Mystic.Localization;
using Mystic.Threading;
using Mystic.SpriteControl;
using System;
using TMPro;
using SubManager = Mystic.Cloud.SubManager;

namespace Mystic.MemberProfile
{
    public class BoardManager : MonoBehaviour
    {
        public Image profileBackground;
        public Image profileFace;
        public GameObject profileName;
        public TextMeshProUGUI profileText;
        public Text heartDisplayText;
        public Text callCardText;

        /// <summary>
        /// Shows the loading view before unloading the BG bundle and loading the main menu; the
        /// back action set in Awake also ends here.
        /// </summary>
        public void BackToMainMenu()
        {
            UserInterface.ShowAndGetSoftLoadingView(Translation.Get("Loading.load_data"));
            AssetBundleManager.Unload(AssetBundleManager.BundleType.BG);
            Audio.StartSfx(Constants.AUDIO.SFX.DIGI_COWBELL, false);
            Level.LoadScene(Constants.LEVELS.MAIN_MENU);
        }

        private void Awake()
        {
            MainThread.backToPreviousSceneAction = () =>
            {
                this.BackToMainMenu();
            };

            BasePanel panel = GameObject.FindObjectOfType<BasePanel>();
            panel.SetTitleBannerTextImage(Constants.TITLE_BANNER.PROFILE);

            string curName = SubManager.MemberProfileSystem.CurrentName;
            string profileType = SubManager.MemberProfileSystem.GetProfileType(curName);
            // The same index selects both the face sprite and the profile text below, so the two
            // NpcFace arrays must share one order.
            int npcIndex = NpcFace.GetNpcIndex(curName);

            Image nameImage = profileName.GetComponent<Image>();

            profileFace.sprite = NpcFace.profileFace[npcIndex];
            profileBackground.sprite = SubManager.MemberProfileSystem.GetProfileImage(profileType, false);
            profileText.text = NpcFace.profileText[npcIndex];
            // Drops the last character of the stored text; an empty entry would make Remove throw,
            // since Length - 1 is then -1.
            profileText.text = profileText.text.Remove(profileText.text.Length - 1, 1);
            // Replaces each literal {0} token with the player's user name; Replace is used rather
            // than string.Format, so other braces in the text are left alone.
            profileText.text = profileText.text.Replace("{0}", Cloud.Manager.Player.User.Name);
            NpcFace.ProfileUpdateSetOff(curName);

            nameImage.sprite = General.GetNpcProfileName(curName);
            // Only the JAEHEE name image gets the taller 210 by 83 box; every other name uses 210
            // by 60.
            if(curName == Constants.NAMES.JAEHEE)
            {
                profileName.GetComponent<RectTransform>().sizeDelta = new Vector2(210, 83);
            }
            else
            {
                profileName.GetComponent<RectTransform>().sizeDelta = new Vector2(210, 60);
            }

            Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_MARIMBA_HI_ON);

            SetHeartDisplay(curName);

            CallCardInformation(curName);
            heartDisplayText.gameObject.SetActive(false);
        }

        /// <summary>
        /// Finds the name's position i in Constants.NAMES.CHARACTERS and uses it to index both the
        /// CT flag string and the slash-separated CT_COUNT list. A flag of '1' or a VIP user sets
        /// the purchased label; otherwise the label is left as it was.
        /// </summary>
        private void CallCardInformation(string npc)
        {
            string[] characters = Constants.NAMES.CHARACTERS;

            string[] CTCounts = null;
            int curCT = 0;

            // A missing count string falls back to five zeros, one per slot, so indexing by i
            // still works for up to five characters.
            if (Cloud.Manager.Player.User.CT_COUNT == null)
            {
                CTCounts = "0/0/0/0/0".Split('/');
            }
            else
            {
                CTCounts = Cloud.Manager.Player.User.CT_COUNT.Split('/');
            }
            
            for (int i = 0; i < characters.Length; i++)
            {
                if (npc == characters[i])
                {
                    if (Cloud.Manager.Player.User.CT[i] == '1' || Cloud.Manager.Player.User.IsVIP)
                    {
                        curCT = Convert.ToInt32(CTCounts[i]);
                        callCardText.text = "전화카드 보유";
                        if(Locality.GetLanguage() == Constants.LOCALE.ENGLISH)
                        {
                            callCardText.text = "Call Card Purchased";
                        }
                        if (curCT <= 0)
                        {
                            curCT = 5000;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the good and bad heart totals for one of five named characters. When not logged
        /// in, or for any other name, both stay 0 and the text reads "good: 0, bad 0".
        /// </summary>
        private void SetHeartDisplay(string npc)
        {
            int good = 0;
            int bad = 0;
            if (Cloud.Manager.IsLoggedIn)
            {
                Cloud.Save.Heart h = Cloud.Manager.Player.Heart;
                if (npc == Constants.NAMES.JUMIN)
                {
                    good = h.Jumin;
                    bad = h.JuminBad;
                }
                else if (npc == Constants.NAMES.ZEN)
                {
                    good = h.Zen;
                    bad = h.ZenBad;
                }
                else if (npc == Constants.NAMES.SEVEN)
                {
                    good = h.Seven;
                    bad = h.SevenBad;
                }
                else if (npc == Constants.NAMES.YOOSUNG)
                {
                    good = h.Yoosung;
                    bad = h.YoosungBad;
                }
                else if (npc == Constants.NAMES.JAEHEE)
                {
                    good = h.Jaehee;
                    bad = h.JaeheeBad;
                }
            }

            if (heartDisplayText != null)
            {
                heartDisplayText.text = String.Format("good: {0}, bad {1}", good, bad);
            }
        }
    }
}
