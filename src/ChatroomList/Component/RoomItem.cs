/*
 * Builds one entry in a chat room list and keeps two parallel layouts in step: a full-size bubble
 * and a small bubble, each with its own participant row, line image, time and title. Every setter
 * returns the same item so callers can chain them. SetButtonState picks the sprite state and may
 * lock the item by clearing activeState, which SetButtonAction then reads, so the state has to be
 * set before the action. SetImages and SetSmallImages name each new icon from timeText, so the
 * time is best set first.
 */
using Mystic.Chat.Command;
using Mystic.Cloud;
using Mystic.Cloud.Save;
using Mystic.Config;
using Mystic.Localization;
using UnityEngine;
using UnityEngine.UI;
using Mystic.SpriteControl;
using Fiddler = Mystic.Chat.Command.Fiddler;

namespace Mystic.ChatroomList.Component
{
  public class RoomItem : MonoBehaviour
  {
        public GameObject participantsContainer;
        public Button participableButton;
        public Image triangleLineImage;
        public Button bubbleButton;
        
        //Time text displayed ON the item
        public Text timeText;
        public Text titleText;

        /// <summary>
        /// The s-prefixed fields are the small layout's counterparts of the fields above; the
        /// setters write to both sets so the two layouts show the same content.
        /// </summary>
        public GameObject sParticipantsContainer;
        public Image sTriangleLineImage;
        public Button sBubbleButton;
        public Text sTimeText;
        public Text sTitleText;

        /// <summary>
        /// Starts true and is cleared only by SetAsInactive; nothing in this class sets it back, so
        /// a locked item never gets click listeners again.
        /// </summary>
        private bool activeState = true;

        public RoomItem SetTimeText(string text)
        {
            timeText.text = text;
            sTimeText.text = text;
            return this;
        }

        /// <summary>
        /// Each layout's title goes through the same two steps: username insertion into the raw
        /// text, then the English substitution.
        /// </summary>
        public RoomItem SetTitleText(string text)
        {
            titleText.text = Fiddler.Basic.InsertUsername(text);
            titleText.text = textTemporaryTranslation(titleText.text);
            
            sTitleText.text = Fiddler.Basic.InsertUsername(text);
            sTitleText.text = textTemporaryTranslation(sTitleText.text);
            return this;
        }

