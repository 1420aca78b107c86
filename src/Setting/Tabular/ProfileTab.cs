/*
 * Sets up the profile settings tab when Start runs. It fills localized labels, shows the VIP and
 * MX badges, and wires the chat bubble count buttons to a PlayerPrefs value. Only when a player is
 * loaded does it wire the rest: the photo change popup (bundled default pictures or an album pick
 * through the native photo arbiter), the rename popup, and the save and load list buttons. Every
 * photo change is sent through Cloud.Manager.SetProfilePhoto, and the default photo pref is set or
 * cleared to match the source of the picture.
 */
namespace Mystic.Setting.Tabular {

  using System;
  using DG.Tweening;
  using Mystic.Cloud;
  using Mystic.Component;
  using Mystic.Component.Tabular;
  using Mystic.Config;
  using Mystic.Control;
  using Mystic.Localization;
  using Mystic.Native;
  using Mystic.Native.Photo;
  using UnityEngine;
  using UnityEngine.UI;

  public class ProfileTab : BaseTab {

    public Native.Photo.Arbiter nativePhotoArbiter;
    public InputPopup nameInputPopup;
    public Button updateImageButton;
    public Button updateNameButton;
    public Button saveButton;
    public Button loadButton;
    public Text updateNameText;
    public Button lowBubbleCountButton;
    public Button mediumBubbleCountButton;
    public Button highBubbleCountButton;
    public Image lowButtonCheck;
    public Image mediumButtonCheck;
    public Image highButtonCheck;
    public GameObject imageChangePopup;
    public Image previewImage;
    public Image isVip;
    public Button defaultImageButton;
    public Button getPhotoImageButton;
    public Button confirmButton;
    public Text defaultText;
    public Text getPhotoText;
    public Text bubble_info_title;
    public Text bubble_info_comment;
    public Image isSuperSonic;

    /// <summary>
    /// Next bundled picture to apply, kept in 1..5 and formatted "D2", so 3 loads resource
    /// "PlayerProfile/03".
    /// </summary>
    private int picIndex = 1;

    void Start() {
      bubble_info_title.text = Translation.Get("general.bubble_info_title");
      bubble_info_comment.text = Translation.Get("general.bubble_info_comment");
      nameInputPopup.gameObject.SetActive(false);
      // The badge checks are skipped while no player is loaded.
      if (Cloud.Manager.Player != null && Cloud.Manager.Player.User.IsVIP) {
        isVip.gameObject.SetActive(true);
      }

      if (Cloud.Manager.Player != null && Cloud.Manager.Player.User.MX) {
        SetSuperSonicString();
        isSuperSonic.gameObject.SetActive(true);
      }

      SetupChatBubbleButtons();
      if (Cloud.Manager.Player != null) {
        if (updateNameText != null) {
          updateNameText.text = Cloud.Manager.GetPlayerName();
        }

        // Each time the popup opens, its three button listeners are cleared and added again, so
        // opening it several times never stacks duplicate handlers.
        updateImageButton.onClick.AddListener(() => {
          // The popup starts at zero scale and grows to full size over 0.3 seconds with OutBack
          // easing, which overshoots slightly before settling.
          imageChangePopup.transform.localScale = new Vector3(0f, 0f, 0f);
          imageChangePopup.transform.DOScale(1, .3f).SetEase(DG.Tweening.Ease.OutBack);
          imageChangePopup.SetActive(true);
          defaultText.text = Translation.Get("general.select_default_pics");
          getPhotoText.text = Translation.Get("general.select_photo_album");

          defaultImageButton.onClick.RemoveAllListeners();
          defaultImageButton.onClick.AddListener(() => {
            Audio.StartSfx(Constants.AUDIO.SFX.DIGI_BEEP_HI_LO, false);
            // Loads the current picIndex picture, stores its two-digit index as the default photo
            // pref, sends the sprite to the cloud and deletes the player's local profile photo
            // file.
            var texture = Resources.Load("PlayerProfile/" + picIndex.ToString("D2")) as Texture2D;
            previewImage.sprite = PhotoTexture.CreateSpriteFromTexture2D(texture);
            PlayerPrefs.SetString(Constants.SETTING.PREFS.DEFAULT_PROFILE_PHOTO, picIndex.ToString("D2"));
            Cloud.Manager.SetProfilePhoto(previewImage.sprite);
            Mystic.Native.Photo.Control.DeleteFromDisk(Cloud.Manager.Player.BuildLocalProfilePhotoPath());

            // Advances after applying, so taps cycle 01, 02 … 05, 01. With picIndex 5, "05" is
            // applied and 6 wraps back to 1.
            picIndex++;
            if (picIndex > 5) picIndex = 1;
          });

          getPhotoImageButton.onClick.RemoveAllListeners();
          getPhotoImageButton.onClick.AddListener(() => {
            // Passes the arbiter object's name and the method name "ReadSelectedImage" to the
            // native album picker.
            Mystic.Native.Manager.ChooseFromAlbum(nativePhotoArbiter.name, "ReadSelectedImage");
          });

          confirmButton.onClick.RemoveAllListeners();
          confirmButton.onClick.AddListener(() => {
            // Confirm saves whatever sprite the arbiter's preview currently holds, then hides the
            // popup.
            Cloud.Manager.SetProfilePhoto(nativePhotoArbiter.PreviewImage.sprite);
            imageChangePopup.SetActive(false);
          });
        });
        // An album image becomes the profile photo, and the default photo pref is deleted so no
        // bundled picture stays recorded as chosen.
        nativePhotoArbiter.ReadImageCallback = (Sprite sprite) => {
          Cloud.Manager.SetProfilePhoto(sprite);
          PlayerPrefs.DeleteKey(Constants.SETTING.PREFS.DEFAULT_PROFILE_PHOTO);
        };
        updateNameButton.onClick.AddListener(() => {
          nameInputPopup.labelText.text = Translation.Get("general.name_please");
          nameInputPopup.SetInputFieldText(Cloud.Manager.GetPlayerName());
          nameInputPopup.gameObject.SetActive(true);
        });
        // Empty names and names that differ from the current one only by case (such as "abc" for
        // "ABC") are ignored. Otherwise the label changes at once, and the soft loading view is
        // closed when the save reports back.
        nameInputPopup.OkCallback = (string newName) => {
          if (newName.Length > 0 && !Cloud.Manager.GetPlayerName().Equals(newName, StringComparison.OrdinalIgnoreCase)) {
            updateNameText.text = newName;
            Cloud.Manager.SavePlayerName(newName, () => {
              UserInterface.GetShownSoftLoadingView().CloseDown();
            });
          }
        };
        // Seeds the arbiter's preview with the player's current cloud profile photo.
        nativePhotoArbiter.SetPreviewSprite(Cloud.Manager.GetProfilePhoto());

        // Listeners are cleared first so that a repeated Start cannot add a second save or load
        // handler.
        saveButton.onClick.RemoveAllListeners();
        saveButton.onClick.AddListener(() => {
          Mystic.Control.Audio.StartSfx(Constants.AUDIO.SFX.DIGI_CHIME_DROP, false);
          Mystic.Control.Level.LoadSaveStateList(Constants.SAVE_STATE.SAVE);
        });

        loadButton.onClick.RemoveAllListeners();
        loadButton.onClick.AddListener(() => {
          Mystic.Control.Audio.StartSfx(Constants.AUDIO.SFX.DIGI_CHIME_DROP, false);
          Mystic.Control.Level.LoadSaveStateList(Constants.SAVE_STATE.LOAD);
        });
      }
    }

