/*
 * Lets a player move their account's timezone at most once per five-day window. TryTimeZoneUpdate
 * asks CheckTimeZoneChange, which compares server time with the last edit stamp, then shows a
 * confirm or refusal popup. On confirm, TimeZoneChange reloads the user and its save states,
 * clears each non-empty CTS collection and saves those states. It then stamps TZ_Edited with
 * server time and writes the device offset into TZ. The saves run in parallel through
 * SaveSaveState and report into the static savedAllSaveState list, which the SaveSaveStates
 * coroutine polls once a second until no entry is false.
 */
using Mystic.Cloud.Save;
using Mystic.Component;
using Mystic.Config;
using Mystic.Control;
using Mystic.Localization;
using Mystic.Threading;
using Mystic.TimeZone;
using Mystic.WebService;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Mystic.Cloud.SubManager
{
    using RealTime = Mystic.TimeZone.RealTime;
    public class TimeCheckSystem
    {
        /// <summary>
        /// One flag per save state being saved, indexed like the list passed to SaveSaveStates; an
        /// entry stays false until that state's SaveAsync reports success.
        /// </summary>
        static List<bool> savedAllSaveState = new List<bool>();

        private static int isBan = 0;

        public static int IsBan { get => isBan; set => isBan = value; }

        public static void TryTimeZoneUpdate(Action callback)
        {
            // Captured before any change so the success popup can show the old offset; a value
            // lacking '-' is shown with a leading '+'.
            string oldTimeZone = Manager.Player.User.TZ;
            if (!oldTimeZone.Contains("-"))
            {
                oldTimeZone = "+" + oldTimeZone;
            }

            // Taken before the check so that either popup path can close whichever soft loading
            // view was already showing; it may be null.
            SoftLoadingView softLoadingView = UserInterface.GetShownSoftLoadingView();
            // The first callback runs when a change is allowed, the second on refusal or when
            // server time could not be read.
            CheckTimeZoneChange(Manager.Player.User, () =>
            {
                string showMessage = "Your timezone change has been detected. The timezone change can be made once in 5 days. Would you like to change your timezone?";
                // English is the default text here; only the Korean locale switches it.
                if (Locality.GetLanguage() == Constants.LOCALE.KOREAN)
                {
                    showMessage = "고객님의 타임존 변화가 감지되었습니다. 타임존 변경은 5일에 한번 가능합니다. 변경 하시겠습니까?";
                }
                UserInterface.ShowPopup(showMessage,
                () =>
                {
                    TimeZoneChange(() =>
                    {
                        // TimeZoneChange writes the new TZ before invoking this callback, so this
                        // reads the updated offset.
                        string newTimeZone = Manager.Player.User.TZ;
                        if (!newTimeZone.Contains("-"))
                        {
                            newTimeZone = "+" + newTimeZone;
                        }
                        UserInterface.ShowPopup(Translation.Get("general.success") + "\n\n Old Timezone : UTC " + oldTimeZone + "\nNew Timezone : UTC" + newTimeZone, () => { callback(); });
                    });
                },
                () =>
                {
                    // Declining only dismisses the loading view; callback is not invoked on this
                    // path.
                    if (softLoadingView != null)
                    {
                        softLoadingView.CloseDown();
                    }
                }, -1, true, false, false);
            }, () =>
            {
                // Also shown when server time is unavailable, since CheckTimeZoneChange routes
                // that case to failAction.
                string showMessage = "This account has changed timezone recently. To avoid an abuse of the game, the timezone change is not available at the moment. Please go back to your old timezone.";
                if (Locality.GetLanguage() == Constants.LOCALE.KOREAN)
                {
                    showMessage = "최근 타임존 변경이 일어난 계정입니다. 게임 악용 방지를 위해 일정 시간동안 타임존 변경이 거부됩니다. 변경했던 타임존으로 다시 돌아가주세요.";
                }
                UserInterface.ShowPopup(showMessage);
                if (softLoadingView != null)
                {
                    softLoadingView.CloseDown();
                }
            });
        }

        /// <summary>
        /// 사용자의 Timezone 이 5일 내에 변경됐는지 확인한다.
        /// </summary>
        public static void CheckTimeZoneChange(User user, Action SuccessAction = null, Action failAction = null)
        {
            double ServerTimestamp = 0;

            // Stays 0 when TZ_Edited is null or empty, so the difference becomes the server
            // timestamp itself and a user who never changed timezone passes the check.
            double edit_time = 0;
            if (user.TZ_Edited != null && user.TZ_Edited.Length > 0)
            {
                edit_time = RealTime.ParseDateToTimestamp(RealTime.ParseStringToDate(user.TZ_Edited));
            }

            // The device clock plays no part in the comparison; only the server timestamp is used.
            MainThread.EnqueueCoroutine(Mystic.WebService.Manager.GetServerTime(utcnow => {
                ServerTimestamp = utcnow.Value;
                if (ServerTimestamp > 0)
                {
                    // 현재 UTC - 변경된 시간이 5일 안에 있는지
                    double diff = System.Math.Abs(ServerTimestamp - edit_time);
                    // 432000 is 5 × 86400, the five-day window when timestamps count seconds; an
                    // edit 3 days ago gives 259200 and fails. Abs makes an edit stamp ahead of
                    // server time count the same as one behind it.
                    if (diff >= 432000)
                    {
                        if (SuccessAction != null) SuccessAction();
                    }
                    else
                    {
                        if (failAction != null) failAction();
                    }
                }
                else
                {
                    // A non-positive server time is treated as a refusal.
                    if (failAction != null) failAction();
                }
            }));
        }


        /// <summary>
        /// 유저의 Time Zone을 바꾼다.
        /// Save State의 날짜를 수정한다.
        /// </summary>
        public static void TimeZoneChange(Action succenssAction = null)
        {
            string oldTimeZone = Manager.Player.User.TZ;

            // Here Korean is the default and only the English locale switches the text, the
            // reverse of the popups above.
            string _message = "타임존 변경 사항 적용 중...";
            if (Locality.GetLanguage() == Constants.LOCALE.ENGLISH)
            {
                _message = "Applying Timezone Change...";
            }
            UserInterface.ShowAndGetSoftLoadingView(_message);

            // 서버로부터 유저 정보를 가져온다.
            Manager.Player.ReloadRemoteUserAsync(cloudUser =>
            {
                // Replaces the cached user with the server copy so the later TZ update is saved on
                // top of current remote data.
                Manager.Player.User = cloudUser;

                // 플레이어의 모든 세이브 데이터를 가져온다.
                Manager.Player.LoadSaveStates(() =>
                {
                    // 세이브 데이터가 있는 곳만 가공처리 한다.
                    Dictionary<int, SaveState> saveStateMap = Manager.GetSaveStateMap(true);

                    List<SaveState> SaveStates = new List<SaveState>();
                    // Reset here and filled in step with SaveStates below, so index i of both
                    // lists refers to the same save.
                    savedAllSaveState.Clear();

                    if (saveStateMap != null)
                    {
                        foreach (KeyValuePair<int, SaveState> item in saveStateMap)
                        {
                            // Only states with a non-empty CTS collection are cleared and resaved;
                            // the rest get no flag and are not saved.
                            if (item.Value.CTS != null && item.Value.CTS.Count > 0)
                            {
                                item.Value.CTS.Clear();
                                SaveStates.Add(item.Value);
                                savedAllSaveState.Add(false);
                            }
                        }
                    }

                    // 유저의 세이브 데이터를 모두 갱신한다.
                    MainThread.EnqueueCoroutine(SaveSaveStates(SaveStates, () =>
                    {
                        MainThread.EnqueueCoroutine(Mystic.WebService.Manager.GetServerTime(serverUtc =>
                        {
                            // Without a valid server time the change stops here; states already
                            // saved keep their cleared CTS, while TZ and TZ_Edited stay unchanged.
                            if (serverUtc == null || serverUtc.Value <= 0)
                            {
                                SoftLoadingView shownView = UserInterface.GetShownSoftLoadingView();
                                if (shownView != null)
                                {
                                    shownView.CloseDown();
                                }
                                return;
                            }
                            // Stamped with server time, the same reference CheckTimeZoneChange
                            // compares against, which starts the next five-day window.
                            Manager.Player.User.TZ_Edited = RealTime.ParseTimestampToDate((long)serverUtc.Value).ToString();
                            Manager.Player.User.TZ = Tracker.GetShortTimeZoneOffset();

                            // Set so that SaveIfDirty writes the user record carrying the new TZ
                            // and TZ_Edited.
                            Manager.Player.UserIsDirty = true;
                            Manager.Player.SaveIfDirty(() =>
                            {
                                Loggly.LogNotice(Constants.LOGGLY.NOTICE.TIME_ZONE, 
                                    string.Format("TimeZone Changed. {0} -> {1},  Divice ID : {2}", 
                                    oldTimeZone, Manager.Player.User.TZ, SystemInfo.deviceUniqueIdentifier));

                                UserInterface.GetShownSoftLoadingView().CloseDown();
                                if (succenssAction != null) succenssAction();
                            });
                        })
                        );
                    }
                    ));
                }, needAutoSaveData: true);
            });
        }

        static IEnumerator SaveSaveStates(List<SaveState> saveStates, Action successAction)
        {
            for (int i = 0; i < saveStates.Count; i++)
            {
                // Every save starts at once without waiting; each reports back by setting its own
                // index in savedAllSaveState.
                SaveSaveState(saveStates[i], i);
            }

            // Checks once a second; with an empty list Contains(false) is false at once, so
            // successAction runs on the first pass.
            while (true)
            {
                if (savedAllSaveState.Contains(false))
                {
                    yield return new WaitForSeconds(1f);
                    continue;
                }
                else break;
            }
            // Cleared before the callback so the next run starts from an empty list.
            savedAllSaveState.Clear();
            successAction();
        }

        static void SaveSaveState(SaveState item, int idx)
        {
            Manager.Player.SaveAsync(item,
            () => 
            {
                savedAllSaveState[idx] = true;
            }, 
            () =>
            {
                // On failure the same state is saved again under the same index, repeating until
                // SaveAsync succeeds; the flag stays false meanwhile, so SaveSaveStates keeps
                // waiting.
                SaveSaveState(item, idx);
            });
        }

    }
}