        /// <summary>
        /// Picks one of three background and line looks. With previousDayFinished false the item is
        /// always locked. Otherwise the checks run in order: a script with ForceAvailable plus a
        /// seen previous room gives AVAILABLE, then roomSeen gives SEEN, then previousRoomSeen
        /// gives AVAILABLE, else LOCKED. Example: day finished, room unseen, previous room seen and
        /// a null script reach the third check and give AVAILABLE.
        /// </summary>
        public RoomItem SetButtonState(Script cloudScript, bool roomSeen, bool previousRoomSeen, bool previousDayFinished)
        {
            if (previousDayFinished)
            {
                // Checked before roomSeen, so a force-available script shows the available look
                // even for a room already seen.
                if (cloudScript != null && cloudScript.ForceAvailable && previousRoomSeen)
                {
                    bubbleButton.image.sprite = SpriteControl.ChatroomList.GetRoomBackgroundSprite(Mystic.Config.Constants.CHATROOM.ROOMITEM_BACKGROUND.AVAILABLE);
                    triangleLineImage.sprite = SpriteControl.ChatroomList.GetRoomLineSprite(Mystic.Config.Constants.CHATROOM.ROOMITEM_BACKGROUND.AVAILABLE);

                    // The small layout takes its background from the small-sprite getter but
                    // reuses the full-size line sprite.
                    sBubbleButton.image.sprite = SpriteControl.ChatroomList.GetSmallRoomBackgroundSprite(Mystic.Config.Constants.CHATROOM.ROOMITEM_BACKGROUND.AVAILABLE);
                    sTriangleLineImage.sprite = SpriteControl.ChatroomList.GetRoomLineSprite(Mystic.Config.Constants.CHATROOM.ROOMITEM_BACKGROUND.AVAILABLE);
                }
                else if (roomSeen)
                {
                    bubbleButton.image.sprite = SpriteControl.ChatroomList.GetRoomBackgroundSprite(Mystic.Config.Constants.CHATROOM.ROOMITEM_BACKGROUND.SEEN);
                    triangleLineImage.sprite = SpriteControl.ChatroomList.GetRoomLineSprite(Mystic.Config.Constants.CHATROOM.ROOMITEM_BACKGROUND.SEEN);

                    sBubbleButton.image.sprite = SpriteControl.ChatroomList.GetSmallRoomBackgroundSprite(Mystic.Config.Constants.CHATROOM.ROOMITEM_BACKGROUND.SEEN);
                    sTriangleLineImage.sprite = SpriteControl.ChatroomList.GetRoomLineSprite(Mystic.Config.Constants.CHATROOM.ROOMITEM_BACKGROUND.SEEN);
                }
                else if (previousRoomSeen)
                {
                    bubbleButton.image.sprite = SpriteControl.ChatroomList.GetRoomBackgroundSprite(Mystic.Config.Constants.CHATROOM.ROOMITEM_BACKGROUND.AVAILABLE);
                    triangleLineImage.sprite = SpriteControl.ChatroomList.GetRoomLineSprite(Mystic.Config.Constants.CHATROOM.ROOMITEM_BACKGROUND.AVAILABLE);

                    sBubbleButton.image.sprite = SpriteControl.ChatroomList.GetSmallRoomBackgroundSprite(Mystic.Config.Constants.CHATROOM.ROOMITEM_BACKGROUND.AVAILABLE);
                    sTriangleLineImage.sprite = SpriteControl.ChatroomList.GetRoomLineSprite(Mystic.Config.Constants.CHATROOM.ROOMITEM_BACKGROUND.AVAILABLE);
                }
                else
                {
                    bubbleButton.image.sprite = SpriteControl.ChatroomList.GetRoomBackgroundSprite(Mystic.Config.Constants.CHATROOM.ROOMITEM_BACKGROUND.LOCKED);
                    triangleLineImage.sprite = SpriteControl.ChatroomList.GetRoomLineSprite(Mystic.Config.Constants.CHATROOM.ROOMITEM_BACKGROUND.LOCKED);

                    sBubbleButton.image.sprite = SpriteControl.ChatroomList.GetSmallRoomBackgroundSprite(Mystic.Config.Constants.CHATROOM.ROOMITEM_BACKGROUND.LOCKED);
                    sTriangleLineImage.sprite = SpriteControl.ChatroomList.GetRoomLineSprite(Mystic.Config.Constants.CHATROOM.ROOMITEM_BACKGROUND.LOCKED);
                    // Locking also disables both buttons and clears activeState, which stops later
                    // SetButtonAction calls from attaching a listener.
                    SetAsInactive();
                }
            }
            else
            {
                bubbleButton.image.sprite = SpriteControl.ChatroomList.GetRoomBackgroundSprite(Mystic.Config.Constants.CHATROOM.ROOMITEM_BACKGROUND.LOCKED);
                triangleLineImage.sprite = SpriteControl.ChatroomList.GetRoomLineSprite(Mystic.Config.Constants.CHATROOM.ROOMITEM_BACKGROUND.LOCKED);

                sBubbleButton.image.sprite = SpriteControl.ChatroomList.GetSmallRoomBackgroundSprite(Mystic.Config.Constants.CHATROOM.ROOMITEM_BACKGROUND.LOCKED);
                sTriangleLineImage.sprite = SpriteControl.ChatroomList.GetRoomLineSprite(Mystic.Config.Constants.CHATROOM.ROOMITEM_BACKGROUND.LOCKED);

                SetAsInactive();
            }

            return this;
        }

