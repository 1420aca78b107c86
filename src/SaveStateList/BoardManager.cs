/*
 * Builds the scrolling list of save slots for either saving or loading, chosen by the static
 * STATE. In save mode every slot from 1 to the slot count appears. Each is an overwrite slot when
 * a save exists, a new-save slot when within the purchased count, or a locked slot bought with
 * hourglasses. In load mode only existing saves appear, and hourglasses are charged after the save
 * data is applied. Each finished save, overwrite or delete rebuilds the whole list through
 * RefreshList.
 */
namespace Mystic.SaveStateList {
  using System;
  using System.Linq;
  using System.Collections.Generic;
  using UnityEngine;
  using UnityEngine.UI;
  using UnityEngine.Events;
  using Amazon.CognitoIdentity;
  using Amazon.DynamoDBv2.Model;

  using Mystic.Board;
  using Mystic.Threading;
  using Mystic.Config;
  using Mystic.Cloud.Save;
  using Mystic.Control;
  using Mystic.Component;
  using Manager = Mystic.Cloud.Manager;
  using Mystic.Cloud.Client;
  using Mystic.SaveStateList.Component;
  using Mystic.Localization;
  using Mystic.Layout;

  public class BoardManager : BaseScroll {
    public GameObject stateSlot;
    public Text backupDataDateTime;
    public Text backupDescription;
    public Button backupButton;

    /// <summary>
    /// Being static, it outlives scene loads, so whatever set it last decides the mode of the next
    /// list.
    /// </summary>
    public static string STATE = Constants.SAVE_STATE.SAVE;

    public void BackToSettings() {
      Audio.StartSfx(Constants.AUDIO.SFX.DIGI_COWBELL);
      // Returns to mode select only when the stored referring level names it; any other value,
      // including a missing key read as an empty string, goes to settings.
      if (PlayerPrefs.GetString(Constants.SETTING.PREFS.REFERRING_LEVEL) == Constants.LEVELS.MODE_SELECT) {
        Level.LoadScene(Constants.LEVELS.MODE_SELECT, false);
      } else {
        Level.LoadScene(Constants.LEVELS.SETTING, false);
      }
    }

    private void Awake() {
      // The shared back action is pointed at BackToSettings so it leaves this scene the same way
      // as the back button.
      MainThread.backToPreviousSceneAction = delegate () {
        BackToSettings();
      };

			BasePanel basePanel = GameObject.FindObjectOfType<BasePanel>();
      if (STATE == Constants.SAVE_STATE.SAVE) {
				// Guest accounts are recognised by a qualifier in the email, and the warning text
				// is split into lines after every period.
				if (Manager.Player.User.Email.Contains(Constants.DEVICE.GUEST_QUALIFIER)) {
					UserInterface.ShowPopup(Translation.Get("login.play_guest_warning").Replace(".", ".\n"));
				}
        basePanel.SetTitleBannerTextImage(Constants.TITLE_BANNER.SAVE);
      } else {
        basePanel.SetTitleBannerTextImage(Constants.TITLE_BANNER.LOAD);
      }
    }

    private void Start() {
      // Read before RefreshList adds any slot, so it is the content's empty height.
      initialOffset = scrollContent.GetComponent<RectTransform>().rect.height;
      RefreshList(false);
    }

    #region IL
    private void AddLoadChild(SaveState saveState) {
      StateSlot stateSlot = AddChild(saveState);

      int hgCost = Constants.PRICE.LOAD_HG_PRICE;
      // PrepareLoadTime runs once while the slot is built, so the load day shown in the popup is
      // fixed then, not when the slot is tapped.
      int loadDay = saveState.PrepareLoadTime();
      string loadNotice = "저장시간과 로드 시간의 차이가 다음과 같이 발생합니다. 시간 간격에 따라 부재 대화나 부재중 전화가 와 있을 수도 있습니다. 계속합니까?\n\n저장시간 : {0}\n\n로드시간 : {1}";
      if (Locality.GetLanguage() == Constants.LOCALE.ENGLISH) {
        loadNotice =
          "There is a difference between the save time and the present time. It may cause missed conversations or phone calls during the time gap. Would you like to continue?\n\nSave Time : {0}\n\nLoad Time : {1}";
      }

      stateSlot.SetMainButtonAction(delegate () {
        UserInterface.ShowPopup(
          string.Format(loadNotice,
            saveState.GetPrettyLoadSaveTime(), saveState.GetPrettyLoadLoadTime(loadDay), hgCost),
          delegate () {
            Extra.ExtraMode = false;
            SoftLoadingView softLoadingView = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.load_data"));
            // Steps run in order: load the main scene for the save's route, check the hourglass
            // balance, apply the save data, then spend the hourglasses. Only after that are the
            // next-day flag cleared and the main menu loaded. The second callback given to
            // CanConsumeHourglasses removes the soft loading view.
            Level.LoadMainSceneAfterLoad(delegate() {
              Manager.CanConsumeHourglasses(hgCost, delegate() {
                Manager.Player.LoadSaveStateData(saveState, delegate() {
                  Manager.ConsumeHourglasses(hgCost, null, delegate() {
                    // Local제거값
                    if (PlayerPrefs.HasKey(Constants.SETTING.PREFS.TRY_BUY_NEXT_DAY)) {
                      PlayerPrefs.DeleteKey(Constants.SETTING.PREFS.TRY_BUY_NEXT_DAY);
                    }

                    Level.LoadScene(Constants.LEVELS.MAIN_MENU);
                    Tray.RefreshHeartHourglassDisplayValues();
                  }, null, true);
                });
              }, delegate() {
                softLoadingView.Oblirerate();
              });
            }, saveState.Route);
          }, null, hgCost);
      });
    }
     
