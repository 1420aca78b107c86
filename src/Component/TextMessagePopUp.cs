using System;
using Mystic.Component.Transitory;
using Mystic.Localization;
using Mystic.SpriteControl;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Component
{
    /// <summary>
    /// Notice of a new text message from one NPC; its button opens the conversation. The prefab's
    /// SelfDestruction removes it after a delay.
    /// </summary>
    public class TextMessagePopUp : BaseTransitory
    {
        public Text fromText;
        public Image npcImage;
        public Text previewText;
        public Button goToButton;

        private string npc;

        /// <summary>
        /// True when this notice is from the given NPC, whatever the letter case.
        /// </summary>
        public bool GetFromText(string npc)
        {
            return this.npc != null && this.npc.ToLower() == npc.ToLower();
        }

        public TextMessagePopUp SetFromText(string npc)
        {
            this.npc = npc;
            fromText.text = Translation.Get("name." + npc.ToLowerInvariant());
            return this;
        }

        public TextMessagePopUp SetNpcImage(string npc)
        {
            npcImage.sprite = General.ResolveNpcSprite(npc);
            return this;
        }

        public TextMessagePopUp SetPreviewText(string preview)
        {
            previewText.text = preview;
            return this;
        }

        public TextMessagePopUp SetGoToButtonAction(Action action)
        {
            goToButton.onClick.RemoveAllListeners();
            goToButton.onClick.AddListener(() =>
            {
                CloseDown();
                action();
            });
            return this;
        }
    }
}