        /// <summary>
        /// Appends one thumbnail per participant to participantsContainer, then one per late
        /// participant when roomSeen is set, and finally the player's profile photo when plyerJoin
        /// is set. Late participants sit inside the participants null check, so a null participants
        /// array skips them as well. Existing icons are never removed here, so repeated calls keep
        /// adding.
        /// </summary>
        public RoomItem SetImages(string[] participants, string[] lateParticipants, bool plyerJoin, bool roomSeen)
        {
            if(participants != null)
            {
                for (int i = 0; i < participants.Length; i++)
                {
                    // Names are built from the current time text and the loop index; the
                    // late-participant loop restarts at 0, so two icons can share a name.
                    GameObject newImageObject = new GameObject("Room " + timeText.text + " - " + i);
                    Image newImage = newImageObject.AddComponent<Image>();
                    newImage.sprite = Mystic.SpriteControl.General.ResolveNpcThumbnail(participants[i]);
                    // Passing false keeps the icon's local layout values rather than its world
                    // position under the new parent.
                    newImageObject.transform.SetParent(participantsContainer.transform, false);
                }

                if (roomSeen)
                {
                    for (int i = 0; i < lateParticipants.Length; i++)
                    {
                        GameObject newImageObject = new GameObject("Room " + timeText.text + " - " + i);
                        Image newImage = newImageObject.AddComponent<Image>();
                        newImage.sprite = Mystic.SpriteControl.General.ResolveNpcThumbnail(lateParticipants[i]);
                        newImageObject.transform.SetParent(participantsContainer.transform, false);
                    }
                }
            }

            if(plyerJoin)
            {
                GameObject newImageObject = new GameObject("Room " + timeText.text + " - player");
                Image newImage = newImageObject.AddComponent<Image>();
                // Only the player icon gets a LayoutElement in this layout, fixing its width at
                // 49; NPC icons take whatever size the container's layout gives them.
                newImageObject.AddComponent<LayoutElement>();
                newImage.GetComponent<LayoutElement>().minWidth = 49;
                newImage.GetComponent<LayoutElement>().preferredWidth = 49;
                newImage.sprite = Manager.GetProfilePhoto();
                newImageObject.transform.SetParent(participantsContainer.transform, false);
            }

            return this;
        }

        /// <summary>
        /// Same order as SetImages but for the small layout: NPC icons get a LayoutElement 35 wide,
        /// the player icon 49 wide, and the late-participant loop runs whenever roomSeen is true,
        /// independent of the participants null check.
        /// </summary>
        public RoomItem SetSmallImages(string[] participants, string[] lateParticipants, bool plyerJoin, bool roomSeen)
        {
            if (participants != null)
            {
                for (int i = 0; i < participants.Length; i++)
                {
                    GameObject newImageObject = new GameObject("Room " + timeText.text + " - " + i);
                    Image newImage = newImageObject.AddComponent<Image>();
                    newImageObject.AddComponent<LayoutElement>();
                    newImage.sprite = Mystic.SpriteControl.General.ResolveNpcThumbnail(participants[i]);
                    newImage.GetComponent<LayoutElement>().minWidth = 35;
                    newImage.GetComponent<LayoutElement>().preferredWidth = 35;
                    newImageObject.transform.SetParent(sParticipantsContainer.transform, false);
                }
            }

            if (roomSeen)
            {
                for (int i = 0; i < lateParticipants.Length; i++)
                {
                    GameObject newImageObject = new GameObject("Room " + timeText.text + " - " + i);
                    Image newImage = newImageObject.AddComponent<Image>();
                    LayoutElement layout = newImageObject.AddComponent<LayoutElement>();
                    newImage.sprite = Mystic.SpriteControl.General.ResolveNpcThumbnail(lateParticipants[i]);
                    layout.minWidth = 35;
                    layout.preferredWidth = 35;
                    newImageObject.transform.SetParent(sParticipantsContainer.transform, false);
                }
            }

            if (plyerJoin)
            {
                GameObject newImageObject = new GameObject("Room " + timeText.text + " - player");
                Image newImage = newImageObject.AddComponent<Image>();
                newImageObject.AddComponent<LayoutElement>();
                newImage.GetComponent<LayoutElement>().minWidth = 49;
                newImage.GetComponent<LayoutElement>().preferredWidth = 49;
                newImage.sprite = Manager.GetProfilePhoto();
                newImageObject.transform.SetParent(sParticipantsContainer.transform, false);
            }

            return this;
        }