    private void AddOverwriteSaveChild(SaveState saveState) {
      StateSlot stateSlot = AddChild(saveState);

      if (Manager.Player != null) {
        // A current save whose game start timestamp is zero or less counts as having no game to
        // save, so the slot only shows a notice.
        if (Manager.Player.CurrentSaveState.GameStartTimestamp <= 0) {
            stateSlot.SetMainButtonAction(delegate () {
              UserInterface.ShowPopup("No save data!");
            });
        } else {
          stateSlot.SetMainButtonAction(delegate () {
            UserInterface.ShowPopup(
              string.Format(Translation.Get("save_state.overwrite"), saveState.Index),
              delegate () {
              // Elapsed days are computed when the player confirms, not when the slot is built.
              Manager.Player.OverwriteExistingSaveStateData(saveState, Manager.CalculateElapsedDays(true), delegate () {
                RefreshList(true);
              });
            });
          });
        }
      } else {
        stateSlot.SetMainButtonAction(delegate () {
          UserInterface.ShowPopup("No player save data!");
        });
      }
    }

    private void AddNewSaveChild(int index) {
      StateSlot stateSlot = AddChild(null);

      // Slots numbered up to the purchase count are usable and higher ones are locked; with a
      // purchase count of 3, slot 3 can be saved and slot 4 shows the lock.
      int max = Manager.GetSaveStatePurchaseCount();
      int hgNeeded = Constants.HOURGLASS_COST.SAVE_STATE.UNLOCK_SLOT;

      if (index <= max) {
        if (Manager.Player != null) {
          if (Manager.Player.CurrentSaveState.GameStartTimestamp <= 0) {
            stateSlot.SetMainButtonAction(delegate () {
              UserInterface.ShowPopup("No save data!");
            });
          } else {
            stateSlot.SetMainButtonAction(delegate () {
              UserInterface.ShowPopup(
                string.Format(Translation.Get("save_state.save"), index),
                delegate () {
                Manager.Player.StoreNewSaveStateData(index, Manager.CalculateElapsedDays(true), delegate () {
                  RefreshList(true);
                });
              });
            });
          }
        } else {
          stateSlot.SetMainButtonAction(delegate () {
            UserInterface.ShowPopup("No player save data!");
          });
        }
      } else {
        stateSlot.SetLockedButtonAction(delegate () {
          UserInterface.ShowPopup(
            string.Format(Translation.Get("save_state.buy_save_slot"), hgNeeded),
            delegate () {
            // The purchase goes ahead only while fewer slots have been bought than exist. On
            // success the list scene reloads in save mode so the new slot shows as open, and the
            // other callback closes the loading view.
            if (Manager.Player.User.SSPurchased < Constants.SAVE_STATE.SLOT_COUNT) {
              SoftLoadingView softLoading = UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.save_data"));
              Manager.ConsumeHourglasses(hgNeeded, Constants.LOGGLY.ACTION.HOURGLASS.UNLOCK_SAVE_SLOT, delegate() {
                Level.LoadSaveStateList(Constants.SAVE_STATE.SAVE, false);
              }, delegate() {
                softLoading.CloseDown();
              }, incSSPurchased: true);
            }
          }, null, hgNeeded);
        });
      }
    }

    private StateSlot AddChild(SaveState saveState) {
      // Each slot is a fresh copy of the prefab, parented under the scroll content without keeping
      // its world position and queued in children for the base scroll's bookkeeping.
      GameObject stateSlotGO = Instantiate(stateSlot);
      StateSlot stateSlotComp = stateSlotGO.GetComponent<StateSlot>();
      stateSlotComp.SetDataFromCloudSave(saveState);

      stateSlotGO.transform.SetParent(scrollContent.transform, false);
      
      children.Enqueue(stateSlotGO);

      // Empty slots get no trash action, since there is nothing to delete.
      if (saveState != null) {
        stateSlotComp.SetTrashButtonAction(delegate () {
          UserInterface.ShowPopup(
            string.Format(Translation.Get("save_state.delete"), saveState.Index),
            delegate () {
            Manager.Player.DeleteExistingSaveState(saveState, delegate () {
              RefreshList(true);
            });
          });
        });
      }

      return stateSlotComp;
    }

    private void RefreshList(bool showPopup) {
      // Resetting the offset and removing the old slots first keeps each rebuild from stacking on
      // the previous list.
      totalOffset = 0.0f;

      UserInterface.RemoveAllChildren(scrollContent.transform);

      if (showPopup) {
        UserInterface.ShowPopup(Translation.Get("save_state.Saved"));
      }

      Dictionary<int, SaveState> stateMap = Manager.GetSaveStateMap();
      // Save mode walks the fixed slot numbers 1 through SLOT_COUNT, while load mode walks only
      // the keys in the map, so empty slots never appear when loading.
      if (STATE == Constants.SAVE_STATE.SAVE) {
        foreach (int i in Enumerable.Range(1, Constants.SAVE_STATE.SLOT_COUNT)) {
          if (stateMap.ContainsKey(i)) {
            AddOverwriteSaveChild(stateMap[i]);
          } else {
            AddNewSaveChild(i);
          }
        }
      } else {
        foreach (KeyValuePair<int, SaveState> state in stateMap) {
          AddLoadChild(state.Value);
        }
      }

      ResizeScrollRect();
    }
    #endregion
  }
}