    /// <summary>
    /// Picks a fixed label by language, Korean or any other, instead of looking it up in
    /// Translation.
    /// </summary>
    void SetSuperSonicString() {
      Text supersonicMemberStatusText = isSuperSonic.GetComponentInChildren<Text>();
      if (Locality.GetLanguage() == Constants.LOCALE.KOREAN) {
        supersonicMemberStatusText.text = "채팅 슈퍼소닉 멤버";
      } else {
        supersonicMemberStatusText.text = "Supersonic RFA Member";
      }
    }

    void SetupChatBubbleButtons() {
      // Uses MEDIUM when no bubble count has been stored yet.
      var bubbleCount = PlayerPrefs.GetInt(Constants.SETTING.PREFS.CHAT.MAX_BUBBLES, Constants.CHAT.BUBBLE.QUANTITY.MEDIUM);
      SetBubbleCountChecks(bubbleCount);

      lowBubbleCountButton.onClick.AddListener(() => {
        PlayerPrefs.SetInt(Constants.SETTING.PREFS.CHAT.MAX_BUBBLES, Constants.CHAT.BUBBLE.QUANTITY.LOW);
        SetBubbleCountChecks(Constants.CHAT.BUBBLE.QUANTITY.LOW);
      });

      mediumBubbleCountButton.onClick.AddListener(() => {
        PlayerPrefs.SetInt(Constants.SETTING.PREFS.CHAT.MAX_BUBBLES, Constants.CHAT.BUBBLE.QUANTITY.MEDIUM);
        SetBubbleCountChecks(Constants.CHAT.BUBBLE.QUANTITY.MEDIUM);
      });

      highBubbleCountButton.onClick.AddListener(() => {
        PlayerPrefs.SetInt(Constants.SETTING.PREFS.CHAT.MAX_BUBBLES, Constants.CHAT.BUBBLE.QUANTITY.HIGH);
        SetBubbleCountChecks(Constants.CHAT.BUBBLE.QUANTITY.HIGH);
      });
    }

    /// <summary>
    /// Shows exactly one check mark for LOW, MEDIUM or HIGH. Any other value leaves all three marks
    /// as they were.
    /// </summary>
    void SetBubbleCountChecks(int bubbleCount) {
      if (bubbleCount == Constants.CHAT.BUBBLE.QUANTITY.LOW) {
        lowButtonCheck.gameObject.SetActive(true);
        mediumButtonCheck.gameObject.SetActive(false);
        highButtonCheck.gameObject.SetActive(false);
      }
      else if (bubbleCount == Constants.CHAT.BUBBLE.QUANTITY.MEDIUM) {
        lowButtonCheck.gameObject.SetActive(false);
        mediumButtonCheck.gameObject.SetActive(true);
        highButtonCheck.gameObject.SetActive(false);
      }
      else if (bubbleCount == Constants.CHAT.BUBBLE.QUANTITY.HIGH) {
        lowButtonCheck.gameObject.SetActive(false);
        mediumButtonCheck.gameObject.SetActive(false);
        highButtonCheck.gameObject.SetActive(true);
      }
    }
  }
}