        /// <summary>
        /// Old listeners on both bubbles are always cleared first, so a locked item ends with no
        /// click handler even if one was attached earlier; the new action is added only while
        /// activeState is true.
        /// </summary>
        public RoomItem SetButtonAction(UnityEngine.Events.UnityAction action)
        {
            bubbleButton.onClick.RemoveAllListeners();
            sBubbleButton.onClick.RemoveAllListeners();

            if (activeState)
            {
                bubbleButton.onClick.AddListener(action);
                sBubbleButton.onClick.AddListener(action);
            }

            return this;
        }

        /// <summary>
        /// Wraps action in a confirmation flow: clicking the participate button plays a sound and
        /// shows a popup with the hourglass cost, and confirming hands the cost and action to
        /// Manager.CanConsumeHourglasses. The button is shown for a forfeited script that is not
        /// force-available, or when there is no script and nextRoomAvailable is true.
        /// </summary>
        public RoomItem SetForceParticipateButtonAction(Script cloudScript, Chatroom chatroom, bool nextRoomAvailable,  System.Action action)
        {
            int hgNeeded = Constants.HOURGLASS_COST.CHAT.FORCE_PARTICIPATE;
            UnityEngine.Events.UnityAction unityAction = delegate
            {
                Control.Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_MARIMBA_HI_ON);
                Control.UserInterface.ShowPopup(string.Format(Translation.Get("chat.force_participate"), hgNeeded), delegate
                {
                    Manager.CanConsumeHourglasses(hgNeeded, action);
                }, null, hgNeeded);
            };

            if (cloudScript != null && !cloudScript.ForceAvailable && cloudScript.Forfeited)
            {
                // In both showing branches the full-size bubble is hidden and the small bubble
                // appears beside the participate button.
                bubbleButton.gameObject.SetActive(false);
                sBubbleButton.gameObject.SetActive(true);
                participableButton.gameObject.SetActive(true);

                participableButton.onClick.RemoveAllListeners();
                participableButton.onClick.AddListener(unityAction);
            }
            else if (nextRoomAvailable && cloudScript == null)
            {
                bubbleButton.gameObject.SetActive(false);
                sBubbleButton.gameObject.SetActive(true);
                participableButton.gameObject.SetActive(true);

                participableButton.onClick.RemoveAllListeners();
                participableButton.onClick.AddListener(unityAction);
            }
            else
            {
                participableButton.gameObject.SetActive(false);
            }

            // While the full-size bubble is visible the small one is hidden, so the two are not
            // shown together; after either showing branch bubbleButton is already off and the
            // small bubble stays on.
            if(bubbleButton.gameObject.activeSelf)
            {
                sBubbleButton.gameObject.SetActive(false);
            }

            return this;
        }

        /// <summary>
        /// Removes hover and press transitions and interaction from both bubbles so the locked
        /// sprite stays as set, and records the lock for SetButtonAction.
        /// </summary>
        private void SetAsInactive()
        {
            bubbleButton.transition = Selectable.Transition.None;
            bubbleButton.interactable = false;
            
            sBubbleButton.transition = Selectable.Transition.None;
            sBubbleButton.interactable = false;

            activeState = false;
        }

        /// <summary>
        /// Only in English, and only when the text contains the fixed Korean substring, returns
        /// titleText's current text with that substring swapped for the English spelling; otherwise
        /// returns the argument unchanged.
        /// </summary>
        private string textTemporaryTranslation(string text)
        {
            if (Locality.GetLanguage() == Constants.LOCALE.ENGLISH &&
                text.Contains("제희 씨"))
            {
                text = titleText.text.Replace("제희 씨", "Jaehee");
            }

            return text;
        }
    }
}
