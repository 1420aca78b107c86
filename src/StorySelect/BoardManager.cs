/*
 * Drives the story-select board, where the casual and deep story buttons save the chosen route to
 * the cloud and then go to the main menu or run the prologue. A locked deep story can be bought
 * with hourglasses. Start sets up the deep story buttons from the player's User.DS flag, so the
 * cloud player data must already be loaded; with no player, neither deep container is toggled. The
 * prologue runs as chained coroutines and callbacks. StartPrologue asks for a video quality,
 * prologueChatroomLoad optionally plays the video through PlayVideo, and then the first prologue
 * chatroom opens.
 */
using DG.Tweening;
using Mystic.Cloud;
using Mystic.Config;
using Mystic.Config.Constants;
using Mystic.Control;
using Mystic.Layout;
using Mystic.Localization;
using Mystic.Threading;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


namespace Mystic.StorySelect
{
    public class BoardManager : MonoBehaviour
    {
        /// <summary>
        /// Reference to every button on the board
        /// </summary>
        public Image        blackFade;
        public Button       casualStoryButton;
        public Button       deepStoryButton;
        public Button       deepStoryLockButton;
        public GameObject   deepStoryContainerActive;
        public GameObject   deepStoryContainerInactive;

        /// <summary>
        /// Created in Start and used only to turn the prologue video id and the chosen quality into
        /// a playable URL.
        /// </summary>
        YoutubeVideo youtube;

        public void BackToModeSelect()
        {
            Level.LoadScene(LEVELS.MODE_SELECT);
        }

        private void Start()
        {
            // Routes the shared back-to-previous-scene action to mode select while this board is
            // active.
            MainThread.backToPreviousSceneAction = () =>
            {
                BackToModeSelect();
            };

            youtube = new YoutubeVideo();

            var basePanel = FindObjectOfType<BasePanel>();
            basePanel.SetTitleBannerTextImage(TITLE_BANNER.MODE_SELECT);


            // standard 
            casualStoryButton.onClick.AddListener(() =>
            {
                Audio.StartSfx(AUDIO.SFX.PAD_GLOW_WELCOME2);

                // The scene change waits for SaveMode's callback, so the route is stored before
                // the player leaves the board. Players for whom CanSeeModeSelect is false go to
                // the main menu instead of the prologue.
                Cloud.Manager.SaveMode(ROUTES.COMMON_1, () =>
                {
                    if (!Cloud.Manager.Player.CanSeeModeSelect())
                    {
                        Level.LoadScene(LEVELS.MAIN_MENU);
                    }
                    else
                    {
                        if (PlayerPrefs.GetInt(SETTING.PREFS.OPENING_MOVIE) == 1)
                        {
                            StartCoroutine(StartPrologue());
                        }
                        else
                        {
                            StartCoroutine(StartPrologue());
                        }
                    }
                });
            });

            // deep mode
            var player = Cloud.Manager.Player;
            if (player != null)
            {
                // Exactly one of the two deep containers is shown, and only its button gets a
                // listener: the active button saves COMMON_2, the lock button offers the purchase.
                if (player.User.DS)
                {
                    deepStoryContainerActive.gameObject.SetActive(true);
                    deepStoryContainerInactive.gameObject.SetActive(false);

                    deepStoryButton.onClick.AddListener(() =>
                    {
                        Audio.StartSfx(AUDIO.SFX.PAD_GLOW_WELCOME2);

                        Cloud.Manager.SaveMode(ROUTES.COMMON_2, () =>
                        {
                            if (!Cloud.Manager.Player.CanSeeModeSelect())
                            {
                                Level.LoadScene(LEVELS.MAIN_MENU);
                            }
                            else
                            {
                                if (PlayerPrefs.GetInt(SETTING.PREFS.OPENING_MOVIE) == 1)
                                {
                                    StartCoroutine(StartPrologue());
                                }
                                else
                                {
                                    StartCoroutine(StartPrologue());
                                }
                            }
                        });
                    });
                }
                else
                {
                    deepStoryContainerActive.gameObject.SetActive(false);
                    deepStoryContainerInactive.gameObject.SetActive(true);

                    deepStoryLockButton.onClick.AddListener(() =>
                    {
                        Audio.StartSfx(AUDIO.SFX.CHIME_BLIP);

                        UnlockDeepStory();
                    });
                }
            }

        }

