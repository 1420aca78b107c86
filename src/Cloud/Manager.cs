/*
 * Static front end over the signed-in Player, kept in the shared Player property. It reads and
 * writes user and save-state fields, spends and grants hourglasses and hearts, applies store
 * purchases, and unlocks days, endings, secret episodes and save slots. Most currency and unlock
 * operations first call ReloadRemoteUserAsync, replace Player.User with the reloaded copy, change
 * it and write it back with SaveAsync, so balance checks use the reloaded values. Most methods
 * return early or give a default while Player is null, which is the state before CreateNewPlayer
 * finishes and after Logout. Day unlocks compare the chatrooms available before and after
 * advancing the save state, then create dialogue scripts for the rooms that became reachable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Mystic.Control;
using Mystic.Config;
using Mystic.Cloud.Client;
using Mystic.Cloud.Save;
using Mystic.ChatroomList;
using Mystic.Storage.Persistent;
using Mystic.Threading;
using Mystic.WebService;
using Mystic.Component;
using Mystic.Cloud.SubManager;
using Mystic.Localization;
using Mystic.TimeZone;
using Arbiter = Mystic.Storage.Persistent.Arbiter;

namespace Mystic.Cloud
{
    public class Manager
	{
		/// <summary>
		/// Created by CreateNewPlayer and handed to the Player; Logout and AwsCredentialsClear both
		/// call Clear on it, so they expect CreateNewPlayer to have run first.
		/// </summary>
		static DeveloperAuthenticationCredentials awsCredentials;

        /// <summary>
        /// Null until the Player built in CreateNewPlayer reports ready, and null again after
        /// Logout; the null guards throughout this class depend on that.
        /// </summary>
        public static Player Player { get; set; } 
		public static bool IsLoggedIn { get; set; }
        public static bool ShowRewardRecevied { get; set; }
        public static int Reward { get; set; }
        public static bool secondAutoLogin {get; set;}
        public static bool runLoginProcess {get; set;}


        /* -------------------- Save User Data -------------------- */
        public static void SavePlayerName(string name, Action callback = null, bool showLoading = true)
        {
            // Without a player there is nothing to save and the callback is not invoked.
            if (Player == null) {
                return;
            }

            // The name is written onto the in-memory User before the cloud save, so local readers
            // see it even if the save is still pending.
            User user = Player.User;
            user.Name = name;

            if (showLoading) {
                UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.save_name_data"));
            }
            Player.SaveAsync<User>(user, callback, null); //기록
        } //end func


        /// <summary>
        /// Same flow as SavePlayerName, except that the loading view is always shown.
        /// </summary>
        public static void SavePlayerTimeZone(string timeZone, Action callback = null)
        {
            if (Player == null) {
                return;
            }

			User user = Player.User;
			user.TZ = timeZone;

            UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.save_timezone_data"));
            Player.SaveAsync<User>(user, callback, null); //기록
		} //end func


		/// <summary>
		/// Only the in-memory route of the current save state changes; nothing is written to the
		/// cloud here, and the callback runs at once on the caller's thread.
		/// </summary>
		public static void SaveMode(string mode, Action callback)
		{
            if (Player == null) {
                return;
            }
			Player.CurrentSaveState.Route = mode;
			callback();
		} //end func
        /* -------------------- Save User Data -------------------- */



        /* -------------------- Consume Hourglasses -------------------- */
        public static void ConsumeHourglasses(int amount, string action = null, Action successAction = null, Action failAction = null, bool closeView = true, bool incSSPurchased = false, bool isPhoneCall = false, bool buyDays = false)
		{
			// The loading view appears before the null check, and each later path closes it or
			// leaves it open.
			SoftLoadingView loadingView = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.save_data"));
            if (Player == null) {
                return;
            }

			// The cost is negated so it can simply be added to the balance, e.g. a balance of 10
			// and amount 3 gives 10 + (-3) = 7, which is enough; amount 12 gives -2, which fails.
			int magnitudeAmount = amount * -1;

			// The balance is checked against the user reloaded from the cloud, not the possibly
			// stale local copy.
			Player.ReloadRemoteUserAsync((User newUser) => {
                Player.User = newUser;

				int finalAmount = Player.User.Hourglass + magnitudeAmount;
				if (finalAmount < 0) { //부족
					UserInterface.ShowPopup(Translation.Get("general.insufficient_hourglasses"));
					
					// During a phone call the loading view is left open on failure as well as on
					// success.
					if (!isPhoneCall) {
						loadingView.CloseDown();
					}
					if (failAction != null) {
						failAction();
					}

				} else { //충분

                    // The balance before the deduction is recorded first, so it can be logged
                    // alongside the new balance after the save.
                    Loggly.SavePretransactionHourglasses(Player.User.Hourglass);
					Player.User.Hourglass += magnitudeAmount;
					if (incSSPurchased) {
						Player.User.SSPurchased += 1;
					}

					//save to cloud
					Player.SaveAsync<User>(Player.User, () => {

						if(buyDays == true) {
							// Stores the user ID under the next-day purchase key once the
							// deduction has been saved.
							PlayerPrefs.SetString(Constants.SETTING.PREFS.TRY_BUY_NEXT_DAY, Player.User.ID);
							PlayerPrefs.Save();
						}

						Loggly.LogHourglass(Player.User.Hourglass, action);
						if (successAction != null) {
                            // The view is closed only when a success action exists, closeView is
                            // true and this is not a phone call; otherwise the caller must close
                            // it.
                            if (closeView && !isPhoneCall) {
                                loadingView.CloseDown();
                            }
                            successAction();
						}

					}, () => {
						// On a failed save the retry repeats the whole method, including a fresh
						// reload and a fresh balance check, so the deduction is never applied
						// twice to one in-memory user.
						UserInterface.ShowRetryPopup(Translation.Get("general.error_network"), () => {
							ConsumeHourglasses(amount, action, successAction, failAction, closeView, incSSPurchased, isPhoneCall);
						});
					});
				} 
			});
		} //end func



		/// <summary>
		/// Only checks the balance and changes nothing; the callbacks are queued on MainThread
		/// instead of being called from inside the reload callback.
		/// </summary>
		public static void CanConsumeHourglasses(int amount, Action successAction, Action failAction = null)
		{
            if (Player == null) {
                return;
            }
            int magnitudeAmount = amount * -1;

            Player.ReloadRemoteUserAsync((User newUser) => {
                Player.User = newUser;

                // Same sign trick as ConsumeHourglasses: balance 5 with amount 5 gives 0, which
                // counts as enough.
                int finalAmount = Player.User.Hourglass + magnitudeAmount;

                if (finalAmount < 0) { //부족
                    MainThread.EnqueueAction(() => {
                        UserInterface.ShowPopup(Translation.Get("general.insufficient_hourglasses"));
                    });
                    MainThread.EnqueueAction(failAction);

                } else { //충분
                    MainThread.EnqueueAction(successAction);
                }
            });
		}



        /// <summary>
        /// Converts hearts (LTH) into exactly one hourglass whatever the amount, e.g. LTH 50 with
        /// amount 20 becomes 30 and Hourglass rises by 1.
        /// </summary>
        public static void ConsumeHeartsForHourglass(int amount, System.Action successAction, System.Action failCallback = null)
        {
            if (Player == null) {
                return;
            }

            int magnitudeAmount = amount * -1;

            Player.ReloadRemoteUserAsync((User newUSer) => {
                Player.User = newUSer;

                int finalAmount = Player.User.LTH + magnitudeAmount;
                if (finalAmount < 0) //부족
                {
                    MainThread.EnqueueAction(() => {
                        UserInterface.ShowPopup(Translation.Get("general.insufficient_hearts"));
                    });
                    // On success, successAction is passed to SaveAsync instead of being queued
                    // here, so it depends on the save completing.
                    MainThread.EnqueueAction(failCallback);

                } else { //충분

                    Player.User.LTH += magnitudeAmount;
                    Player.User.Hourglass += 1;

                    //save to cloud
                    Player.SaveAsync<User>(Player.User, successAction);
                }
            });
        } //end func 
        /* -------------------- Consume Hourglasses -------------------- */



		/* -------------------- Get Player Data -------------------- */
		public static string GetPlayerName()
		{
			// Testing mode takes precedence over a real player; with neither, the empty string is
			// returned.
			string playerName = string.Empty; 
            if (GamePlay.InTestingMode) {
                playerName = "앨리스";
            } else if (Player != null) {
                playerName = Player.User.Name;
            }
			return playerName;
		}



		/// <summary>
		/// Returns null both in testing mode and when no player is loaded, so callers must
		/// null-check.
		/// </summary>
		public static Script GetCurrentScript()
		{
			Script result = null;
			if (!GamePlay.InTestingMode && Player != null) {
				result = Player.CurrentScript;
			}
			return result;
		}


        /// <summary>
        /// Falls back to the COMMON_1 route constant when no player is loaded.
        /// </summary>
        public static string GetCurrentRoute()
        {
            if (Player != null) {
                return Player.CurrentSaveState.Route;
            }
            return Constants.ROUTES.COMMON_1;
        } //end func
        
        public static bool HasSeenCurrentScript()
        {
            // A null script counts as not seen.
            Script script = Manager.GetCurrentScript();
            return script != null && script.Seen;
        } //end func


		public static TextMessage GetCurrentTextMessage()
		{
			TextMessage textMessage = null;
			if (!GamePlay.InTestingMode && Player != null) {
				textMessage = Player.CurrentTextMessage;
			}
			return textMessage;
		} //end func


		/// <summary>
		/// Four base slots plus the purchased ones, e.g. SSPurchased 2 gives 6; VIP replaces the
		/// purchased count with 12, giving 16 whatever SSPurchased is.
		/// </summary>
		public static int GetSaveStatePurchaseCount()
		{
			int totalSaveSlots = 0;

			if (Player != null) {
				totalSaveSlots = totalSaveSlots + Player.User.SSPurchased;
			} 
			if (Player != null && Player.User.IsVIP) {
				totalSaveSlots = 12;
            }
            return totalSaveSlots + 4;
		} //end func
            

		/// <summary>
		/// Maps save-state index to save state; index 0 holds the current save state and is left
		/// out unless getZeroData is true.
		/// </summary>
		public static Dictionary<int, SaveState> GetSaveStateMap(bool getZeroData = false)
		{
			Dictionary<int, SaveState> stateMap = new Dictionary<int, SaveState>();

			if (Player != null && Player.SaveStates.Count > 0) {
				//get all the save states skipping the zero index (the current save state)
				List<SaveState> orderedStates = (from s in Player.SaveStates where s.Index != 0 orderby s.Index select s).ToList();
                if (getZeroData) {
                    // The zero-excluding query is discarded and rebuilt over all states so index 0
                    // is included.
                    orderedStates.Clear();
                    orderedStates = (from s in Player.SaveStates orderby s.Index select s).ToList();
                }
				foreach (var state in orderedStates) {
					// Assigned by index rather than with Add, so if two states share an index the
					// later one in the ordered list replaces the earlier without throwing.
					stateMap[state.Index] = state;
				}
			}
            return stateMap;
		} //end func
        /* -------------------- Get Player Data -------------------- */



        /* -------------------- Set Current Save Data -------------------- */
		public static void SetCurrentScript(string scriptName, string section)
		{
			// Selects the first script whose name and section both match; with no match the
			// current script stays as it was.
			if (Player != null) {
				foreach (Script script in Player.Scripts) {
					if (script.Name == scriptName && script.Section == section) {
						Player.CurrentScript = script;
						break;
					}
				}
			}
		} //end func


		public static void SetCurrentScript(Script script)
		{
			if (Player != null) {
				Player.CurrentScript = script;
			}
		} //end func


		public static void SetCurrentTextMessage(TextMessage textMessage)
		{
			if (Player != null) {
				Player.CurrentTextMessage = textMessage;
			}
        } //end func


        public static bool HasCurrentVnScriptBeenSaved()
        {
            Script script = Manager.GetCurrentScript();
            // The script passed on may be null when no script is current or testing mode is on.
            return DialogueScriptSystem.VnScriptHasBeenSaved(script);
        } //end func
        /* -------------------- Set Current Save Data -------------------- */



        public static long LoadSafeStartTime()
        {
            // The local copy is loaded before the null check, and the method returns 0 when there
            // is no player.
            StartTime savedStartTime = Arbiter.LoadSavedStartTime(); //local machine
            if (Player == null)
            {
                return 0;
            }

            SaveState currentSaveState = Player.CurrentSaveState;

            // Reconciles the locally stored start time with the cloud save state so that both end
            // up holding a start timestamp.
            if (savedStartTime == null) {

                if (currentSaveState != null) {
                    if (currentSaveState.GameStartTimestamp > 0) {
                        // The cloud has a start time but this machine does not, so it is copied
                        // into local storage.
                        Arbiter.SaveStartTime(); //save the cloud time into the local
                    
                    } else { //both cloud and local hasn't be set; means its the very first time...
                        currentSaveState.InitNewStartTime(Player.User.GetTimeZone());
                        // First run: the start time is set from the user's time zone, then shifted
                        // by -(PurchasedDays) - 1, e.g. -3 when 2 days were purchased.
                        currentSaveState.UpdateGameStartTime((currentSaveState.PurchasedDays * -1) - 1);
                    }
                }

            } else if (currentSaveState.GameStartTimestamp <= 0) {
                // The local copy exists but the cloud value is unset, so the local timestamp is
                // adopted and the save state is stored.
                currentSaveState.GameStartTimestamp = savedStartTime.LocalStartTimestamp;
                Player.StoreSaveState();
            }
            return currentSaveState.GameStartTimestamp;
        } //end func


        public static DateTime GetGameLocalStartTime()
        {
            long startTimeStamp = Manager.LoadSafeStartTime();
            // A non-positive timestamp means the start time could not be established; the user is
            // told and the current time is returned so callers still get a date.
            if (startTimeStamp <= 0)
            {
                UserInterface.ShowPopup(Translation.Get("general.error_login"));
                return System.DateTime.Now;
            }

            return TimeZone.RealTime.ParseTimestampToDate(startTimeStamp);
        } //end func


        /// <summary>
        /// Counts calendar days with day one as the start day: start at 23:00 and now at 01:00 two
        /// calendar days later gives (2) + 1 = 3, because the times of day are dropped before
        /// subtracting.
        /// </summary>
        public static int CalculateElapsedDays(bool skipTime = true)
        {
            if (Manager.Player != null && Manager.Player.CurrentSaveState != null) {
                DateTime currentDate = Tracker.GetLocalGameTime(skipTime);
                DateTime startDate = Manager.GetGameLocalStartTime();

                DateTime currentDateWithoutTime = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day);
				DateTime startDateWithoutTime = new DateTime(startDate.Year, startDate.Month, startDate.Day);

                return (currentDateWithoutTime - startDateWithoutTime).Days + 1;
            }
            // With no player or save state, the game is treated as being on day one.
            return 1;
        } //end func



        /* -------------------- Player Logic -------------------- */
		public static void CreateNewPlayer(string userId, string token, Action callback)
		{
			// Kept in the static field so that Logout can clear it later.
			awsCredentials = new DeveloperAuthenticationCredentials(userId);
			awsCredentials.AddLogin(Constants.AWS.COGNITO.DEVELOPER_PROVIDER_NAME, token);

			awsCredentials.GetIdentityIdAsync((Amazon.CognitoIdentity.AmazonCognitoIdentityResult<string> result) => {
				if (result.Exception == null) {
					// The Player is built through MainThread.EnqueueAction; IsLoggedIn and the
					// callback are set only when the Player reports ready.
					MainThread.EnqueueAction(() => { 
						Player = new Player(userId, awsCredentials, () => {
							IsLoggedIn = true;
							callback();
						});
					});
				} else {
					// On failure the exception message is only logged, and neither the callback
					// nor IsLoggedIn is touched.
					Debug.Log(result.Exception.Message);
				}
			});
		} //end func



		public static void Logout()
		{
			// Player is set to null first, so later calls into this class fall back to their
			// no-player branches.
			Player = null;
			awsCredentials.Clear();
            SessionArbiter.DeleteData();
		} //end func
        /* -------------------- Player Logic -------------------- */
        


        /* -------------------- Minute Skip -------------------- */
        public static int GetMinutesSkipped()
        {
            // Stays 0 when there is no player or current save state.
            int minutesSkipped = 0;

            if (Player != null && Player.CurrentSaveState != null) {
                minutesSkipped = Player.CurrentSaveState.MinutesSkipped;
            }
            return minutesSkipped;
        } //end func
        /* -------------------- Minute Skip -------------------- */



		public static void AwsCredentialsClear()
		{
			awsCredentials.Clear();
		} //end func

        /* -------------------- lifetime Data -------------------- */
        public static LifeTimePhoto GetPhoto()
		{
            LifeTimePhoto photo = null;
			if (Player != null) {
				photo = Player.LTPhoto;
			}
			return photo;
		} //end func



        /// <summary>
        /// Creates and saves a guest record for the user the first time one is requested, so later
        /// calls reuse it.
        /// </summary>
        public static LifeTimeGuest GetGuest()
        {
            LifeTimeGuest guest = null;
            if (Player != null) {
                if (Player.LTGuest == null) {
                    Player.LTGuest = LifeTimeGuest.MakeFor(Player.User);
                    Player.SaveAsync<LifeTimeGuest>(Player.LTGuest); //기록
                }
                guest = Player.LTGuest;
            }
            return guest;
        } //end func


        public static List<Email> GetGuestEmailsAt(int offset = 0)
		{
			// OrderByDescending on a bool puts unread emails (true) first; ordering is stable, so
			// each group keeps its stored order before offset items are skipped.
			return Player.Emails.OrderByDescending(x => x.IsUnread()).Skip(offset).ToList();
		} //end func



        public static Sprite GetProfilePhoto()
        {
            Sprite profilePhoto = null;
            if (Player != null) {
                // MetaData is created lazily here and seeded from the locally stored photo path,
                // which SetProfilePhoto does not do.
                if (Player.MetaData == null) {
                    Player.MetaData = new MetaData();

                    //try to set it to the local if it already exist
                    Player.MetaData.SetprofilePhoto(Player.BuildLocalProfilePhotoPath());
                }
                profilePhoto = Player.MetaData.ProfilePhoto;
            }
            return profilePhoto;
        } //end func


        //since sprite has no equality comparison implementation, allow calling this multipel times
        public static void SetProfilePhoto(Sprite sprite)
        {
            if (Player != null) {
                if (Player.MetaData == null) {
                    Player.MetaData = new MetaData();
                }
				Player.MetaData.ProfilePhoto = sprite;
			}
        } //end func


        public static bool IsProfilePhotoSet()
        {
			// True only when player, metadata and sprite are all present.
			bool isSet = false;
			if (Player != null && Player.MetaData != null && Player.MetaData.ProfilePhoto != null) {
				isSet = true;
			}
            return isSet;
        } //end func
        /* -------------------- lifetime Data -------------------- */

        /* -------------------- Unlocks -------------------- */
        public static void UnlockNextDay(Action callback)
        {
            if (Player == null) {
                return;
            }

			UserInterface.ShowAndGetSoftLoadingView(Translation.Get("general.processing"));
            // Rooms available before the day is added; they must be taken before PurchasedDays
            // changes or the difference below would be empty.
            var oldChatrooms = new List<Chatroom>(ListResolver.GetAvailableChatrooms(false, true)); //in new logic, we ignore secret episodes



            // Adds one purchased day and moves the game start time back by one, making the next
            // day's rooms available.
            Player.CurrentSaveState.PurchasedDays += 1;
            Player.CurrentSaveState.UpdateGameStartTime(-1);



            var newChatrooms = new List<Chatroom>(ListResolver.GetAvailableChatrooms(false, true)); //in new logic, we ignore secret episodes

            //mark any new chatroom as "not opened"; dont count scripts...dialogue scripts are the "forced" ones to be participated in
            if (HasUnpassedCheckpoint()) {
                Player.CurrentSaveState.HasUnopenedChatrooms = true;
                Player.CurrentSaveState.UnopenedCheckpointTime = Tracker.GetUtcGameTimeString();
            }

            //force participants, and stay on cluster boundary until after the purchace clicked A or D
            var difChatrooms = FilterRightOuterRooms(oldChatrooms, newChatrooms);
            ForceParticipationNewScripts(difChatrooms, true);

            Native.Push.Arbiter.CancelAllNotifications();

            //since the save states "indexes", if day 1 saved as 2, must be "minused" to access again
            Player.ModifyResponseTimesAndRescheduleEmails(-1); 

            Native.Push.Scheduler.SetupTextMessages();
            // The unread count is taken after the emails are rescheduled, so it includes emails
            // released by the new day.
            var newEmailCount = RealTime.DataArbiter.GetUnreadEmailCount();


            // The callback is queued before the popup, so the summary refreshes first.
            MainThread.EnqueueAction(callback); //after update, reload the summary window for the new unlock to show
            MainThread.EnqueueAction(() => {
                if (newEmailCount > 0) {
                    UserInterface.ShowPopup(string.Format(Translation.Get("emailbox.available_new"), newEmailCount));
                }
            });
        } //end func



        public static void UnlockRoomsAfterDetermingRoute(Chatroom chatroom, Script cloudScript, Action callback)
        {
            // Sets the route first so that the available-room query below reflects it.
            Route.SetRouteFromCheckpoint(Player, chatroom, cloudScript);



            var newChatrooms = new List<Chatroom>(ListResolver.GetAvailableChatrooms(false, true)); //in new logic, we ignore secret episodes


            ForceParticipationScriptsAfterRoute(newChatrooms);
			Player.CurrentSaveState.TryClearChatTimestamps();
			// Scripts are stored only after the save state has been stored, and the callback runs
			// after both.
			Player.StoreSaveState(() => {
				Player.StoreScripts(callback);
			});
          
        } //end func



        public static void UnlockAfterEnding(string type, Action callback)
        {
            if (Player != null) {
				UserInterface.ShowAndGetSoftLoadingView(Translation.Get("general.processing"));

                // The unlock flag is applied to the reloaded user; the save is started, and the
                // callback is queued at once without waiting for the save to finish.
                Player.ReloadRemoteUserAsync((User newUser) => {
                    Player.User = newUser;
                    Player.User.SetAfterEnding(type);
                    Player.SaveAsync<User>(Player.User);
                    MainThread.EnqueueAction(callback); //after update, reload the summary window for the new unlock to show
                });
            }
        } //end func



        public static void UnlockSecretEpisode(string type, int index, Action callback = null)
        {
            if (Player != null) {
				UserInterface.ShowAndGetSoftLoadingView(Translation.Get("general.processing"));

                Player.ReloadRemoteUserAsync((User newUser) => {
                    Player.User = newUser;
                    Player.User.SetSecretEpisode(type, index);
                    Player.SaveAsync<User>(Player.User);
                    MainThread.EnqueueAction(callback); //after update, reload the summary window for the new unlock to show
                });
            }
        } //end func



        /// <summary>
        /// Adds one purchased slot to the reloaded user; a failed save asks to retry and repeats
        /// the reload and increment on the next attempt.
        /// </summary>
        public static void UnlockSaveSlot(Action successCallback)
        {
            if (Player != null) {
                Player.ReloadRemoteUserAsync((User newUser) => {
                    Player.User = newUser;
                    Player.User.SSPurchased += 1;
                    Player.SaveAsync<User>(Player.User, successCallback, () => {
                        UserInterface.ShowRetryPopup(Translation.Get("general.error_network"), () => {
                            UnlockSaveSlot(successCallback);
                        });
                    });
                });
            }
        } //end func


        /// <summary>
        /// Turns on deep story mode and subtracts hgCost from the reloaded balance in a single
        /// save; success runs through the SaveAsync callback.
        /// </summary>
        public static void UnlockDeepStoryMode(int hgCost, Action successCallback)
        {
            if (Player != null) {
                Player.ReloadRemoteUserAsync((User newUser) => {
                    Player.User = newUser;
                    Player.User.DS = true;
                    Player.User.Hourglass -= hgCost;
                    Player.SaveAsync<User>(Player.User, successCallback);
                });
            }
        } //end func
        /* -------------------- Unlocks -------------------- */




		public static bool HasUnpassedCheckpoint()
        {
			var chatrooms = ListResolver.GetAvailableChatrooms(false, true);

			bool result = false;
			foreach (var room in chatrooms) {
				if (room.HasRouteCheckpoint() == true) {
					
					Script cloudScript = Player.GetCloudScriptByChatroom(room);
					if (cloudScript == null) {
						result = true;
						break;
					} //end if

					if (cloudScript.HasPassedCheckpoint == false) {
						result = true;
						break;
					} //end if

				} //end if
			} //end for
            return result;
		} //end func


        /// <summary>
        /// CT holds one digit per NPC in fixed positions 0 to 4; e.g. CT "01000" and the second NPC
        /// constant read '1' and return true.
        /// </summary>
        public static bool HasPurchasedCallTicketFor(string npc)
        {
            bool result = false;
            if(Player != null) {
                char value = '0';
                string cT = Player.User.CT;
    			// Any length other than 5, or an unknown NPC, leaves value at '0', which parses to
    			// 0 and returns false.
    			if (cT.Length == 5) {
    				if (npc == Constants.NAMES.JUMIN) {
    					value = cT[0];
    				} else if (npc == Constants.NAMES.ZEN) {
    					value = cT[1];
    				} else if (npc == Constants.NAMES.SEVEN) {
    					value = cT[2];
    				} else if (npc == Constants.NAMES.YOOSUNG) {
    					value = cT[3];
    				} else if (npc == Constants.NAMES.JAEHEE) {
    					value = cT[4];
    				}
    			}
    			int parsedValue;
    			bool parseResult = int.TryParse(string.Empty + value, out parsedValue);
    			if (parseResult) {
    				result = parsedValue == 1;
                }
            }



            return result;
        } //end func



        /* -------------------- AWS Store -------------------- */
        public static void AddProductByTransaction(VoxelBusters.NativePlugins.BillingTransaction transaction, Action successAction)
        {
            // The product identifier selects the grant, and the transaction identifier is passed
            // on as the receipt.
            var id = transaction.ProductIdentifier;
            var receipt = transaction.TransactionIdentifier;

            // The hourglass, calling card and chat speed checks are separate if chains, each
            // testing the same id; an id matching none of them grants nothing and never calls
            // successAction.
            if(id == Constants.IN_APP.HOURGLASS.IDENTIFIER.THIRTY_HOURGLASS) {
                Player.UpdateHourGlasses(30, Constants.LOGGLY.ACTION.IN_APP.PURCHASED_HOURGLASSES, id, successAction, receipt);
            }
            else if (id == Constants.IN_APP.HOURGLASS.IDENTIFIER.ONE_HUNDRED_HOURGLASS) {
                Player.UpdateHourGlasses(100, Constants.LOGGLY.ACTION.IN_APP.PURCHASED_HOURGLASSES, id, successAction, receipt);
            }
            else if (id == Constants.IN_APP.HOURGLASS.IDENTIFIER.THREE_HUNDRED_HOURGLASS) {
                Player.UpdateHourGlasses(300, Constants.LOGGLY.ACTION.IN_APP.PURCHASED_HOURGLASSES, id, successAction, receipt);
            }
            else if (id == Constants.IN_APP.HOURGLASS.IDENTIFIER.ONE_THOUSAND_HOURGLASS) {
                Player.UpdateHourGlasses(1000, Constants.LOGGLY.ACTION.IN_APP.PURCHASED_HOURGLASSES, id, successAction, receipt);
            }
            else if (id == Constants.IN_APP.HOURGLASS.IDENTIFIER.TWO_THOUSAND_HOURGLASS) {
                Player.UpdateHourGlasses(2000, Constants.LOGGLY.ACTION.IN_APP.PURCHASED_HOURGLASSES, id, successAction, receipt);
            }



            if(id == Constants.IN_APP.CALLING_CARD.IDENTIFIER.EVERYONE_CALLING_CARD) {
                // The all-NPC card passes a null NPC and true for the last argument, unlike the
                // single-NPC cards.
                Player.UnlockCallingCardByNpc(null, id, successAction, receipt, true);
            }
			else if(id == Constants.IN_APP.CALLING_CARD.IDENTIFIER.JUMIN_CALLING_CARD) {
                Player.UnlockCallingCardByNpc(Constants.NAMES.JUMIN, id, successAction, receipt, false);
            }
            else if(id == Constants.IN_APP.CALLING_CARD.IDENTIFIER.ZEN_CALLING_CARD) {
                Player.UnlockCallingCardByNpc(Constants.NAMES.ZEN, id, successAction, receipt, false);
            }
            else if(id == Constants.IN_APP.CALLING_CARD.IDENTIFIER.SEVEN_CALLING_CARD) {
                Player.UnlockCallingCardByNpc(Constants.NAMES.SEVEN, id, successAction, receipt, false);
            }
            else if(id == Constants.IN_APP.CALLING_CARD.IDENTIFIER.YOOSUNG_CALLING_CARD) {
                Player.UnlockCallingCardByNpc(Constants.NAMES.YOOSUNG, id, successAction, receipt, false);
            }
            else if(id == Constants.IN_APP.CALLING_CARD.IDENTIFIER.JAEHEE_CALLING_CARD) {
                Player.UnlockCallingCardByNpc(Constants.NAMES.JAEHEE, id, successAction, receipt, false);
            }



            if (id == Constants.IN_APP.MAX_CHAT_SPEED.IDENTIFIER) {
                Player.UnlockMaxChatSpeed(id, successAction, receipt);
            }
        } //end func
        /* -------------------- AWS Store -------------------- */


		public static void MarkUserAsUnbanChecked()
		{
			if (Player != null) {
				// Increments the counter on the local user and saves it without reloading the
				// remote user first.
				Player.User.UBANC += 1;
				Player.SaveAsync<User>(Player.User);
			}
		} //end func



        /* -------------------- Logic -------------------- */
        static void ForceParticipationScriptsAfterRoute(List<Chatroom> chatrooms)
        {
            // Finishes what UnlockNextDay started when a checkpoint held rooms back; it does
            // nothing unless HasUnopenedChatrooms is set.
            if (Player == null)
            {
                return;
            } //end if

            SaveState currentSaveState = Player.CurrentSaveState;
            if (currentSaveState.HasUnopenedChatrooms == false) {
                return;
            }

            //default case; the chatrooms are new, but were not eligible because checkpoint was not passed....skip after checkpoint and unlock
            DateTime stopDate = Tracker.GetLocalGameTime().AddHours(12);
            if (currentSaveState.UnopenedCheckpointTime != null) {
                stopDate = Tracker.ConvertUtcToLocalTime(currentSaveState.UnopenedCheckpointTime); //the actual checkpoint time, but no manipulate here...keep it the same
            }
            // No checkpoint stop here, since the route is now known; only the stop time limits
            // which rooms get scripts.
            ForceParticipationNewScripts(chatrooms, false, stopDate);



            // The flag and time are reset so that a second route decision does not force the same
            // rooms again.
            currentSaveState.HasUnopenedChatrooms = false; 
            currentSaveState.UnopenedCheckpointTime = string.Empty; 
        } //end func



        //unlocking new days will force particiaption of new scripts!
		static void ForceParticipationNewScripts(List<Chatroom> chatrooms, bool stopAtCheckpoint, DateTime? stopDate = null)
		{
			foreach (var room in chatrooms) {
				//ignore any ss after the actual clicked new day
				bool timeIsSafe = true;
				// With no stopDate every room passes; otherwise the room's start, converted
				// against the game start time, must not be after stopDate.
				if (stopDate != null) {
                    var startTime = Manager.GetGameLocalStartTime();
                    var roomTime = room.ConvertStartTimeToDate(startTime, false);
					timeIsSafe = stopDate != null && roomTime <= stopDate;
				}

                //dialogue or nondialogue type
                Script cloudScript = Player.GetCloudScriptByChatroom(room);
				// Rooms that already have a cloud script are left alone; only missing scripts are
				// created.
				if (cloudScript == null) {
                    //ignore any day skip after next unless manual (heart) load
					if (timeIsSafe) {
						DialogueScriptSystem.CreateDialogueScriptIfNeeded(room.ArchiveScript.Name, true, true, room);
					}
				}

				//stop on the next cluster
				if (stopAtCheckpoint && room.HasRouteCheckpoint()) {
					break;
				}
            } //end for loop
		} //end func


        /// <summary>
        /// Returns the rooms in the right list that the left list lacks, in right-list order;
        /// Contains uses the rooms' equality, and each item is checked against the whole left list.
        /// </summary>
        static List<Chatroom> FilterRightOuterRooms(List<Chatroom> leftChatrooms, List<Chatroom> rightChatrooms)
		{
			List<Chatroom> uniqueChatrooms = new List<Chatroom>();
			foreach (var item in rightChatrooms) {
				if (!leftChatrooms.Contains(item)) {
					uniqueChatrooms.Add(item);
				}
			} //end for
			return uniqueChatrooms;
		} //end func
        /* -------------------- Logic -------------------- */
    } //end Manager
}
