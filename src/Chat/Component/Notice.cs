/*
 * Chat notice row. On Start it asks Engine to resize its content to the LayoutElement's minimum
 * height, and it hides its text and background while off-screen.
 */
using Mystic.Component;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Chat.Component {
    public class Notice : BaseComponent {
        [SerializeField]
        public Text     noticeText;
        [SerializeField]
        public Image    backgroundImage;

        public Notice() { }

        /// <summary>
        /// The height is the minHeight of the LayoutElement on the same object, not the text's
        /// measured size.
        /// </summary>
        public override float GetFullHeight() {
            LayoutElement layout = gameObject.GetComponent<LayoutElement>();
            return layout.minHeight;
        }

        public void SetText(string text) {
            noticeText.text = text;
        }

        void Start() {
            Engine.ResizeContent(gameObject.transform, GetFullHeight());
        }

        void OnBecameInvisible() {
            noticeText.gameObject.SetActive(false);
            backgroundImage.gameObject.SetActive(false);
        }

        void OnBecameVisible() {
            noticeText.gameObject.SetActive(true);
            backgroundImage.gameObject.SetActive(true);
        }
    }
}
