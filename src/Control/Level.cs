/*
 * Switches Unity scenes after preparing what each target scene reads. Public Load methods write
 * the chosen day, chatroom, script or controller into shared static holders such as
 * DayList.ListResolver, Chatroom.ActiveChatroom, Chat.Command.Controller.Arbiter and
 * Cloud.Manager.Player, then wait on remote save records and asset bundles before switching.
 * Bundle loading runs as IEnumerator coroutines queued with MainThread.EnqueueCoroutine and
 * chained through callbacks, so each step starts only after the previous one finishes and the
 * scene switch sits in the innermost callback. CheckUpdateForAssetVoiceBundles filters the bundle
 * dictionaries by route and hands the result to the asset-bundle update view, whose completion
 * continues the chain. Most paths end in LoadScene, which clears temporary storage and can record
 * the referring scene that LoadPreviousScene later reads.
 */
using Mystic.ChatroomList;
using Mystic.Cloud.Save;
using Mystic.Config;
using Mystic.DayList;
using Mystic.Phone;
using Mystic.Threading;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Mystic.Control
{
    /// <summary>
    /// Has no fields of its own. Its methods write shared selection state before the remote call or
    /// coroutine whose callback loads the scene, so that state is in place when the switch happens.
    /// </summary>
    public class Level
    {
        /// <summary>
        /// Common exit for scene changes. The back action and temporary storage are reset first, so
        /// neither carries over into the next scene. When saveReferrer is true, the active scene's
        /// name is written under REFERRING_LEVEL before LoadScene is requested, so the stored value
        /// is the scene being left. LoadPreviousScene reads it back.
        /// </summary>
        public static void LoadScene(string level, bool saveReferrer = true)
        {
            MainThread.backToPreviousSceneAction = null;

            Mystic.Storage.Temporary.Arbiter.Clear();
            // With saveReferrer false the stored referrer is left untouched, so a later
            // LoadPreviousScene returns to the scene recorded by an earlier call, not to this one.
            if (saveReferrer)
                PlayerPrefs.SetString(Constants.SETTING.PREFS.REFERRING_LEVEL, SceneManager.GetActiveScene().name);
            SceneManager.LoadScene(level);
        }


        /// <summary>
        /// Stores voiceName in Extra.FreeTalkName before queuing the coroutine, because
        /// LoadFreetalkAssetBundles builds its second bundle path from that field. The scene is
        /// switched with SceneManager directly, so unlike LoadScene no referrer is written and the
        /// back action is not reset.
        /// </summary>
        public static void LoadFreetalkScene(string voiceName)
        {
            Mystic.Storage.Temporary.Arbiter.Clear();
            Extra.FreeTalkName = voiceName;

            MainThread.EnqueueCoroutine(LoadFreetalkAssetBundles(() =>
            {
                SceneManager.LoadScene(Constants.LEVELS.FREE_TALK);
            }));
        }


        /// <summary>
        /// Collects the photo entries that have status 1 or 2 across all seven album types. It asks
        /// the asset-bundle update view to handle that list, then loads the photo album scene from
        /// the view's completion callback with saveReferrer passed through.
        /// </summary>
        public static void LoadPhotoAlbumScene(bool saveReferrer = true)
        {
            List<string> targetPhotoList = new List<string>();

            // Order matters: pair.Key from PhotoAlbumLTData indexes this list, so key 3 must name
            // the same album type in both collections.
            var ArchiveTypes = new List<string>()
            {
                Constants.PHOTO_ALBUM.TYPE.JUMIN,
                Constants.PHOTO_ALBUM.TYPE.ZEN,
                Constants.PHOTO_ALBUM.TYPE.SEVEN,
                Constants.PHOTO_ALBUM.TYPE.YOOSUNG,
                Constants.PHOTO_ALBUM.TYPE.JAEHEE,
                Constants.PHOTO_ALBUM.TYPE.COMMON,
                Constants.PHOTO_ALBUM.TYPE.V
            };

            // Keys 0 to 6 pair each album's lifetime photo status list from the player's cloud
            // data with the type at the same position in ArchiveTypes.
            var PhotoAlbumLTData = new Dictionary<int, List<int>>()
            {
                { 0, Cloud.Manager.Player.LTPhoto.Jumin },
                { 1, Cloud.Manager.Player.LTPhoto.Zen },
                { 2, Cloud.Manager.Player.LTPhoto.Seven },
                { 3, Cloud.Manager.Player.LTPhoto.Yoosung },
                { 4, Cloud.Manager.Player.LTPhoto.Jaehee },
                { 5, Cloud.Manager.Player.LTPhoto.Common },
                { 6, Cloud.Manager.Player.LTPhoto.V }
            };

            List<int> TargetPhotoAlbumLTData = new List<int>();
            Dictionary<string, string> TargetImgCommandMap = new Dictionary<string, string>();

            // Within one album the image command map is walked in enumeration order and
            // targetIndex counts the entries, so the nth entry is checked against status index n.
            // For example, the third entry (targetIndex 2) is kept only if
            // GetPhotoStatusByIndex(list, 2) returns 1 or 2.
            foreach (KeyValuePair<int, List<int>> pair in PhotoAlbumLTData)
            {
                TargetPhotoAlbumLTData = pair.Value;
                TargetImgCommandMap = Config.Arbiter.GetImgCommandMapByType(ArchiveTypes[pair.Key]);
                int targetIndex = 0;
                
                foreach (var targetPair in TargetImgCommandMap)
                {
                    int photoStatus = Cloud.SubManager.PhotoAlbumSystem.GetPhotoStatusByIndex(TargetPhotoAlbumLTData, targetIndex);

                    // Any other status skips the entry. The map's value, not its key, is what goes
                    // into the list handed to the update view.
                    if(photoStatus == 1 || photoStatus == 2)
                        targetPhotoList.Add(targetPair.Value);

                    // The index advances for every entry, kept or not, so positions stay aligned
                    // with the status list.
                    targetIndex++;
                }
            }

            UserInterface.ShowAndGetSoftLoadingView("Loading...");

            UserInterface.ShowAndGetAssetBundleUpdateView(
                () =>
                {
                    LoadScene(Constants.LEVELS.PHOTO_ALBUM, saveReferrer);
                },
                targetPhotoList,
                true
            );
        }


        /// <summary>
        /// With forceLogout the cloud session is logged out first. The name comparison ignores
        /// case, so when the active scene is already the login scene, in any casing, no reload
        /// happens. This bypasses LoadScene, so temporary storage is not cleared and no referrer is
        /// saved.
        /// </summary>
        public static void LoadLogin(bool forceLogout = false)
        {
            if (forceLogout)
                Mystic.Cloud.Manager.Logout();

            string activeScene = SceneManager.GetActiveScene().name;
            if (!activeScene.Equals(Constants.LEVELS.LOGIN, System.StringComparison.OrdinalIgnoreCase))
                SceneManager.LoadScene(Constants.LEVELS.LOGIN);
        }

        /// <summary>
        /// Prefers the scene name saved by LoadScene or LoadSaveStateList. Without that key it
        /// falls back to the build index one below the active scene, so from index 4 it loads index
        /// 3. Both branches call SceneManager directly and skip the cleanup in LoadScene.
        /// </summary>
        public static void LoadPreviousScene()
        {
            if (PlayerPrefs.HasKey(Constants.SETTING.PREFS.REFERRING_LEVEL))
                SceneManager.LoadScene(PlayerPrefs.GetString(Constants.SETTING.PREFS.REFERRING_LEVEL));
            else
                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
        }

        /// <summary>
        /// Clears temporary storage and sets SelectRoute before the bundle check, because later
        /// loaders such as LoadExtraCallListScene, and LoadVisualNovel in extra mode, read
        /// SelectRoute[0]. Only route's first character is passed as the route filter, so route
        /// must be non-empty or route[0] throws.
        /// </summary>
        public static void LoadDayListScene(string route, bool saveReferrer = true)
        {
            Mystic.Storage.Temporary.Arbiter.Clear();

            DayList.ListResolver.SelectRoute = route;

            // In call-history mode the five route keys are filtered from the phone voice
            // dictionary, where a value matches if it contains the route letter followed by "1",
            // "2" or "b". Otherwise the same keys are filtered from the CG dictionary by the route
            // letter alone. Both continuations load the extra day list with a referrer.
            if (Extra.ExtraSelectScene == Constants.EXTRA.CALL_HISTORY)
            {
                var bundleTypes = new string[]
                {
                    Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.JUMIN_ROUTE,
                    Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.ZEN_ROUTE,
                    Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.SEVEN_ROUTE,
                    Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.YOOSUNG_ROUTE,
                    Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.JAEHEE_ROUTE
                };

                UserInterface.ShowAndGetSoftLoadingView(Localization.Translation.Get("loading.load_data"));
                CheckUpdateForAssetVoiceBundles(bundleTypes, Constants.ASSET_BUNDLE.VOICE_PHONE_BUNBLES, () =>
                {
                    LoadScene(Constants.LEVELS.EXTRA_DAY_LIST, true);
                }, route[0].ToString());
            }
            else
            {
                var bundleTypes = new string[]
                {
                    Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.JUMIN_ROUTE,
                    Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.ZEN_ROUTE,
                    Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.SEVEN_ROUTE,
                    Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.YOOSUNG_ROUTE,
                    Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.JAEHEE_ROUTE
                };

                CheckUpdateForAssetVoiceBundles(bundleTypes, Constants.ASSET_BUNDLE.CG_BUNBLES, () =>
                {
                    LoadScene(Constants.LEVELS.EXTRA_DAY_LIST, true);
                }, route[0].ToString());
            }
        }

        /// <summary>
        /// Sets the previous and next day unconditionally but replaces the selected day only when
        /// day is non-null, so passing null keeps the current selection. The route is taken from
        /// the current save state and keeps its initial value when there is none.
        /// </summary>
        public static void LoadChatroomListScene(Day previousDay, Day day, Day nextDay)
        {
            DayList.ListResolver.PreviousDay = previousDay;
            bool background = false;
            string route = string.Empty;
            if (Cloud.Manager.Player.CurrentSaveState != null)
                route = Cloud.Manager.Player.CurrentSaveState.Route;

            if (day != null)
            {
                DayList.ListResolver.SelectedDay = day;
            }

            DayList.ListResolver.NextDay = nextDay;

            // A pending route change reloads the profile picture bundles first.
            // LoadProfileAssetbundles with background false also resets NpcFace.changeRoute, so
            // the next call takes the direct branch. Both branches set the profile faces before
            // loading the list without a referrer.
            if (NpcFace.changeRoute)
            {
                UserInterface.ShowAndGetSoftLoadingView("Loading...");
                MainThread.EnqueueCoroutine(LoadProfileAssetbundles(route, background, () =>
                {
                    NpcFace.SetProfileFace();
                    LoadScene(Constants.LEVELS.CHATROOM_LIST, false);
                }));
            }
            else
            {
                NpcFace.SetProfileFace();
                LoadScene(Constants.LEVELS.CHATROOM_LIST, false);
            }

        }

        public static void LoadModeSelect()
        {
            if (Cloud.Manager.Player.CurrentScript != null)
            {
                if (Cloud.Manager.Player.CurrentScript.Name.Contains("ne") || Cloud.Manager.Player.CurrentScript.Name.Contains("ge"))
                {
                    LoadScene(Constants.LEVELS.MODE_SELECT, false);
                }

            }

            LoadScene(Constants.LEVELS.MODE_SELECT, false);
        }

        /// <summary>
        /// Always reloads the profile picture bundles for the save state's route (background
        /// false), which also resets NpcFace.changeRoute. It then loads the given scene without a
        /// referrer. With no save state the route keeps its initial value.
        /// </summary>
        public static void LoadMainOrStorySelectSceneInModeSelect(string scene)
        {
            bool background = false;
            string route = string.Empty;

            UserInterface.ShowAndGetSoftLoadingView("Loading...");
            if (Cloud.Manager.Player.CurrentSaveState != null)
                route = Cloud.Manager.Player.CurrentSaveState.Route;

            MainThread.EnqueueCoroutine(LoadProfileAssetbundles(route, background, () =>
            {
                LoadScene(scene, false);
            }));
        }

        /// <summary>
        /// Re-enters the chatroom list with the current resolver values. The next day is recomputed
        /// from the selected day by ResolveNextFromSelected rather than reusing the stored NextDay.
        /// </summary>
        public static void ReloadChatroomListScene()
        {
            LoadChatroomListScene(
                DayList.ListResolver.PreviousDay,
                DayList.ListResolver.SelectedDay,
                DayList.ListResolver.ResolveNextFromSelected()
            );
        }

        /// <summary>
        /// Loads the profile picture bundles with a fixed one-space route and background false. It
        /// then sets the faces with SetProfileFace(true) before opening the extra menu scene
        /// without a referrer.
        /// </summary>
        public static void LoadExtraScene()
        {
            UserInterface.ShowAndGetSoftLoadingView("Loading...");
            MainThread.EnqueueCoroutine(LoadProfileAssetbundles(" ", false, () =>
            {
                NpcFace.SetProfileFace(true);
                LoadScene(Constants.LEVELS.EXTRA, false);
            }));
        }


        /// <summary>
        /// Fetches the lifetime chat records for the selected day's extra chatrooms before opening
        /// the extra chatroom list. Keys have the form "&lt;userId&gt;_&lt;scriptName&gt;".
        /// Chatrooms without an archive script, or whose script name contains "ending.", are
        /// skipped. The selected day is replaced only when day is non-null, and the list is built
        /// from the resulting selection.
        /// </summary>
        public static void LoadExtraChatroomListScene(Day previousDay, Day day, Day nextDay)
        {
            UserInterface.ShowAndGetSoftLoadingView(Localization.Translation.Get("loading.save_data"));

            DayList.ListResolver.PreviousDay = previousDay;

            if (day != null)
            {
                DayList.ListResolver.SelectedDay = day;
            }

            DayList.ListResolver.NextDay = nextDay;

            List<Chatroom> extraChatrooms = ChatroomList.ListResolver.GetExtraChatrooms(DayList.ListResolver.SelectedDay, false);
            List<string> extraScriptKeys = new List<string>();

            // The Contains check removes duplicates, so several chatrooms sharing one script name
            // still produce a single key. For example, three chatrooms using script "x" give just
            // "<userId>_x" and take the single-record path.
            for (int i = 0; i < extraChatrooms.Count; i++)
            {
                if (extraChatrooms[i].ArchiveScript != null && !extraChatrooms[i].ArchiveScript.Name.Contains("ending.") && !extraScriptKeys.Contains(Cloud.Manager.Player.User.ID + "_" + extraChatrooms[i].ArchiveScript.Name))
                {
                    extraScriptKeys.Add(Cloud.Manager.Player.User.ID + "_" + extraChatrooms[i].ArchiveScript.Name);
                }
            }

            // Any other count, including zero, goes to the batch query in the else branch.
            if (extraScriptKeys.Count == 1)
            {
                // The single-key path reads the first chatroom that has a script and is not an
                // ending, which is the chatroom that produced the key.
                Cloud.Manager.Player.LoadRemoteLifeTimeChatAsync(Cloud.Manager.Player.User.ID, extraChatrooms.First(x => x.ArchiveScript != null && !x.ArchiveScript.Name.Contains("ending.")).ArchiveScript.Name, (cloudLtChat) =>
                {
                    // The fetched record replaces LTChat as a whole; nothing in this path adds to
                    // LTChats.
                    Cloud.Manager.Player.LTChat = cloudLtChat;

                    // Day 11 needs the party-day ending voice bundles.
                    // CheckUpdateForAssetVoiceBundles keeps only values containing the selected
                    // route letter followed by "ne" or "ge", so for route letter "s" a value must
                    // contain "sne" or "sge". Any other day loads the list at once.
                    if(DayList.ListResolver.SelectedDay.Number == 11)
                    {
                        var bundleTypes = new string[]
                        {
                            Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.PARTY_DAY_ENDINGS
                        };

                        CheckUpdateForAssetVoiceBundles(bundleTypes, Constants.ASSET_BUNDLE.VOICE_SCENARIO_BUNBLES, () =>
                        {
                            LoadScene(Constants.LEVELS.EXTRA_CHATROOM_LIST, true);
                        }, DayList.ListResolver.SelectRoute[0].ToString());
                    }
                    else
                    {
                        LoadScene(Constants.LEVELS.EXTRA_CHATROOM_LIST, true);
                    }
                });
            }
            else
            {
                // QueryAllAsync takes three callbacks here: one per returned document, one on
                // completion, and a third that calls this method again with the original
                // arguments, restarting the whole load including the loading view. Null documents
                // are skipped. Each other document is turned into a record through
                // InitFromRemoteDocument on the current LTChat and appended to LTChats.
                Cloud.Manager.Player.QueryAllAsync("LifeTimeChat", "SID", extraScriptKeys, remoteDocument =>
                {
                    if (remoteDocument != null)
                        Cloud.Manager.Player.LTChats.Add(Cloud.Manager.Player.LTChat.InitFromRemoteDocument(remoteDocument));
                }, () =>
                {
                    // Same day-11 branch as the single-record path, run from the completion
                    // callback.
                    if (DayList.ListResolver.SelectedDay.Number == 11)
                    {
                        var bundleTypes = new string[]
                        {
                            Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.PARTY_DAY_ENDINGS
                        };

                        CheckUpdateForAssetVoiceBundles(bundleTypes, Constants.ASSET_BUNDLE.VOICE_SCENARIO_BUNBLES, () =>
                        {
                            LoadScene(Constants.LEVELS.EXTRA_CHATROOM_LIST, true);
                        }, DayList.ListResolver.SelectRoute[0].ToString());
                    }
                    else
                    {
                        LoadScene(Constants.LEVELS.EXTRA_CHATROOM_LIST, true);
                    }
                }, () => 
                {
                    LoadExtraChatroomListScene(previousDay, day, nextDay);
                });
            }
        }

        /// <summary>
        /// Checks every route voice key with isCaution true, so CheckUpdateForAssetVoiceBundles
        /// scans the scenario, phone and CG dictionaries in turn. The route is passed unchanged,
        /// not cut to its first character as other callers do, so the substring filters use the
        /// whole string.
        /// </summary>
        public static void LoadMainSceneAfterLoad(Action successAction, string route)
        {
            var bundleTypes = new string[]
            {
                    Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.JUMIN_ROUTE,
                    Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.ZEN_ROUTE,
                    Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.SEVEN_ROUTE,
                    Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.YOOSUNG_ROUTE,
                    Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.JAEHEE_ROUTE
            };

            CheckUpdateForAssetVoiceBundles(bundleTypes, Constants.ASSET_BUNDLE.VOICE_SCENARIO_BUNBLES, () =>
            {
                successAction();
            }, route, true);
        }


        /// <summary>
        /// Prepares the extra call history list. It clears LTCallHistories so the list ends up
        /// holding only this query's results, then gathers "&lt;userId&gt;_&lt;name&gt;c" and
        /// "&lt;userId&gt;_&lt;name&gt;r" keys for the selected day. Only the first chatroom with
        /// both a phone call and an archive script contributes, because the loop breaks after
        /// adding its two keys; script "x" yields "&lt;userId&gt;_xc" and "&lt;userId&gt;_xr".
        /// </summary>
        public static void LoadExtraCallListScene(Day day)
        {
            UserInterface.ShowAndGetSoftLoadingView(Localization.Translation.Get("loading.load_data"));

            if (day != null)
            {
                DayList.ListResolver.SelectedDay = day;
            }

            List<Chatroom> chatrooms = ChatroomList.ListResolver.GetExtraChatrooms(DayList.ListResolver.SelectedDay, false).
                Where(x => x.PhoneCall != null).ToList();

            List<string> calls = new List<string>();
            Cloud.Manager.Player.LTCallHistories.Clear();

            int i;
            for (i = 0; i < chatrooms.Count; i++)
            {
                if (chatrooms[i].ArchiveScript != null && !calls.Contains(Cloud.Manager.Player.User.ID))
                {
                    calls.Add(Cloud.Manager.Player.User.ID + "_" + chatrooms[i].ArchiveScript.Name + "c");
                    calls.Add(Cloud.Manager.Player.User.ID + "_" + chatrooms[i].ArchiveScript.Name + "r");
                    break;
                }
            }

            // 각 루트별로 필요한 보회를 리스트에 추가
            string route = DayList.ListResolver.SelectRoute[0].ToString();
            day = DayList.ListResolver.SelectedDay;
            // Adds the extra call records that some routes need on specific days, keyed
            // "<userId>_<id>". For route "j" on day 6 that is "<userId>_jb1r". day is the
            // selected day here, so a null argument reuses the day already selected.
            if (route == "g")
            {
                if (day.Number == 9)
                {
                    calls.Add(Cloud.Manager.Player.User.ID + "_gb2c");
                    calls.Add(Cloud.Manager.Player.User.ID + "_gb2r");
                }
            }
            else if (route == "s")
            {
                if (day.Number == 7)
                {
                    calls.Add(Cloud.Manager.Player.User.ID + "_sb1r");
                }
            }
            else if (route == "y")
            {
                if (day.Number == 7)
                {
                    calls.Add(Cloud.Manager.Player.User.ID + "_yb1c");
                    calls.Add(Cloud.Manager.Player.User.ID + "_yb1r");
                }
                else if (day.Number == 8)
                {
                    calls.Add(Cloud.Manager.Player.User.ID + "_yb2r");
                }
            }
            else if (route == "j")
            {
                if (day.Number == 6)
                {
                    calls.Add(Cloud.Manager.Player.User.ID + "_jb1r");
                }
                else if (day.Number == 8)
                {
                    calls.Add(Cloud.Manager.Player.User.ID + "_jb2r");
                }
            }
            // 추출
            Cloud.Manager.Player.QueryAllAsync("LifeTimePhone", "SID", calls, (remoteDocument) =>
            {
                // Null documents are skipped. Each other document becomes a call history through
                // InitFromRemoteDocument on the current LTCallHistory and is appended.
                if (remoteDocument != null)
                    Cloud.Manager.Player.LTCallHistories.Add(Cloud.Manager.Player.LTCallHistory.InitFromRemoteDocument(remoteDocument));
            }, () =>
            {
                // The list is loaded, with a referrer, only from the completion callback.
                LoadScene(Constants.LEVELS.EXTRA_CALL_HISTORY_LIST, true);
            }, () =>
            {
                // The re-run receives day as reassigned above, which is the selection from the
                // first pass, and starts again from the loading view and the cleared history list.
                LoadExtraCallListScene(day);   
            });
        }

        /// <summary>
        /// Decides whether the active chatroom's incoming call plays before the list appears.
        /// CurrentSaveState is read without a null check, so a save state must be loaded. A call
        /// plays only if four things hold: the chatroom's cloud script exists, its call is not yet
        /// received, it is neither forfeited nor in the past, and the chatroom resolves an incoming
        /// call for the current route.
        /// </summary>
        public static void LoadChatroomListScene(bool placePhoneCall = false, bool isStoryMode = false)
        {
            bool playCall = false;

            string currentRoute = Cloud.Manager.Player.CurrentSaveState.Route;
            Chatroom targetRoom = Chatroom.ActiveChatroom;
            IncomingCall incomingCall = null;
            Script cloudScript = null;
            if (targetRoom != null)
            {
                incomingCall = targetRoom.ResolveIncomingCallByRoute(currentRoute);

                cloudScript = Cloud.Manager.Player.GetCloudScriptByChatroom(targetRoom);

                if (cloudScript != null)
                {
                    // For example, HasReceivedCall, Forfeited and IsInThePast all false gives
                    // true; any one of them true gives false.
                    playCall = !cloudScript.HasReceivedCall && !cloudScript.Forfeited && !cloudScript.IsInThePast;
                }
                else
                {
                    playCall = false;
                }

                // This gate applies only when placePhoneCall is true. For a chatroom with story
                // mode the call plays only if isStoryMode is true, so placePhoneCall true with
                // isStoryMode false turns it off; a room without story mode keeps it on. With
                // placePhoneCall false the value from the cloud script stands.
                if (playCall && placePhoneCall)
                {
                    if (incomingCall != null)
                    {
                        if (Chatroom.ActiveChatroom.HasStoryMode())
                        {
                            if (isStoryMode)
                            {
                                playCall = true;
                            }
                            else
                            {
                                playCall = false;
                            }
                        }
                        else
                        {
                            playCall = true;
                        }
                    }
                }

            }

            if (playCall && incomingCall != null)
            {
                // The script is marked as having received the call before the call is placed, so a
                // later run of this method for the same room computes false. With a call, the list
                // is loaded with a referrer from the second argument of PlaceCall; without one, it
                // loads at once without a referrer.
                cloudScript.HasReceivedCall = true;
                incomingCall.PlaceCall(null, () =>
                {
                    LoadScene(Constants.LEVELS.CHATROOM_LIST, true);
                }, false);
            }
            else
            {
                LoadScene(Constants.LEVELS.CHATROOM_LIST, false);
            }
        }

        /// <summary>
        /// Opens the messenger dialogue for a chatroom. ArchiveScript is dereferenced on the first
        /// line, so it must be non-null. After the lifetime chat record arrives, the chatroom
        /// becomes active and both the dialogue and visual novel managers parse the script. A
        /// Messenger controller is built from chatroom.Section and replaces the other controllers
        /// in Arbiter. Bundles then load in sequence, CG before BGM, and the scene switches last.
        /// </summary>
        public static void LoadDialogueScene(Chatroom chatroom, Action<Chat.Config> configChange = null)
        {
            string localFileName = chatroom.ArchiveScript.Name;
            string cgBundleName = chatroom.GetCgBundleName(false);
            // Bundle names are computed before the remote call. The BGM flags here are (false,
            // true), while LoadVnAssetbundles asks with (true, true).
            string[] bgmBundleName = chatroom.GetBgmBundleName(false, true);

            if (chatroom.ArchiveScript.Name != null)
            {
                UserInterface.ShowAndGetSoftLoadingView(Localization.Translation.Get("loading.load_data"));
                Cloud.Manager.Player.LoadRemoteLifeTimeChatAsync(Cloud.Manager.Player.User.ID, localFileName, (cloudLtChat) =>
                {
                    Cloud.Manager.Player.LTChat = cloudLtChat;

                    Chatroom.ActiveChatroom = chatroom;

                    Archive.Stem.DialogueManager.Title = chatroom.BuildTitle();
                    Archive.Stem.DialogueManager.ParseScriptSections(chatroom.ArchiveScript);
                    Archive.Stem.VisualNovelManager.ParseScriptSections(chatroom.ArchiveScript);

                    Chat.Command.Controller.Messenger controller = new Chat.Command.Controller.Messenger(
                        Mystic.Archive.Stem.DialogueManager.ReadScriptAtSection(
                            chatroom.Section
                        ),
                        false,
                        Mystic.Archive.Stem.DialogueManager.ReadBridgeCommandsAtSection(
                            chatroom.ArchiveScript,
                            chatroom.Section
                        )
                    );

                    // configChange runs before the controller is registered, so callers such as
                    // LoadSpecialDialogueScene set the back button and go-back action on the
                    // config the controller carries into the scene.
                    if (configChange != null)
                        configChange(controller.Config);

                    Chat.Command.Controller.Arbiter.InStoryMode = false;
                    Chat.Command.Controller.Arbiter.VisualNovelController = null;
                    Chat.Command.Controller.Arbiter.PhoneController = null;
                    Chat.Command.Controller.Arbiter.MessengerController = controller;

                    // The current volume is saved in Audio.defaultVolume before the cap, so the
                    // pre-cap value is kept. At 0.9, defaultVolume becomes 0.9 and both the stored
                    // preference and the live volume drop to 0.7; at 0.5 nothing changes.
                    Audio.defaultVolume = Audio.GetBgmVolume();
                    Audio.StopBgm();

                    if (Audio.GetBgmVolume() > 0.7f)
                    {
                        PlayerPrefs.SetFloat(Constants.SETTING.PREFS.SOUND.BGM, 0.7f);
                        Audio.UpdateBgmVolume(0.7f);
                    }

                    // The adjusted name is the one passed to LoadBundle below; names without "ae"
                    // are used unchanged.
                    if (cgBundleName.Contains("ae"))
                    {
                        cgBundleName = cgBundleName.Replace("_img", string.Empty);
                    }

                    if (Extra.ExtraMode)
                    {
                        UserInterface.ShowAndGetSoftLoadingView("Loading...");
                    }

                    // Nested callbacks fix the order: the CG bundle must finish before the BGM
                    // coroutine is queued, and the scene loads only after every BGM bundle.
                    MainThread.EnqueueCoroutine(AssetBundleManager.LoadBundle(cgBundleName, AssetBundleManager.BundleType.CG, () =>
                    {
                        MainThread.EnqueueCoroutine(LoadBgmAssetbundles(bgmBundleName, () =>
                        {
                            LoadScene(Constants.LEVELS.DIALOGUE, false);
                        }));
                    }));
                });
            }
        }

        /// <summary>
        /// Runs the same scan as LoadMainSceneAfterLoad, over all three dictionaries with isCaution
        /// true. It also shows a loading view first and filters on only route's first character, so
        /// route "abc" filters on "a". route must be non-empty.
        /// </summary>
        public static void CheckBundlesBeforeUnlockRooms(string route, Action successAction)
        {
            var bundleTypes = new string[]
            {
                Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.JUMIN_ROUTE,
                Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.ZEN_ROUTE,
                Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.SEVEN_ROUTE,
                Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.YOOSUNG_ROUTE,
                Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.JAEHEE_ROUTE
            };
            UserInterface.ShowAndGetSoftLoadingView(Localization.Translation.Get("loading.load_data"));
            CheckUpdateForAssetVoiceBundles(bundleTypes, Constants.ASSET_BUNDLE.VOICE_SCENARIO_BUNBLES, () =>
            {
                successAction();
            }, route[0].ToString(), true);

        }


        public static void LoadTextMessageListScene()
        {
            LoadScene(Constants.LEVELS.TEXT_MESSAGE_LIST);
        }

        /// <summary>
        /// A null message does nothing: no loading view and no scene change.
        /// </summary>
        public static void LoadTextMessageScene(TextMessage textMessage)
        {
            if (textMessage != null)
                LoadCommonTextMessageScene(textMessage);
        }

        /// <summary>
        /// Looks the message up for npc in the player's cloud data. When FindTextByNpc finds none,
        /// the call has no effect.
        /// </summary>
        public static void LoadTextMessageScene(string npc)
        {
            Cloud.Client.Player player = Mystic.Cloud.Manager.Player;
            TextMessage textMessage =
                Cloud.SubManager.TextMessageScriptSystem.FindTextByNpc(
                    player, npc);

            if (textMessage != null)
                LoadCommonTextMessageScene(textMessage);
        }

        /// <summary>
        /// Opens a visual novel for a chatroom. After the chatroom's lifetime chat record arrives,
        /// the chatroom and cloud script become current and the script is parsed. A VisualNovel
        /// controller built for the chatroom then replaces the messenger and phone controllers.
        /// Route voice bundles are checked next, after which LoadVnAssetbundles loads the
        /// chatroom's own bundles and the scene switches.
        /// </summary>
        public static void LoadVisualNovel(Cloud.Save.Script cloudScript, Chatroom chatroom)
        {
            string localFileName = chatroom.ArchiveScript.Name;

            if (chatroom.ArchiveScript.Name != null)
            {
                UserInterface.ShowAndGetSoftLoadingView(Localization.Translation.Get("loading.load_data"));
                Cloud.Manager.Player.LoadRemoteLifeTimeChatAsync(Cloud.Manager.Player.User.ID, localFileName, (cloudLtChat) =>
                {
                    Cloud.Manager.Player.LTChat = cloudLtChat;

                    Chatroom.ActiveChatroom = chatroom;

                    Cloud.Manager.SetCurrentScript(cloudScript);

                    Archive.Stem.VisualNovelManager.ParseScriptSections(chatroom.ArchiveScript);

                    // Hyphens are stripped from the section before reading it, so "3-1" becomes
                    // "31". The same string is used for both the script and the bridge commands.
                    string modifiedChatroomSection = chatroom.Section;
                    if (modifiedChatroomSection.Contains("-"))
                        modifiedChatroomSection = modifiedChatroomSection.Replace("-", string.Empty);


                    Chat.Command.Controller.VisualNovel controller = new Chat.Command.Controller.VisualNovel(
                        Archive.Stem.VisualNovelManager.ReadScriptAtSection(
                            modifiedChatroomSection
                        ), true,
                        Archive.Stem.VisualNovelManager.ReadBridgeCommandsAtSection(
                            chatroom.ArchiveScript,
                            modifiedChatroomSection
                        ),
                        chatroom
                    );

                    Chat.Command.Controller.Arbiter.MessengerController = null;
                    Chat.Command.Controller.Arbiter.PhoneController = null;
                    Chat.Command.Controller.Arbiter.VisualNovelController = controller;

                    Audio.StopBgm();

                    if (Extra.ExtraMode)
                    {
                        UserInterface.ShowAndGetSoftLoadingView("Loading...");
                    }

                    var bundleTypes = new string[]
                    {
                    Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.JUMIN_ROUTE,
                    Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.ZEN_ROUTE,
                    Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.SEVEN_ROUTE,
                    Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.YOOSUNG_ROUTE,
                    Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.JAEHEE_ROUTE
                    };

                    // The route letter comes from the save state, or from SelectRoute in extra
                    // mode. CurrentSaveState.Route[0] is read first in both modes, so a save state
                    // with a non-empty route must exist even in extra mode.
                    string targetRoute;
                    targetRoute = Cloud.Manager.Player.CurrentSaveState.Route[0].ToString();
                    if (Extra.ExtraMode)
                    {
                        targetRoute = DayList.ListResolver.SelectRoute[0].ToString();
                    }

                    CheckUpdateForAssetVoiceBundles(bundleTypes, Constants.ASSET_BUNDLE.VOICE_SCENARIO_BUNBLES, () =>
                    {
                        MainThread.EnqueueCoroutine(LoadVnAssetbundles(chatroom, () =>
                        {
                            LoadScene(Constants.LEVELS.VISUAL_NOVEL, false);
                        }));
                    }, targetRoute);

                });
            }
        }

        /// <summary>
        /// Builds a visual novel from file names, with no remote fetch or bundle check.
        /// presentFileName is replaced by the result of TryCheckExistScript before parsing, so the
        /// parsed sections, the bridge commands and the voice bundles all use that name.
        /// baseFileName drives the CG, background and BGM bundles in LoadVnAssetbundles. The
        /// section reaches the managers untrimmed; only the coroutine trims it.
        /// </summary>
        public static void LoadVisualNovel(
             Cloud.Save.Script cloudScript,
             string presentFileName,
             string baseFileName,
             string section)
        {
            Cloud.Manager.SetCurrentScript(cloudScript);

            presentFileName = Archive.Stem.VisualNovelManager.TryCheckExistScript(presentFileName);

            Archive.Stem.VisualNovelManager.ParseScriptSections(presentFileName);

            Chat.Command.Controller.VisualNovel controller = new Chat.Command.Controller.VisualNovel(
                Archive.Stem.VisualNovelManager.ReadScriptAtSection(
                    section
                ), true,
                Archive.Stem.VisualNovelManager.ReadBridgeCommandsAtSection(
                    null,
                    section,
                    presentFileName
                )
            );

            Chat.Command.Controller.Arbiter.MessengerController = null;
            Chat.Command.Controller.Arbiter.PhoneController = null;
            Chat.Command.Controller.Arbiter.VisualNovelController = controller;

            Audio.StopBgm();

            if (Extra.ExtraMode)
            {
                UserInterface.ShowAndGetSoftLoadingView("Loading...");
            }

            MainThread.EnqueueCoroutine(LoadVnAssetbundles(baseFileName, presentFileName, section, () =>
            {
                LoadScene(Constants.LEVELS.VISUAL_NOVEL, false);
            }));
        }

        /// <summary>
        /// Opens a phone call. LTCallHistory is replaced by an empty LifeTimePhone at once and
        /// swapped for the remote record just before the scene loads. The Phone controller becomes
        /// the only controller set in Arbiter. The phone voice bundle is loaded before the remote
        /// record is requested, so the scene opens only after both.
        /// </summary>
        public static void LoadPhoneCall(Phone.PhoneCall phoneCall, Cloud.Save.PhoneCall cloudPhoneCall, bool isReplay = false)
        {
            UserInterface.ShowAndGetSoftLoadingView(Localization.Translation.Get("loading.load_data"));
            Archive.Stem.PhoneManager.ParseScriptSections(phoneCall.Script);

            Cloud.Manager.Player.LTCallHistory = new LifeTimePhone();

            Chat.Command.Controller.Phone controller = new Chat.Command.Controller.Phone(
                Mystic.Archive.Stem.PhoneManager.ReadScriptAtSection(phoneCall.Section), phoneCall, cloudPhoneCall, isReplay);

            Chat.Command.Controller.Arbiter.InStoryMode = false;
            Chat.Command.Controller.Arbiter.MessengerController = null;
            Chat.Command.Controller.Arbiter.VisualNovelController = null;
            Chat.Command.Controller.Arbiter.PhoneController = controller;

            // A script name ending in 'c' sets ExtraPhoneSelect, and nothing here sets it back to
            // false. The script must be non-empty or the index throws.
            if (phoneCall.Script[phoneCall.Script.Length - 1] == 'c')
                Extra.ExtraPhoneSelect = true;

            MainThread.EnqueueCoroutine(AssetBundleManager.LoadBundle(
                phoneCall.GetVoiceBundleName(),
                AssetBundleManager.BundleType.PhoneVoice,
                () =>
                {
                    if (Extra.ExtraMode)
                    {
                        Cloud.Manager.Player.LoadRemoteLifeTimePhoneAsync(Cloud.Manager.Player.User.ID, phoneCall.Script, null, cloudLtPhone =>
                        {
                            Cloud.Manager.Player.LTCallHistory = cloudLtPhone;
                            LoadScene(Constants.LEVELS.PHONE_CALL, false);
                        });
                    }
                    else
                    {
                        Cloud.Manager.Player.LoadRemoteLifeTimePhoneAsync(Cloud.Manager.Player.User.ID, phoneCall.Script, null, cloudLtPhone =>
                        {
                            Cloud.Manager.Player.LTCallHistory = cloudLtPhone;
                            LoadScene(Constants.LEVELS.PHONE_CALL, false);
                        });
                    }

                }
            ));
        }

        /// <summary>
        /// Opens a dialogue with a fixed go-back target. The configChange built here hides the back
        /// button and picks where going back leads: the after-ending scene in extra after-ending
        /// mode, chat history in other extra modes, and the main menu otherwise, each saving a
        /// referrer. The chatroom's bundles load first. CreateDialogueScriptIfNeeded then ensures
        /// the cloud script exists, and its callback hands off to LoadDialogueScene, which applies
        /// configChange.
        /// </summary>
        public static void LoadSpecialDialogueScene(Chatroom chatroom, Archive.Script script) {

            ChatroomList.Chatroom.ActiveChatroom = chatroom;
            Archive.Stem.VisualNovelManager.ParseScriptSections(chatroom.ArchiveScript);
            Action<Chat.Config> configChange = (Chat.Config chatConf) =>
            {
                chatConf.HideBackButton = true;

                if (Extra.ExtraMode)
                {
                    if (Extra.AfterEndingMode)
                    {
                        chatConf.GoBackAction = () =>
                        {
                            LoadScene(Constants.LEVELS.AFTER_ENDING, true);
                        };
                    }
                    else
                    {
                        chatConf.GoBackAction = () =>
                        {
                            LoadScene(Constants.LEVELS.CHAT_HISTORY, true);
                        };
                    }
                }
                else
                {
                    chatConf.GoBackAction = () =>
                    {
                        LoadScene(Constants.LEVELS.MAIN_MENU, true);
                    };
                }
            };

            Audio.StopBgm();

            MainThread.EnqueueCoroutine(LoadVnAssetbundles(chatroom, () =>
            {
                Cloud.SubManager.DialogueScriptSystem
                .CreateDialogueScriptIfNeeded(script.Name, false, false, chatroom,
                    cloudScript =>
                    {
                        LoadDialogueScene(chatroom, configChange);
                    }
                );
            }));
        }

        /// <summary>
        /// Loads the save states before touching anything, then sets the board state. The referrer
        /// is written inside the callback and LoadScene is called with false, so the value just
        /// written is not overwritten and LoadPreviousScene returns to the scene that requested the
        /// list.
        /// </summary>
        public static void LoadSaveStateList(string state, bool saveReferrer = false)
        {
            Cloud.Manager.Player.LoadSaveStates(() =>
            {
                SaveStateList.BoardManager.STATE = state;

                if (saveReferrer)
                    PlayerPrefs.SetString(Constants.SETTING.PREFS.REFERRING_LEVEL, SceneManager.GetActiveScene().name);
                LoadScene(Constants.LEVELS.SAVE_STATE_LIST, false);
            });
        }

        /// <summary>
        /// Builds the list of after-ending bundles the player's flags allow and loads profile
        /// pictures with the fixed route "0". It then shows the update view for the list and opens
        /// the after-ending scene without a referrer.
        /// </summary>
        public static void LoadAfterEnding()
        {
            Dictionary<string, List<string>> targetVoiceBundleDic = Constants.ASSET_BUNDLE.VOICE_SCENARIO_BUNBLES;
            Dictionary<string, List<string>> targetCGBundleDic = Constants.ASSET_BUNDLE.CG_BUNBLES;

            List<string> bundleNames = new List<string>();

            foreach (KeyValuePair<string, List<string>> pair in targetVoiceBundleDic)
            {
                for (int i = 0; i < pair.Value.Count; i++)
                {
                    // Entry i of the after-ending list is kept when character i of User.RC is '1',
                    // so RC must be at least as long as the list. With RC "101", entries 0 and 2
                    // are kept.
                    if (pair.Key == Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.AFTER_ENDINGS)
                    {
                        if (Cloud.Manager.Player.User.RC[i] == '1')
                        {
                            bundleNames.Add(pair.Value[i]);
                        }
                    }
                    else if(pair.Key == Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.V_SECRET_ENDINGS)
                    {
                        // Every entry under this key is kept when character 2 of RC is '1'.
                        if (Cloud.Manager.Player.User.RC[2] == '1')
                            bundleNames.Add(pair.Value[i]);
                    }
                    else if (pair.Key == Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.U_SECRET_ENDINGS)
                    {
                        // Every entry under this key is kept only when S1E equals the literal
                        // seven-character string "1111111".
                        if (Cloud.Manager.Player.User.S1E == "1111111")
                            bundleNames.Add(pair.Value[i]);
                    }
                }
            }

            foreach (KeyValuePair<string, List<string>> pair in targetCGBundleDic)
            {
                for (int i = 0; i < pair.Value.Count; i++)
                {
                    // The CG dictionary is filtered with the same voice-name key and the same
                    // per-index RC rule, so RC "101" also keeps CG entries 0 and 2.
                    if (pair.Key == Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.AFTER_ENDINGS)
                    {
                        if (Cloud.Manager.Player.User.RC[i] == '1')
                            bundleNames.Add(pair.Value[i]);
                    }
                }
            }

            UserInterface.ShowAndGetSoftLoadingView("Loading...");
            MainThread.EnqueueCoroutine(LoadProfileAssetbundles("0", false, () => 
            {
                UserInterface.ShowAndGetAssetBundleUpdateView(() =>
                {
                    LoadScene(Constants.LEVELS.AFTER_ENDING, false);
                }, bundleNames, false);
            }));
        }

        /// <summary>
        /// Opens the party scene. The chatroom becomes active and the guest record is loaded, or
        /// created with MakeFor when the load returns null. The guest CG bundle and the party-day
        /// ending voice bundles are then prepared. The second callback re-runs this method with the
        /// same chatroom. No currentRoute is given to CheckUpdateForAssetVoiceBundles, so it
        /// filters on the full save-state route followed by "ne" or "ge".
        /// </summary>
        public static void LoadRfaPartyScene(Chatroom chatroom)
        {
            Chatroom.ActiveChatroom = chatroom;

            UserInterface.ShowAndGetSoftLoadingView("Loading...");
            Cloud.Manager.Player.LoadAsync<LifeTimeGuest>(Cloud.Manager.Player.User.ID, (cloudeGuest) => 
            {
                Cloud.Manager.Player.LTGuest = cloudeGuest ?? LifeTimeGuest.MakeFor(Cloud.Manager.Player.User);
                MainThread.EnqueueCoroutine(AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.GUEST, AssetBundleManager.BundleType.CG, () =>
                {
                    var bundleTypes = new string[]
                    {
                        Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.PARTY_DAY_ENDINGS
                    };

                    CheckUpdateForAssetVoiceBundles(bundleTypes, Constants.ASSET_BUNDLE.VOICE_SCENARIO_BUNBLES, () =>
                    {
                        LoadScene(Constants.LEVELS.RFA_PARTY, false);
                    });
                }));

            }, () =>
            {
                LoadRfaPartyScene(chatroom);
            }, true);
        }

        public static void LoadMemberProfile(string npc)
        {
            // background is a captured local: the first coroutine reads true, and the callback
            // sets it to false before queuing the second pass.
            bool background = true;

            UserInterface.ShowAndGetSoftLoadingView("Loading...");
            Cloud.SubManager.MemberProfileSystem.CurrentName = npc;

            // The first pass loads backgrounds. If the route has changed, a second pass loads the
            // pictures, and that pass clears changeRoute. SetProfileFace is called on both
            // paths before the scene loads.
            MainThread.EnqueueCoroutine(LoadProfileAssetbundles(Cloud.Manager.Player.CurrentSaveState.Route, background, () =>
            {
                if (NpcFace.changeRoute)
                {
                    background = false;
                    MainThread.EnqueueCoroutine(LoadProfileAssetbundles(Cloud.Manager.Player.CurrentSaveState.Route, background, () =>
                    {
                        NpcFace.SetProfileFace();
                        LoadScene(Constants.LEVELS.MEMBER_PROFILE, false);
                    }));
                }
                else
                {
                    NpcFace.SetProfileFace();
                    LoadScene(Constants.LEVELS.MEMBER_PROFILE, false);
                }
            }));

        }


        #region AssetBundle Load

        /// <summary>
        /// Loads profile textures for a route in sequence. With background true it uses the BG type
        /// and the PROFILE_BG prefix. Otherwise it uses the PROFILE type and the PROFILE_PIC
        /// prefix, and resets NpcFace.changeRoute immediately, before any bundle loads. Each name
        /// from GetProfileBundleName loads as "&lt;profile dir&gt;/&lt;prefix&gt;&lt;name&gt;", so
        /// prefix "P" and name "x" give "&lt;profile dir&gt;/Px". A null name array loads nothing.
        /// callback is invoked without a null check, so despite its default it must be supplied.
        /// </summary>
        public static IEnumerator LoadProfileAssetbundles(string route, bool background, Action callback = null)
        {
            string assetBundleName = string.Empty;
            AssetBundleManager.BundleType type = AssetBundleManager.BundleType.BG;
            if (background)
            {
                assetBundleName = Constants.MEMBER_PROFILE.PROFILE_BG;
            }
            else
            {
                NpcFace.changeRoute = false;
                type = AssetBundleManager.BundleType.PROFILE;
                assetBundleName = Constants.MEMBER_PROFILE.PROFILE_PIC;
            }

            string[] bgBundles = Cloud.SubManager.MemberProfileSystem.GetProfileBundleName(route, background);
            if (bgBundles != null)
            {
                for (int i = 0; i < bgBundles.Length; i++)
                {
                    yield return AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.DIRECTORY.PROFILE_TEXTURE + "/" + assetBundleName + bgBundles[i], type);
                
                } 
            }

            callback();
        }

        /// <summary>
        /// Loads each BGM bundle as "&lt;BGM dir&gt;/&lt;name&gt;_bgm" in order, so "a" becomes
        /// "&lt;BGM dir&gt;/a_bgm". A null or empty array loads nothing, and successAction is
        /// optional.
        /// </summary>
        public static IEnumerator LoadBgmAssetbundles(string[] bundleNames, Action successAction = null)
        {
            if (bundleNames != null && bundleNames.Length > 0)
            {
                for (int i = 0; i < bundleNames.Length; i++)
                {
                    yield return AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.DIRECTORY.BGM + "/" + bundleNames[i] + "_bgm", AssetBundleManager.BundleType.BGM);
                } 
            }

            if (successAction != null)
                successAction();
        }

        /// <summary>
        /// File-name variant of the visual novel loader. All three inputs are trimmed first. Two
        /// voice bundles are loaded from archiveFileName, with the flag true and then false,
        /// followed by the CG and background bundles from baseFileName. The BGM bundles load only
        /// if the computed BGM name is a key of the BGM command map. Run as a Unity coroutine, a
        /// yielded IEnumerator completes before the next step, so callback fires after every load.
        /// </summary>
        public static IEnumerator LoadVnAssetbundles(string baseFileName, string archiveFileName, string section, Action callback)
        {
            baseFileName = baseFileName.Trim();
            archiveFileName = archiveFileName.Trim();
            section = section.Trim();

            yield return AssetBundleManager.LoadBundle(Chatroom.GetVoiceBundleName(archiveFileName, section, true), AssetBundleManager.BundleType.Voice);
            yield return AssetBundleManager.LoadBundle(Chatroom.GetVoiceBundleName(archiveFileName, section, false), AssetBundleManager.BundleType.Voice);

            yield return AssetBundleManager.LoadBundle(Chatroom.GetCgBundleName(baseFileName, section, true), AssetBundleManager.BundleType.CG);

            string[] bgBundles = Chatroom.GetBgBundleName(baseFileName, section);
            
            if (bgBundles != null)
            {
                for (int i = 0; i < bgBundles.Length; i++)
                {
                    yield return AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.DIRECTORY.BG_TEXTURE + "/" + bgBundles[i], AssetBundleManager.BundleType.BG);
                } 
            }


            string bundleName = Chatroom.GetBgmBundleName(baseFileName, section, true, true);

            if (Config.BgmList.BGMLIST.COMMAND.BGM.MAP.ContainsKey(bundleName))
                yield return LoadBgmAssetbundles(Config.BgmList.BGMLIST.COMMAND.BGM.MAP[bundleName]);

            callback();
        }

        /// <summary>
        /// Chatroom variant of the visual novel loader. The voice bundle normally comes from
        /// GetVoiceBundleName(true). When the false-flag name is in the second fixed list, that
        /// bundle is loaded instead; when the true-flag name is in the first list,
        /// LoadVoiceExceptions picks a substitute. The CG bundle loads next, then any companion
        /// from LoadCGExceptions, then the background and BGM bundles, and callback runs last.
        /// </summary>
        public static IEnumerator LoadVnAssetbundles(Chatroom chatroom, Action callback)
        {
            string pVoiceBundleName = chatroom.GetVoiceBundleName(true);
            string aVoiceBundleName = chatroom.GetVoiceBundleName(false);

            // This list is checked first, so a name in it bypasses the second list entirely.
            if (!pVoiceBundleName.Equals("Audio/Scenario/hp21_8_v")
                && !pVoiceBundleName.Equals("Audio/Scenario/sp23_5_v")
                && !pVoiceBundleName.Equals("Audio/Scenario/yp23_5_v")
                && !pVoiceBundleName.Equals("Audio/Scenario/sp13_9_v"))
            {
                if (!aVoiceBundleName.Equals("Audio/Scenario/ga2rb_7_v")
                    && !aVoiceBundleName.Equals("Audio/Scenario/ga3b_7_v")
                    && !aVoiceBundleName.Equals("Audio/Scenario/ha2b_8_v")
                    && !aVoiceBundleName.Equals("Audio/Scenario/ha2rb_9_v")
                    && !aVoiceBundleName.Equals("Audio/Scenario/ha3b_9_v")
                    && !aVoiceBundleName.Equals("Audio/Scenario/ja1rb_0_v")
                    && !aVoiceBundleName.Equals("Audio/Scenario/sa1b_9_v")
                    && !aVoiceBundleName.Equals("Audio/Scenario/sa1b_10_v")
                    && !aVoiceBundleName.Equals("Audio/Scenario/sa1rb_9_v")
                    && !aVoiceBundleName.Equals("Audio/Scenario/sa2rb_5_v")
                    && !aVoiceBundleName.Equals("Audio/Scenario/sa3b_5_v")
                    && !aVoiceBundleName.Equals("Audio/Scenario/ya2rb_0_v"))
                {
                    yield return AssetBundleManager.LoadBundle(pVoiceBundleName, AssetBundleManager.BundleType.Voice);
                }
                else
                {
                    yield return AssetBundleManager.LoadBundle(aVoiceBundleName, AssetBundleManager.BundleType.Voice);
                }
            }
            else
            {
                //for load voice bundle exception.
                yield return LoadVoiceExceptions(pVoiceBundleName);
            }

            string bundleName = chatroom.GetCgBundleName(true);

            yield return AssetBundleManager.LoadBundle(bundleName, AssetBundleManager.BundleType.CG);

            // Runs for every CG name. For names without a companion it only waits one frame.
            yield return LoadCGExceptions(bundleName);

            string[] bgBundles = chatroom.GetBgBundleName(true);
            if (bgBundles != null)
            {
                for (int i = 0; i < bgBundles.Length; i++)
                {
                    yield return AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.DIRECTORY.BG_TEXTURE + "/" + bgBundles[i], AssetBundleManager.BundleType.BG);
                }
            }

            string[] bgmBundleName = chatroom.GetBgmBundleName(true , true);

            yield return LoadBgmAssetbundles(bgmBundleName);
            callback();
        }

        /// <summary>
        /// Two specific CG names get a companion CG bundle loaded after them; any other name loads
        /// nothing. The final yield return null adds one frame on every path.
        /// </summary>
        private static IEnumerator LoadCGExceptions(string bundleName)
        {
            if (bundleName.Equals("Texture/CinematicGraphic/s22_4_v"))
            {
                yield return AssetBundleManager.LoadBundle("Texture/CinematicGraphic/s2b_4_v",
                    AssetBundleManager.BundleType.CG);
            }
            else if (bundleName.Equals("Texture/CinematicGraphic/h21_8_v"))
            {
                yield return AssetBundleManager.LoadBundle("Texture/CinematicGraphic/h2b_8_v",
                    AssetBundleManager.BundleType.CG);
            }

            yield return null;
        }

        /// <summary>
        /// Picks a substitute voice bundle for each of the four names the chatroom loader routes
        /// here. The first name has a single substitute. Each of the other three chooses between
        /// two by comparing Cloud.Manager.GetCurrentRoute() with one route constant. A name outside
        /// the four loads nothing.
        /// </summary>
        private static IEnumerator LoadVoiceExceptions(string pBundleName)
        {
            string route = Cloud.Manager.GetCurrentRoute();

            if (pBundleName.Equals("Audio/Scenario/hp21_8_v"))
            {
                yield return AssetBundleManager.LoadBundle("Audio/Scenario/ha2b_8_v",
                    AssetBundleManager.BundleType.Voice);
            }
            else if (pBundleName.Equals("Audio/Scenario/sp23_5_v"))
            {
                if (route == Constants.ROUTES.SEVEN_BAD2_RP)
                {
                    yield return AssetBundleManager.LoadBundle("Audio/Scenario/sa2rb_5_v",
                    AssetBundleManager.BundleType.Voice);
                }
                else
                {
                    yield return AssetBundleManager.LoadBundle("Audio/Scenario/sa3b_5_v",
                    AssetBundleManager.BundleType.Voice);
                }
            }
            else if (pBundleName.Equals("Audio/Scenario/yp23_5_v"))
            {
                if (route == Constants.ROUTES.YOOSUNG_BAD2_RP)
                {
                    yield return AssetBundleManager.LoadBundle("Audio/Scenario/ya2rb_0_v",
                    AssetBundleManager.BundleType.Voice);
                }
                else
                {
                    yield return AssetBundleManager.LoadBundle("Audio/Scenario/yp3b_5_v",
                    AssetBundleManager.BundleType.Voice);
                }
            }
            else if (pBundleName.Equals("Audio/Scenario/sp13_9_v"))
            {
                if (route == Constants.ROUTES.SEVEN_BAD_RP)
                {
                    yield return AssetBundleManager.LoadBundle("Audio/Scenario/sa1rb_9_v",
                    AssetBundleManager.BundleType.Voice);
                }
                else
                {
                    yield return AssetBundleManager.LoadBundle("Audio/Scenario/sa1b_9_v",
                    AssetBundleManager.BundleType.Voice);
                }
            }

            yield return null;
        }

        #endregion

        #region Text Messaging

        /// <summary>
        /// Shared by both LoadTextMessageScene overloads. The message becomes current and its
        /// earlier content is rebuilt. The current section is read and filtered against the
        /// message's dated UIDs, and a TextMessage controller built from both is registered as
        /// MessengerController. LoadScene then runs with its default saveReferrer of true.
        /// </summary>
        private static void LoadCommonTextMessageScene(TextMessage textMessage)
        {
            Cloud.Manager.SetCurrentTextMessage(textMessage);

            List<string> previousContent
                = Archive.Stem.TextMessageManager.BuildAllPreviousContent(textMessage);

            string[] currentContent
                = Archive.Stem.TextMessageManager.ReadScriptAtSection(textMessage.Section, textMessage.IsPresent);

            string[] filteredContent
                = Archive.Stem.TextMessageManager.FilterContentWithCloudData(currentContent, textMessage.DatedUids);

            Chat.Command.Controller.Arbiter.InStoryMode = false;
            Chat.Command.Controller.Arbiter.VisualNovelController = null;
            Chat.Command.Controller.Arbiter.MessengerController = new Chat.Command.Controller.TextMessage(previousContent, filteredContent);

            LoadScene(Constants.LEVELS.TEXT_MESSAGE);
        }

        #endregion
        /// <summary>
        /// Loads the free-talk text bundle with the language suffix from AssetBundleManager
        /// appended. It then loads the voice bundle named "freetalk_" plus Extra.FreeTalkName under
        /// the free-talk directory constant, so FreeTalkName must be set before this runs.
        /// </summary>
        private static IEnumerator LoadFreetalkAssetBundles(Action callback)
        {
            string language = AssetBundleManager.GetLanguageSuffix();
            yield return AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.TEXT_FREETALK + language);
            yield return AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.DIRECTORY.FREE_TALK + "freetalk_" + Extra.FreeTalkName);
            callback();
        }

        #region AssetBundle Callback

        /// <summary>
        /// Builds the list of bundle values to update and shows the asset-bundle update view for
        /// it. A dictionary entry is scanned only if its key is one of bundles. With isCaution,
        /// three passes run, switching to the phone dictionary after pass 0 and to the CG
        /// dictionary after pass 1; otherwise one pass runs over the given dictionary. When
        /// currentRoute is null the full save-state route is used.
        /// </summary>
        private static void CheckUpdateForAssetVoiceBundles(string[] bundles, Dictionary<string, List<string>> bundleType, Action successAction, string currentRoute = null, bool isCaution = false)
        {
            UserInterface.ShowAndGetSoftLoadingView(Localization.Translation.Get("loading.load_data"));

            List<string> checkBundles = new List<string>();
            int requireCount = 1;

            if (currentRoute == null)
                currentRoute = Cloud.Manager.Player.CurrentSaveState.Route;


            if (isCaution)
            {
                requireCount = 3;
            }

            for (int j = 0; j < requireCount; j++)
            {
                foreach (var pair in bundleType)
                {

                    for (int k = 0; k < bundles.Length; k++)
                    {
                        if (pair.Key == bundles[k])
                        {
                            for (int i = 0; i < pair.Value.Count; i++)
                            {
                                // The dictionary comparisons test reference identity, so the rule
                                // is chosen by which static instance was passed. Matching is by
                                // substring: with route "s", a scenario value qualifies if it
                                // contains "s" anywhere.
                                if (bundleType == Constants.ASSET_BUNDLE.VOICE_SCENARIO_BUNBLES)
                                {
                                    // bundles[0] decides the mode for every key. When the first
                                    // requested key is the party-day endings, each value must
                                    // contain the route followed by "ne" or "ge"; for example,
                                    // route "y" keeps values containing "yne" or "yge".
                                    if (bundles[0] == Constants.ASSET_BUNDLE.VOICE_BUNBLE_NAMES.PARTY_DAY_ENDINGS)
                                    {
                                        if (pair.Value[i].Contains(currentRoute + "ne") || pair.Value[i].Contains(currentRoute + "ge"))
                                        {
                                            checkBundles.Add(pair.Value[i]);
                                        }
                                    }
                                    else
                                    {
                                        if (pair.Value[i].Contains(currentRoute))
                                        {
                                            checkBundles.Add(pair.Value[i]);
                                        }
                                    }
                                }

                              
                                if (bundleType == Constants.ASSET_BUNDLE.VOICE_PHONE_BUNBLES)
                                {
                                    // A phone value qualifies if it contains the route followed by
                                    // "1", "2" or "b"; with route "y" that is "y1", "y2" or "yb".
                                    if (pair.Value[i].Contains(currentRoute + "1") || pair.Value[i].Contains(currentRoute + "2") || pair.Value[i].Contains(currentRoute + "b"))
                                    {
                                        checkBundles.Add(pair.Value[i]);
                                    }
                                }

                                if (bundleType == Constants.ASSET_BUNDLE.CG_BUNBLES)
                                {
                                    if (pair.Value[i].Contains(currentRoute))
                                    {
                                        checkBundles.Add(pair.Value[i]);
                                    }
                                }
                            }
                        }
                    }
                }

                // Reassigning bundleType after a pass makes the next pass filter the next
                // dictionary with the same keys, so the dictionary passed in is used only for pass
                // 0.
                if (isCaution)
                {
                    if(j == 0)
                    {
                        bundleType = Constants.ASSET_BUNDLE.VOICE_PHONE_BUNBLES;
                    }
                    if (j == 1)
                    {
                        bundleType = Constants.ASSET_BUNDLE.CG_BUNBLES;
                    }
                }
            }

            // successAction runs from the update view's completion callback, so the caller's scene
            // load waits for it.
            UserInterface.ShowAndGetAssetBundleUpdateView(() =>
            {
                successAction();
            }, checkBundles, false);

        }
        #endregion
    }
}
