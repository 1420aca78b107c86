/*
 * Fills one save-slot row either from a save state or as an empty slot, and wires its buttons.
 * Each setter returns the slot for chaining. The main and trash setters replace earlier listeners,
 * and the main button plays a blip sound before running its action.
 */
namespace Mystic.SaveStateList.Component {
  using System;
  using UnityEngine;
  using UnityEngine.UI;
  using UnityEngine.Events;

  using Manager = Mystic.Cloud.Manager;
  using Mystic.Cloud.Save;
  using Mystic.Control;
  using Mystic.Config;
  using Mystic.Layout;
	using Mystic.SpriteControl;
  using Mystic.Localization;


  public class StateSlot : MonoBehaviour {
    public Button mainButton;
    public Button trashButton;
    public Image npcImage;
    public Text slotName;
    public Text descriptionText;
    public Text timeText;
    public Button lockContainerButton;

    public StateSlot SetDataFromCloudSave(SaveState saveState = null) {
      if (saveState != null) {
        npcImage.sprite = SaveStateList.GetProfileSlotSprite(saveState.Route);
        slotName.text = saveState.GetName();
        // Save names may carry a {0} placeholder, which is filled with the player's user name.
        if (slotName.text.Contains("{0}")) {
          slotName.text = slotName.text.Replace("{0}", Manager.Player.User.Name);
        }

        descriptionText.text = "Today : " + saveState.GetPrettyDay();
        timeText.text = saveState.GetPrettySaveTime();
      } else {
        // Empty slots ask for the profile sprite with an empty route.
        npcImage.sprite = SaveStateList.GetProfileSlotSprite(string.Empty);
        slotName.text = "Empty Slot";
        descriptionText.text = "If you want to save, tap an empty slot.";
        descriptionText.text = Translation.Get("savestatelist.save_slot");
        timeText.text = "--/-- --:--";
      }

      return this;
    }

    public StateSlot SetMainButtonAction(Action action) {
      mainButton.onClick.RemoveAllListeners();
      mainButton.onClick.AddListener(delegate() {
        Audio.StartSfx(Constants.AUDIO.SFX.DIGI_BLIP_NOTE);
        action();
      });

      return this;
    }

    public StateSlot SetTrashButtonAction(Action action) {
      trashButton.onClick.RemoveAllListeners();
      trashButton.onClick.AddListener(delegate() {
        action();
      });

      return this;
    }

    public StateSlot SetLockedButtonAction(Action action) {
      // Locking disables the main button and shows a lock overlay button that runs the action
      // instead. Nothing here re-enables them, so a locked slot stays locked until the list is
      // rebuilt.
      mainButton.interactable = false;
      lockContainerButton.gameObject.SetActive(true);
      lockContainerButton.onClick.RemoveAllListeners();
      lockContainerButton.onClick.AddListener(delegate() {
        action();
      });

      return this;
    }
  }
}
