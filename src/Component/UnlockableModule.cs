using System;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Component
{
    /// <summary>
    /// One cell of an unlockable grid (the photo album): its picture, a "new" badge and a button.
    /// A locked cell is left as the prefab shows it.
    /// </summary>
    public class UnlockableModule : MonoBehaviour
    {
        public Image image;
        public Image newImage;
        public Button button;

        public UnlockableModule SetImage(Sprite sprite)
        {
            image.sprite = sprite;
            return this;
        }

        /// <summary>
        /// The badge shows for an unlocked item that has not been seen yet.
        /// </summary>
        public UnlockableModule SetNewImage(int status)
        {
            newImage.gameObject.SetActive(status == Constants.PHOTO_ALBUM.STATUS.UNLOCKED);
            return this;
        }

        public UnlockableModule SetButtonAction(Action action)
        {
            button.onClick.RemoveAllListeners();
            button.onClick.AddListener(action.Invoke);
            return this;
        }
    }
}
