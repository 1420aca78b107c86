using Mystic.Component.Transitory;
using UnityEngine.UI;

namespace Mystic.Component
{
    /// <summary>
    /// Notice of a new email from a party guest. The prefab's SelfDestruction removes it after a
    /// delay.
    /// </summary>
    public class EmailPopUp : BaseTransitory
    {
        public Image guestImage;
        public Text previewText;

        public EmailPopUp SetGuestImage(string guest)
        {
            guestImage.sprite = SpriteControl.EmailBox.ResolveEmailNpcThumbnail(guest);
            return this;
        }

        public EmailPopUp SetPreviewText(string preview)
        {
            previewText.text = preview;
            return this;
        }
    }
}