        /// <summary>
        /// Asks the player to confirm spending the deep story hourglass cost and checks the
        /// hourglasses through the cloud manager. It then unlocks the mode and reloads this scene,
        /// so Start rebuilds the board with the deep story active.
        /// </summary>
        void UnlockDeepStory()
        {
            var hgCost = HOURGLASS_COST.STORY_SELECT.UNLOCK_DEEP;

            var message = string.Format(Translation.Get("story_select.unlock_deep_story"), hgCost);

            // Read before the popup so the log line can show the count from before the purchase
            // next to the count after it.
            var originalHourglassCount = Cloud.Manager.Player.User.Hourglass;

            UserInterface.ShowPopup(message, () =>
            {
                var softLoadingView = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.save_data"));

                Cloud.Manager.CanConsumeHourglasses(hgCost, () =>
                {
                    Loggly.LogNotice(LOGGLY.NOTICE.BUY_SUCCESS, string.Format("buy deep story. before = {0}, after = {1}", originalHourglassCount, Cloud.Manager.Player.User.Hourglass));

                    Cloud.Manager.UnlockDeepStoryMode(hgCost, () =>
                    {
                        Level.LoadScene(LEVELS.STORY_SELECT);
                    });
                },
                () =>
                {
                    // Only the failure path closes the loading view; on success the scene load
                    // replaces it.
                    softLoadingView.CloseDown();
                });
            }, null, hgCost, true);
        }

        /// <summary>
        /// Fades to black and waits one second, then offers three choices whose callbacks match the
        /// info list by index. The popup's closing callback starts prologueChatroomLoad with
        /// whatever the chosen option set, so this coroutine itself ends right after showing the
        /// popup.
        /// </summary>
        IEnumerator StartPrologue()
        {
            bool playVideo = false;
            int quality = 720;

            blackFade.gameObject.SetActive(true);
            yield return new WaitForSeconds(1);

            string desc = Translation.Get("select.desc_video");

            var info = new List<string>()
            {
                Translation.Get("select.sel_high_quality"),
                Translation.Get("select.sel_low_quality"),
                Translation.Get("select.sel_not_play"),
            };

            // Example: picking the second option sets playVideo to true and quality to 360, while
            // picking the third leaves playVideo false and no video plays. The lambdas capture
            // these locals, so the closing callback sees the values the chosen option wrote.
            var callback = new List<System.Action>()
            {
                ()=> { playVideo = true; quality = 720; },
                ()=> { playVideo = true; quality = 360; },
                ()=> { },
            };

            UserInterface.ShowSelectPopup(desc, info, callback, () =>
            {
                StartCoroutine(prologueChatroomLoad(playVideo, quality));
            });
        }

        /// <summary>
        /// Optionally turns the screen to landscape and starts the prologue video. It then waits
        /// one second, switches back to portrait, resets PurchasedDays to zero and loads the first
        /// prologue chatroom.
        /// </summary>
        IEnumerator prologueChatroomLoad(bool playVideo = false, int quality = 720)
        {
            if (playVideo)
            {
                Screen.orientation = ScreenOrientation.LandscapeLeft;
                StartCoroutine(PlayVideo(youtube.RequestVideo("0XAlNvurr2U", quality)));
            }

            yield return new WaitForSeconds(1);

            Screen.orientation = ScreenOrientation.Portrait;

            Cloud.Manager.Player.CurrentSaveState.PurchasedDays = 0;
            Level.LoadSpecialDialogueScene(ClassConstants.CHATROOM_LIST.PROLOGUE_NEW[0], Archives.DIALOGUE.PROLOGUE);
        }

        /// <summary>
        /// The first playback, while the opening movie pref is still 0 or unset, sets the pref to 1
        /// and uses hidden controls, so input cannot skip the movie. Later playbacks let any input
        /// cancel it.
        /// </summary>
        public IEnumerator PlayVideo(string url)
        {
            if (PlayerPrefs.GetInt(SETTING.PREFS.OPENING_MOVIE, 0) == 0)
            {
                PlayerPrefs.SetInt(SETTING.PREFS.OPENING_MOVIE, 1);

                yield return Handheld.PlayFullScreenMovie(url, Color.black,
                        FullScreenMovieControlMode.Hidden, FullScreenMovieScalingMode.AspectFit);
            }
            else
            {
                yield return Handheld.PlayFullScreenMovie(url, Color.black,
                    FullScreenMovieControlMode.CancelOnInput, FullScreenMovieScalingMode.AspectFit);             
            }

            yield return null;
        }
    }
}
