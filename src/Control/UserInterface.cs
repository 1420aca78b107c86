/*
 * Creates, reuses and positions the game's transient UI (popups, notices, loading views, choice
 * panels, result screens and overlays) from prefabs under Resources, and adjusts scroll areas and
 * the scene background. Almost every Show method loads a prefab, configures its component through
 * chained setters and finally parents it to the canvas returned by GetHighestOrderCanvas so it
 * draws above the rest of the scene. Several views are kept single: the Show method returns early,
 * or reuses the existing instance, when one is already found in the scene. The finished-message
 * and chat-results flows read story results from Storage.Temporary.Arbiter, hand them to the cloud
 * save code, and then queue Arbiter.Current.Config.GoBackAction to leave the chat.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Mystic.Component;
using Mystic.Component.Transitory;
using Mystic.Cloud.Save;
using Mystic.Cloud;
using Mystic.Cloud.Client;
using Mystic.Layout;
using Mystic.Localization;
using Mystic.Storage.Temporary;
using Mystic.DayList;
using Mystic.SpriteControl;
using Mystic.Store;
using Mystic.Config.Constants;
using Mystic.Chat.Component;
using Mystic.Chat.Command.Controller;
using Mystic.Chat.Command.Foundation;
using Mystic.Threading;
using Arbiter = Mystic.Chat.Command.Controller.Arbiter;

namespace Mystic.Control
{
    /// <summary>
    /// Handles prepare and trigger events of dynamic UI elements. 
    /// It also perform some graphical helper functions.
    /// </summary>
    public class UserInterface : MonoBehaviour 
    {
        // 인스타게시물 첫 등장말풍선 분기용 변수모음
		public static int appearedMsgCount = 0;



        #region Graphical Controllers

        /// <summary>
        /// Accumulates heightToAdd into totalOffset and resizes only once the total exceeds
        /// initialOffset, or drops below zero when minus is set. The growth beyond initialOffset is
        /// split evenly between top and bottom. For example, with initialOffset 100 and totalOffset
        /// 80 plus 40, the total becomes 120, offsetMin.y becomes -60 + 50 = -10 and offsetMax.y
        /// becomes 60 - 50 = 10, so the content is 20 taller. The callback runs only when a resize
        /// happens.
        /// </summary>
        public static void ResizeScrollArea(ref GameObject scrollRect, ref float totalOffset, float initialOffset, float heightToAdd, Action callback = null, bool minus = false)
        {
            RectTransform contentRT = scrollRect.GetComponent<RectTransform>();
            totalOffset += heightToAdd;
            if (totalOffset > initialOffset || (totalOffset < 0 && minus == true)) {
                // resize new scrollArea
                Vector2 offsetMin = contentRT.offsetMin;
                Vector2 offsetMax = contentRT.offsetMax;
                offsetMin.y = ((-totalOffset) / 2) + (initialOffset / 2);
                offsetMax.y = ((totalOffset) / 2) - (initialOffset / 2);
                contentRT.offsetMin = offsetMin;
                contentRT.offsetMax = offsetMax;
                if (callback != null)
                    callback();
            }
        }

        public static void RemoveAllChildren(Transform parent)
        {
            // Walks backwards because detaching a child removes it from the parent's list at once,
            // which shifts the indices of the later children.
            for (int i = parent.childCount - 1; i >= 0; i--)
            {
                Transform tr = parent.GetChild(i);
                // Detaching first makes childCount drop right away, even though Destroy only takes
                // effect at the end of the frame.
                tr.transform.SetParent(null);
                Destroy(tr.gameObject);
            }
        }

        public static void ShakeBackground()
        {
            // The background helpers silently do nothing when no BackgroundView exists in the
            // scene.
            BackgroundView backgroundView = FindObjectOfType<BackgroundView>();
            if (backgroundView != null)
                backgroundView.Shake();
        }

        public static void ChangeBackground(String backgroundName)
        {
            BackgroundView backgroundView = FindObjectOfType<BackgroundView>();
            if (backgroundView != null)
                backgroundView.ChangeImage(backgroundName);
        }

        public static void ChangeBackground(Sprite sprite)
        {
            BackgroundView backgroundView = FindObjectOfType<BackgroundView>();
            if (backgroundView != null)
                backgroundView.ChangeImage(sprite);
        }

        public static Image GetBackgroundImage()
        {
            BackgroundView backgroundView = FindObjectOfType<BackgroundView>();
            if (backgroundView != null)
                return backgroundView.Img;
            // Returns null when the scene has no BackgroundView.
            return null;
        }

        /// <summary>
        /// Returns the canvas with the highest sortingOrder. With avoidWorldSpace set, only
        /// ScreenSpaceCamera canvases can replace the starting candidate, so Overlay canvases are
        /// skipped as well as WorldSpace ones.
        /// </summary>
        public static Canvas GetHighestOrderCanvas(bool avoidWorldSpace = false)
        {
            Canvas[] canvas = FindObjectsOfType(typeof(Canvas)) as Canvas[];
            // The first canvas found is the starting candidate, and it is kept unless another
            // qualifying canvas has a strictly higher order. Ties keep the earlier canvas.
            Canvas maxCanvas = canvas[0];
            foreach (Canvas c in canvas)
            {
                bool checkProceed = ((avoidWorldSpace == false) ? true : (c.renderMode == RenderMode.ScreenSpaceCamera));
                if (c.sortingOrder > maxCanvas.sortingOrder && checkProceed == true)
                {
                    maxCanvas = c;
                }
            }
            return maxCanvas;
        }

        public static void ShowPopup(String message, UnityAction okEvent = null, UnityAction cancelEvent = null, int buyAmount = -1, bool isHourglass = true, bool isGift = false, bool cancleHide=false)
        {
            var uiPrefab = Instantiate(Resources.Load("Prefabs/UI/ModalPopup")) as GameObject;
            var modalPopup = uiPrefab.GetComponent<Component.Transitory.ModalPopup>();
            // A gift popup always passes cancleHide as true, whatever the caller gave.
            if(isGift)
                cancleHide = isGift;
            modalPopup.SetMessage(message)
                .SetButtonActions(okEvent, cancelEvent, cancleHide)
                .SetHourglassAmount(buyAmount, isHourglass,isGift)
                .SetGift(isGift)
                .SetParent(GetHighestOrderCanvas(false));
        }

        /// <summary>
        /// selectText and selectAction are handed to SelectPopup together, with the callback and
        /// the close-button flag.
        /// </summary>
        public static void ShowSelectPopup(String message, List<string> selectText, List<Action> selectAction, Action callback, bool closeHideButton = true)
        {
            var uiPrefab = Instantiate(Resources.Load("Prefabs/UI/selectPopup")) as GameObject;
            var selectPopup = uiPrefab.GetComponent<Component.Transitory.SelectPopup>();
            
            selectPopup.SetMessage(message)
                .SetButtonActions(selectText, selectAction, callback, closeHideButton)
                .SetParent(GetHighestOrderCanvas(false));
        }
        
        public static void ShowRetryPopup(String message, Action retryEvent)
        {
            // Uses a separate retry prefab with a single OK action that runs retryEvent.
            var uiPrefab = Instantiate(Resources.Load("Prefabs/UI/RetryModalPopup")) as GameObject;
            var modalPopup = uiPrefab.GetComponent<Component.Transitory.ModalPopup>();
            modalPopup.SetMessage(message)
                .SetButtonActions(okEvent: () => { retryEvent(); })
                .SetParent(GetHighestOrderCanvas(false));
        }

        /// <summary>
        /// Chooses what the popup's go-to button does from the active scene, and in some scenes
        /// skips the popup entirely. In the Dialogue scene it saves the script state before jumping
        /// to the chat. In TextMessage with the same NPC, or in TextMessageList, the scene is
        /// reloaded instead. In PhoneCall the button does nothing.
        /// </summary>
        public static void ShowTextMessagePopup(string npc, string preview)
        {
            Action showAction = delegate
            {
                Level.LoadTextMessageScene(npc);
            };

            bool doSetValues = false;
            
            if (SceneManager.GetActiveScene().name.Equals(LEVELS.DIALOGUE, StringComparison.OrdinalIgnoreCase))
            {
                showAction = delegate
               {
                   Cloud.SubManager.DialogueScriptSystem.SaveScriptState(false);
                   Level.LoadTextMessageScene(npc);
               };
            }
            else if (SceneManager.GetActiveScene().name.Equals(LEVELS.TEXT_MESSAGE, StringComparison.OrdinalIgnoreCase))
            {
                Cloud.Save.TextMessage current = Cloud.Manager.GetCurrentTextMessage();
                // The NPC match ignores letter case, so a popup for the chat already open is
                // replaced by a reload of that scene.
                if (current.Npc.ToLower() == npc.ToLower())
                {
                    Level.LoadTextMessageScene(npc);
                    return;
                }
            } 
            else if (SceneManager.GetActiveScene().name.Equals(LEVELS.TEXT_MESSAGE_LIST, StringComparison.OrdinalIgnoreCase))
            {
                Level.LoadTextMessageListScene();
                return;
            }
            else if (SceneManager.GetActiveScene().name.Equals(LEVELS.PHONE_CALL, StringComparison.OrdinalIgnoreCase))
            {
                showAction = delegate {  };
            }

            // Any existing popup for the same NPC is refreshed in place, and its self-destruct
            // timer is reset to 3 seconds rather than stacking a second popup.
            TextMessagePopUp[] activePopups = FindObjectsOfType<TextMessagePopUp>();
            if(activePopups.Length > 0)
            { 
                for (int i = 0; i < activePopups.Length; i++)
                {
                    if (activePopups[i].GetFromText(npc))
                    {
                        TextMessagePopUp thisFadeNotice = activePopups[i];
                        SelfDestruction thisSelfDestruction = thisFadeNotice.gameObject.GetComponent<SelfDestruction>();
                        doSetValues = true;
                        thisFadeNotice = SetFadeNotice(thisFadeNotice, npc, preview, showAction);
                        thisSelfDestruction.delayTime = 3.0f;
                    }
                }
            }

            // A new popup is only created when no existing one matched this NPC.
            if(!doSetValues)
            { 
                var popUpPrefab = Instantiate(Resources.Load("Prefabs/TextMessage/PopUp")) as GameObject;
                var fadeNotice = popUpPrefab.GetComponent<TextMessagePopUp>();
                fadeNotice = SetFadeNotice(fadeNotice, npc, preview, showAction);
            }
        }

        /// <summary>
        /// Fills in sender, image, preview and button action, reparents to the top canvas, and
        /// returns the same popup for chaining.
        /// </summary>
        public static TextMessagePopUp SetFadeNotice(TextMessagePopUp fadeNotice, string npc, string preview, Action action)
        {
            fadeNotice.SetFromText(npc)
                .SetNpcImage(npc)
                .SetPreviewText(preview)
                .SetGoToButtonAction(action)
                .SetParent(GetHighestOrderCanvas(false));
            return fadeNotice;
        }

        public static void ShowEmailPopup(string guest, string preview)
        {
            // Inside the email box a new email reloads that scene instead of showing a popup.
            if (SceneManager.GetActiveScene().name.Equals(LEVELS.EMAIL_BOX, StringComparison.OrdinalIgnoreCase))
            {
                Level.LoadScene(LEVELS.EMAIL_BOX, true);
                return;
            }

            var popUpPrefab = Instantiate(Resources.Load("Prefabs/EmailBox/PopUp")) as GameObject;
            var fadeNotice = popUpPrefab.GetComponent<EmailPopUp>();
            fadeNotice.SetGuestImage(guest)
                .SetPreviewText(preview)
                .SetParent(GetHighestOrderCanvas(false));

        }

        /// <summary>
        /// Only one image viewer may exist at a time. The modal is only configured and parented
        /// when a GameObject named PinchSpace is found, and it uses that object's canvas.
        /// </summary>
        public static void ShowViewImageModal(Sprite sprite, bool setToolbarActive, Action action=null, bool needResizing=false)
        {
            if(FindObjectsOfType<ViewImageModal>().Length > 0)
                return;

            var modalPrefab = Instantiate(Resources.Load("Prefabs/UI/ViewImageModal")) as GameObject;
            var viewImage = modalPrefab.GetComponent<ViewImageModal>();

            GameObject pinchSpace = GameObject.Find("PinchSpace");
            if (pinchSpace != null)
            {
                Canvas pinchSpaceCanvas = pinchSpace.GetComponent<Canvas>();

                viewImage.SetImage(sprite)
                    .SetCanvas(pinchSpaceCanvas, needResizing)
                    .SetCloseButtonAction(action) 
                    
                    .SetToolbarActive(setToolbarActive)
                    .SetDownloadButtonActions(
                        sprite: sprite, 
                        callback: () => { ShowPopup(message: "Saved!"); }) 
                    .SetParent(pinchSpace.transform);
            }
        }

        /// <summary>
        /// Builds the choice panel from the command map, shuffled by Probability.ShuffleDictionary.
        /// Each entry is treated as a Select. The method returns early for null commands or when a
        /// ChoicePanel already exists.
        /// </summary>
        public static void ShowChoices(SortedDictionary<String, BaseCommand> commands)
        {
            // Empty lifetime records are used when there is no player or its records are null, so
            // the Contains checks below still work.
            LifeTimeChat LTChat = new LifeTimeChat();
            LifeTimePhone LTCallHistory = new LifeTimePhone();
            if (Manager.Player != null)
            {
                if (Manager.Player.LTChat != null)
                    LTChat = Manager.Player.LTChat;
                if (Manager.Player.LTCallHistory != null)
                    LTCallHistory = Manager.Player.LTCallHistory;
            }

            if (commands == null)
            {
                return;
            }
            if (FindObjectsOfType<ChoicePanel>().Length > 0)
            {
                return;
            }
            var panelPrefab = Instantiate(Resources.Load("Prefabs/UI/ChoicePanel")) as GameObject;
			int choiceCount = 0;

            Dictionary<string, BaseCommand> shuffledSelection = Probability.ShuffleDictionary(commands);

            foreach (KeyValuePair<string, BaseCommand> item in shuffledSelection)
            {
                Select selection = item.Value as Select;

                bool isSpecial = false;


                // In the visual novel controller, a select whose UniqueId contains "ge", "ne" or
                // "b" anywhere counts as special and is always shown.
                if (Arbiter.Current.ToString() == "Mystic.Chat.Command.Controller.VisualNovel")
                {
                    if (selection.UniqueId.Contains("ge") || selection.UniqueId.Contains("ne") || selection.UniqueId.Contains("b"))
                    {
                        isSpecial = true;
                    }
                }

                // A choice is shown outside extra mode, in testing mode, in after-ending mode,
                // when it was already picked before (in the chat history, under its raw or
                // ChangeUniqueId form, or in the call history), or when it is special.
                if ((Extra.ExtraMode == false || GamePlay.InTestingMode) 
                    || Extra.AfterEndingMode 
                    || LTChat.Selects.Contains(Cloud.Manager.Player.ChangeUniqueId(selection.UniqueId)) 
                    || LTChat.Selects.Contains(selection.UniqueId) 
                    || LTCallHistory.Selects.Contains(selection.UniqueId) 
                    || isSpecial)
                {
                    GameObject choicePrefab = null;
                    choiceCount++;
                    // The button prefab depends on the active controller's type name: messenger
                    // answer button, text-message button, or the generic button.
                    if (Arbiter.Current.ToString() == "Mystic.Chat.Command.Controller.Messenger")
                    {
                        choicePrefab = Instantiate(Resources.Load("Prefabs/UI/ChoiceAnswerButton")) as GameObject;
                    }
                    else if (Arbiter.Current.ToString() == "Mystic.Chat.Command.Controller.TextMessage")
                    {
                        choicePrefab = Instantiate(Resources.Load("Prefabs/UI/ChoiceTextMessageButton")) as GameObject;
                    }
                    else
                    {
                        choicePrefab = Instantiate(Resources.Load("Prefabs/UI/ChoiceButton")) as GameObject;
                    }

                    choicePrefab.transform.SetParent(panelPrefab.transform, false);
                    Choice choice = choicePrefab.GetComponent<Choice>();

                    // On the first pass through an extra call-history scene, Select01 and Select02
                    // get the translated answer-incoming and call-back labels instead of their own
                    // text.
                    if (Extra.ExtraMode && Extra.ExtraPhoneSelect == false && Extra.ExtraSelectScene == EXTRA.CALL_HISTORY) 
                    {
 
                        if (selection.Index == "Select01"){
                            choice.SetText(Translation.Get("phonecall.answer_incoming_call"));
                        }
                        if (selection.Index == "Select02")
                        {
                            choice.SetText(Translation.Get("phonecall.calling_back_missed_call"));
                        }

                    }
                    else
                    {
                        // "{0}" becomes the player's user name, or a fixed default name when there
                        // is no player, and "[n]" becomes "/n". For example, "Hi {0}[n]" becomes
                        // "Hi " + name + "/n".
                        string text = (selection.Text);
                        if (Manager.Player != null)
                        { 
                            text = text.Replace("{0}", Manager.Player.User.Name);
                        }
                        else
                        { 
                            text = text.Replace("{0}", "엘리스");
                        }
                        text = text.Replace("[n]", "/n");
                        choice.SetText(text);
                    }
                    choice.SetClickActionFromSelect(selection);
                }
            }
            // Set after the panel is built, so the phone-call labels above apply only to the first
            // panel shown.
            Extra.ExtraPhoneSelect = true;
            // Passes true, so the panel goes onto the highest ScreenSpaceCamera canvas.
            panelPrefab.GetComponent<ChoicePanel>().SetParent(GetHighestOrderCanvas(true));

            // When every choice was filtered out, an error popup is shown. Confirming it clears
            // the lifetime chat and call records and returns to the extra day list, and the phone
            // voice bundle is unloaded right away.
            if (choiceCount == 0)
            {
                String notice = Translation.Get("general.error_notice");
                UnityAction confirmAction = () =>
                {
                    Manager.Player.LTChats.Clear();
                    Manager.Player.LTCallHistories.Clear();
                    Level.LoadScene(LEVELS.EXTRA_DAY_LIST, true);
                };
                UserInterface.ShowPopup(notice, confirmAction, null, isHourglass: false, cancleHide:true);
                AssetBundleManager.Unload(AssetBundleManager.BundleType.PhoneVoice);
            }
        }

        /// <summary>
        /// Shows the single end-of-chat message. Its action saves progress and then queues the
        /// go-back action for the active mode.
        /// </summary>
        public static void ShowFinishedMessage(bool storyMode = false)
        {
            if (FindObjectsOfType<Chat.Component.FinishedMessage>().Length > 0)
            {
                return;
            }
            var uiPrefab = Instantiate(Resources.Load("Prefabs/UI/FinishedMessage")) as GameObject;
            var finishedMessage = uiPrefab.GetComponent<Chat.Component.FinishedMessage>();

            int hourGlassCount = 0;
            bool needHourglass = false;
            // Hourglasses are only awarded in a normal, non-testing run that is not story mode and
            // whose current script has not been seen before. The count is read now and captured
            // for the click handler.
            if (GamePlay.InTestingMode == false && Extra.ExtraMode == false)
            {
                needHourglass = (storyMode == false && Cloud.Manager.Player.CurrentScript.Seen == false);
            }
            if (needHourglass == true) // hour glasses for replay.
            {
                hourGlassCount = Storage.Temporary.Arbiter.HourGlassCount;
            }
            finishedMessage.SetAction(delegate
            {
                // The soft loading view stays up while the asynchronous saves below run.
                ShowAndGetSoftLoadingView(Translation.Get("loading.save_data"));
                if (GamePlay.InTestingMode == false && Cloud.Manager.IsLoggedIn == true)
                {
#region Extra story
                    // Whatever PopPhotos returns at each call is handed to UnlockPhotosAsync.
                    Cloud.Manager.Player.UnlockPhotosAsync(Storage.Temporary.Arbiter.PopPhotos());
                    if (Extra.ExtraMode && Extra.AfterEndingMode == false)
                    {
                        Cloud.Manager.Player.UnlockPhotosAsync(Storage.Temporary.Arbiter.PopPhotos());
                        // In extra mode, route "p" returns to the chat history and any other route
                        // returns to the extra chatroom list.
                        if (ListResolver.SelectRoute == "p")
                        {
                            Arbiter.Current.Config.GoBackAction = () =>
                            {
                                Level.LoadScene(LEVELS.CHAT_HISTORY, true);
                            };
                        }
                        else
                        {
                            Arbiter.Current.Config.GoBackAction = () =>
                            {
                                Level.LoadScene(LEVELS.EXTRA_CHATROOM_LIST, true);
                            };
                        }
                        MainThread.EnqueueAction(Arbiter.Current.Config.GoBackAction);
                    }
#endregion

#region after ending story

                    if (Extra.AfterEndingMode)
                    {
                        Cloud.Manager.Player.UnlockPhotosAsync(Storage.Temporary.Arbiter.PopPhotos());

                        Arbiter.Current.Config.GoBackAction = () =>
                        {
                            Level.LoadScene(LEVELS.AFTER_ENDING, true);
                        };

                        MainThread.EnqueueAction(Arbiter.Current.Config.GoBackAction);
                    }

#endregion

#region Reg story
                    // For a regular story not yet seen, the chat is unlocked first. Its completion
                    // callback then marks the script seen, reloads the saved start time,
                    // optionally adds hourglasses, stores the save state and only then goes back.
                    if (Extra.ExtraMode == false)
                    {
                        Script scriptState = Cloud.Manager.Player.CurrentScript;
                        if (scriptState.Seen == false)
                        {
                            Cloud.Manager.Player.UnlockLifeTimeChatsAsync(Cloud.Manager.Player.CurrentScript.Name, null, false, delegate
                            {
                                if (Extra.ExtraMode == false && Extra.AfterEndingMode == false)
                                {
                                    Cloud.SubManager.DialogueScriptSystem.SaveScriptState(markAsSeen: true);
                                    if (Extra.AfterEndingMode == false)
                                    {
                                        Storage.Persistent.Arbiter.LoadSavedStartTime();
                                    }
                                }
                                if (Manager.Player != null && Extra.AfterEndingMode == false && Extra.ExtraMode == false)
                                {
                                    // With a zero count, the hourglass update is skipped and the
                                    // save state is stored directly.
                                    if (hourGlassCount != 0)
                                    {
                                        Manager.Player.UpdateHourGlasses(hourGlassCount, Config.Constants.LOGGLY.ACTION.HOURGLASS.CHAT_BUBBLE_RANDOM, "chat", delegate
                                        {
                                            Manager.Player.StoreCurrentSaveState(delegate
                                            {
                                                // The go-back action runs inside nested async
                                                // callbacks and is queued through MainThread rather
                                                // than called directly.
                                                MainThread.EnqueueAction(Arbiter.Current.Config.GoBackAction);
                                            });
                                        });
                                    }
                                    else
                                    {
                                        Manager.Player.StoreCurrentSaveState(delegate
                                        {
                                            MainThread.EnqueueAction(Arbiter.Current.Config.GoBackAction);
                                        });
                                    }
                                }
                                else
                                {
                                    MainThread.EnqueueAction(Arbiter.Current.Config.GoBackAction);
                                }
                            });
                        }
                        else
                        {
                            // An already-seen script saves nothing and just goes back.
                            MainThread.EnqueueAction(Arbiter.Current.Config.GoBackAction);
                        }
                    } 
#endregion
                }
                else
                {
                    // The testers' tool (no player): nothing is saved, the back action returns to it.
                    MainThread.EnqueueAction(Arbiter.Current.Config.GoBackAction);
                }
            }).SetParent(GetHighestOrderCanvas(false));
        }

        /// <summary>
        /// Shows the single results screen. Hearts, selects and guests are taken from temporary
        /// storage once, now, and the same lists are passed to SaveToCloud when the button is
        /// pressed.
        /// </summary>
        public static void ShowChatResultsDisplay(bool storyMode = false)
        {
            if (FindObjectsOfType<ChatResultsDisplay>().Length > 0)
            {
                return;
            }
            var uiPrefab = Instantiate(Resources.Load("Prefabs/UI/ChatResultsDisplay")) as GameObject;
            var chatResults = uiPrefab.GetComponent<ChatResultsDisplay>();
            List<Storage.Temporary.Heart> heartData = Storage.Temporary.Arbiter.PopHearts();
            List<string> selectData = Storage.Temporary.Arbiter.PopSelects();
            List<int> guestData = Storage.Temporary.Arbiter.PopGuests();
            int hourGlassCount = Storage.Temporary.Arbiter.HourGlassCount;
            // Cleared before saving, so this run is recorded as finished rather than forfeited.
            Cloud.Manager.Player.CurrentScript.IntentionalForfeited = false;
            chatResults.SetDisplayData(heartData).SetButtonAction(delegate
            {
                Cloud.SubManager.DialogueScriptSystem.SaveToCloud(heartData, selectData, guestData, storyMode, hourGlassCount);
            });

            chatResults.SetParent(GetHighestOrderCanvas(false));
        }

        public static void ShowUpdateNotice(String message)
        {
            var uiPrefab = Instantiate(Resources.Load("Prefabs/UI/UpdateNotice")) as GameObject;
            var updateNotice = uiPrefab.GetComponent<UpdateNotice>();
            updateNotice.SetText(message);
            // Parented directly with worldPositionStays false rather than through a SetParent
            // helper.
            updateNotice.gameObject.transform.SetParent(GetHighestOrderCanvas(false).transform, false);
        }

        public static void ShowHourGlassResults(int hourGlassCount)
        {
            // Zero or negative counts show nothing.
            if (hourGlassCount > 0)
            {
                var uiPrefab = Instantiate(Resources.Load("Prefabs/UI/HourGlassResults")) as GameObject;
                var results = uiPrefab.GetComponent<Chat.Component.HourGlassResults>();
                results.SetResultsText(hourGlassCount).SetParent(GetHighestOrderCanvas(false));
            }
        }

        public static void ShowLoadingView(Player player)
        {
            if (FindObjectsOfType<LoadingView>().Length > 0)
            {
                return;
            }
            var uiPrefab = Instantiate(Resources.Load("Prefabs/UI/LoadingView")) as GameObject;
            var loadingView = uiPrefab.GetComponent<LoadingView>();

            // The route picks the first BG_MAP key whose list contains it, or type 0 when no list
            // does. That type chooses the loading sprite.
            String playerRoute = player.CurrentSaveState.Route;
            int type = 0;
            foreach (KeyValuePair<int, List<String>> entry in ROUTES.BG_MAP)
            {
                if (entry.Value.Contains(playerRoute))
                { 
                    type = entry.Key;
                    break;
                }
            }

            Sprite loadingImage = SpriteControl.ChatroomList.GetRouteLoadingSprite(type);

            // The view is only parented when a sprite exists for that type.
            if(loadingImage != null)
                loadingView.SetRouteImage(loadingImage).SetParent(GetHighestOrderCanvas(false));
        }

        public static SoftLoadingView ShowAndGetSoftLoadingView(String status)
        {
            // Clears the back-to-previous-scene action whenever the loading view is shown.
            MainThread.backToPreviousSceneAction = null;

            SoftLoadingView loadingView = FindObjectOfType<SoftLoadingView>();

            // Reuses an existing soft loading view. Its status text and parent are updated on
            // every call.
            if (loadingView == null)
            {
                var uiPrefab = Instantiate(Resources.Load("Prefabs/UI/SoftLoadingView")) as GameObject;
                loadingView = uiPrefab.GetComponent<SoftLoadingView>();
            }
            loadingView.SetStatusText(status).SetParent(GetHighestOrderCanvas(false));

            return loadingView;
        }

        public static TwitterNotic ShowAndGetSoftTwitterNotice()
        {
            TwitterNotic twitterNotice = FindObjectOfType<TwitterNotic>();

            // The notice is parented only when first created, but its position is reset to the
            // origin on every call.
            if (twitterNotice == null)
            {
                var uiPrefab = Instantiate(Resources.Load("Prefabs/UI/twitterNotice")) as GameObject;
                twitterNotice = uiPrefab.GetComponent<TwitterNotic>();
                twitterNotice.gameObject.transform.SetParent(GetHighestOrderCanvas(false).transform, false);
            }
            twitterNotice.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2 (0,0);

            return twitterNotice;
        }
        /// <summary>
        /// Like the soft loading view, this clears the back action and reuses any existing
        /// UpdateView, then sets the success action, bundle names and download-count flag.
        /// </summary>
        public static UpdateView ShowAndGetAssetBundleUpdateView(Action _successAction, List<String> _bundleNames, bool downloadCountCheck = false)
        {
            MainThread.backToPreviousSceneAction = null;

            UpdateView updateView = FindObjectOfType<UpdateView>();

            if (updateView == null)
            {
                var uiPrefab = Instantiate(Resources.Load("Prefabs/UI/UpdateView")) as GameObject;
                updateView = uiPrefab.GetComponent<UpdateView>();
            }
            updateView.setSuccessAction (() => { _successAction(); } )
                      .setBundleName (_bundleNames)
                      .setDownloadCountCheck(downloadCountCheck)
                      .SetParent(GetHighestOrderCanvas(false));



            return updateView;
        }

        public static void ShowDarkOverlay()
        {
            DarkOverlay darkOverlay = FindObjectOfType<DarkOverlay>();

            // Reuses an existing overlay, so repeated calls keep a single overlay and only move it
            // to the top canvas.
            if (darkOverlay == null)
            {
                var uiPrefab = Instantiate(Resources.Load("Prefabs/UI/DarkOverlay")) as GameObject;
                darkOverlay = uiPrefab.GetComponent<DarkOverlay>();
            }
            darkOverlay.SetParent(GetHighestOrderCanvas(false));

        }

        /// <summary>
        /// Safe to call with no overlay present, since the call does nothing in that case.
        /// </summary>
        public static void HideDarkOverlay()
        {
            DarkOverlay darkOverlay = FindObjectOfType<DarkOverlay>();

            if (darkOverlay != null)
            {
                darkOverlay.CloseDown();
            }
        }
            
        /// <summary>
        /// Returns null when no soft loading view is showing.
        /// </summary>
        public static SoftLoadingView GetShownSoftLoadingView()
        {
            return FindObjectOfType<SoftLoadingView>();
        }

        public static void RemoveLoadingView()
        {
            LoadingView loadingView = FindObjectOfType<LoadingView>();
            if (loadingView != null)
            {
                Destroy(loadingView.gameObject);
            }
        }

        public static void ShowStoreWindow()
        {
            // Reuses the open store window if there is one and moves it onto the current top
            // canvas.
            StoreWindow storeWindow = FindObjectOfType<StoreWindow>();
            if (storeWindow == null)
            {
                GameObject storePrefab = Instantiate(Resources.Load("Prefabs/UI/StoreWindow")) as GameObject;
                storeWindow = storePrefab.GetComponent<StoreWindow>();
            }
            Canvas maxCanvas = GetHighestOrderCanvas(false);
            storeWindow.transform.SetParent(maxCanvas.transform, false);
        }

        public static void DisplayGameOver(String endingImage)
        {
            // The ending image comes from the BG asset bundle, and nothing is shown when the
            // texture is not found.
            Texture2D endingHolder = AssetBundleManager.SearchForTexture(AssetBundleManager.BundleType.BG, endingImage);
            if (endingHolder != null)
            {
                GameObject endingPrefab = Instantiate(Resources.Load("Prefabs/UI/GameOverImage")) as GameObject;
                Image endImage = endingPrefab.GetComponent<Image>();
                endImage.sprite = PhotoTexture.CreateSpriteFromTexture2D(endingHolder);
                Canvas maxCanvas = GetHighestOrderCanvas(false);
                endingPrefab.transform.SetParent(maxCanvas.transform, false);
            }
        }
        #endregion

    }
}
