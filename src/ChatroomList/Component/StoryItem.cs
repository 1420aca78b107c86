/*
 * Sets up one story entry's button: an idle sprite with a shared hover and pressed sprite, a title
 * and a single click action, each setter returning the item for chaining. SetAsInactive greys the
 * button, stops interaction and shows the hourglass icon.
 */
namespace Mystic.ChatroomList.Component
{
    using UnityEngine;
    using UnityEngine.UI;
    using Cloud;
    using System;

    public class StoryItem : MonoBehaviour
    {
        public Button button;
        public Text titleText;
        public Image hourGlassImage;

        public StoryItem SetButtonSprites(Sprite idle, Sprite hover)
        {
            button.image.sprite = idle;

            // A fresh SpriteState leaves the other state sprites unset.
            SpriteState spriteState = new SpriteState();
            spriteState.highlightedSprite = hover;
            spriteState.pressedSprite = hover;
            button.spriteState = spriteState;

            return this;
        }

        public StoryItem SetTitle(string title)
        {
            titleText.text = title;

            return this;
        }

        public StoryItem SetButtonAction(Action action)
        {
            // Clearing first makes each call replace the previous action instead of adding to it.
            button.onClick.RemoveAllListeners();
            button.onClick.AddListener(action.Invoke);

            return this;
        }

        public void SetAsInactive()
        {
            button.transition = Selectable.Transition.None;
            button.interactable = false;
            button.GetComponent<Image>().color = Color.gray;
            hourGlassImage.gameObject.SetActive(true);
        }
    }
}
