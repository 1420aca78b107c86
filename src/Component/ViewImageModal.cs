using System;
using Mystic.Component.Transitory;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Component
{
    /// <summary>
    /// Full view of one picture, opened in the scene's "PinchSpace" canvas. The close button
    /// closes it and runs the caller's action; the toolbar's download button saves the picture to
    /// the phone's album.
    /// </summary>
    public class ViewImageModal : BaseTransitory
    {
        public Image image;
        public Button closeButton;
        public GameObject toolbar;
        public Button downloadButton;

        public ViewImageModal SetImage(Sprite sprite)
        {
            image.sprite = sprite;
            return this;
        }

        /// <summary>
        /// With needResizing the picture is fitted to the canvas's size; otherwise it keeps the
        /// prefab's size.
        /// </summary>
        public ViewImageModal SetCanvas(Canvas canvas, bool needResizing)
        {
            if (needResizing)
            {
                image.GetComponent<RectTransform>().sizeDelta = canvas.GetComponent<RectTransform>().rect.size;
            }
            return this;
        }

        public ViewImageModal SetCloseButtonAction(Action action)
        {
            closeButton.onClick.RemoveAllListeners();
            closeButton.onClick.AddListener(() =>
            {
                CloseDown();
                if (action != null)
                {
                    action();
                }
            });
            return this;
        }

        public ViewImageModal SetToolbarActive(bool active)
        {
            toolbar.SetActive(active);
            return this;
        }

        public ViewImageModal SetDownloadButtonActions(Sprite sprite, Action callback)
        {
            downloadButton.onClick.RemoveAllListeners();
            downloadButton.onClick.AddListener(() =>
            {
                Native.Manager.SaveImageToAlbum(sprite);
                callback();
            });
            return this;
        }
    }
}
