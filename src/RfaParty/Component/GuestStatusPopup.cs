/*
 * Shows the end-of-party result popup. Show fills the localized labels and plays a sound. SetGrade
 * and SetDigitSprites set the grade badge and the two digit images, and each setter returns the
 * popup so calls can be chained. The start button first saves the player's data. It then picks the
 * route ending script for the active chatroom, creates its dialogue script if needed and loads the
 * visual novel.
 */
namespace Mystic.RfaParty.Component {
  using UnityEngine;
  using UnityEngine.UI;
  using UnityEngine.Events;
  using TMPro;

  using Mystic.Archive;
  using Mystic.Config;
  using Manager = Mystic.Cloud.Manager;
  using Mystic.Cloud.Save;
  using Mystic.Control;
  using Mystic.ChatroomList;
  using Mystic.Localization;

  public class GuestStatusPopup : MonoBehaviour {
    public Button startPartyButton;
    public Image digitImage1;
    public Image digitImage2;
    public Image gradeImage;
    public Sprite[] gradeSprites;
    public TextMeshProUGUI result;
    public TextMeshProUGUI comment;
    public TextMeshProUGUI signText;

    public GuestStatusPopup Show() {
      gameObject.SetActive(true);
      result.text = Translation.Get("general.party_result");
      comment.text = Translation.Get("general.party_comment");
      signText.text = Translation.Get("chat.sign");
      Audio.StartSfx("music_glass_lo_prompt");
      return this;
    }

    /// <summary>
    /// Thresholds are checked from the top down, so the first match wins. 15 or more uses
    /// gradeSprites[0], 12–14 uses [1], 8–11 uses [2] and 4–7 uses [3]. Anything below 4, including
    /// zero or negative counts, uses [4], so gradeSprites must hold at least five sprites.
    /// </summary>
    public GuestStatusPopup SetGrade(int guestCount) {
      Sprite gradeSprite = null;
      if (guestCount >= 15) {
        gradeSprite = gradeSprites[0];
      } else if (guestCount >= 12) {
        gradeSprite = gradeSprites[1];
      } else if (guestCount >= 8) {
        gradeSprite = gradeSprites[2];
      } else if (guestCount >= 4) {
        gradeSprite = gradeSprites[3];
      } else {
        gradeSprite = gradeSprites[4];
      }
      gradeImage.sprite = gradeSprite;
      return this;
    }

    public GuestStatusPopup SetDigitSprites(Sprite sprite1, Sprite sprite2) {
      digitImage1.sprite = sprite1;
      digitImage2.sprite = sprite2;
      return this;
    }

    public GuestStatusPopup SetStartPartyAction(int guestCount) {
      // Clearing the listeners first keeps repeated calls from stacking several save-and-load
      // handlers on the same button.
      startPartyButton.onClick.RemoveAllListeners();
      startPartyButton.onClick.AddListener(delegate() {
        UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.save_data"));
        // Everything after the save runs in its callback, so the ending is decided and the scene
        // loaded only once SaveAsync calls back; the soft loading view stays up meanwhile.
        Manager.Player.SaveAsync(Manager.Player.LTGuest, delegate () {
          Chatroom chatroom = Chatroom.ActiveChatroom;
          Cloud.Client.Player player = Manager.Player;
          // The active chatroom is cast with as, so a chatroom that is not a Partyroom is passed
          // as null.
          Archive.Script archiveScript = Route.DetermineRouteEndingScript(player, chatroom as Partyroom);
          UserInterface.ShowLoadingView(player);

          if (archiveScript != null) {
            Loggly.LogNotice(Constants.LOGGLY.NOTICE.PARTY_VIEW, string.Format("rfa party visualnovel start : {0}", archiveScript.Name));
          }

          // Script creation finishes through a callback, which loads the visual novel with the
          // resulting save script, the ending's present file and name, and the chatroom's section.
          Cloud.SubManager.DialogueScriptSystem.CreateDialogueScriptIfNeeded(archiveScript.Name, false, false, chatroom, delegate(Cloud.Save.Script script) {
            Level.LoadVisualNovel(script, archiveScript.PresentFile, archiveScript.Name, chatroom.Section);
          });
        });
      });
      return this;
    }
  }
}
