/*
 * Transitory panel shown at the end of a chat conversation. Start fills its three texts from
 * translation keys, and SetAction wires the exit button so a click plays a short sound and then
 * runs the caller's action.
 */
using DG.Tweening;
using Mystic.Component.Transitory;
using Mystic.Config;
using Mystic.Control;
using Mystic.Localization;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Chat.Component {
    public class FinishedMessage : BaseTransitory {
        [SerializeField]
        public Text        topText;
        [SerializeField]
        public Text        bottomText;
        [SerializeField]
        public Text        sign;
        [SerializeField]
        public Button      exitButton;

        public FinishedMessage() { }

        /// <summary>
        /// Removes earlier listeners first, so repeated calls replace the action instead of
        /// stacking it. The sound listener is added first, so it runs before the action. Returns
        /// this for chaining.
        /// </summary>
        public FinishedMessage SetAction(Action action) {
            exitButton.onClick.RemoveAllListeners();
            exitButton.onClick.AddListener(() => Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_GLASS_OK_SHORT));
            exitButton.onClick.AddListener(action.Invoke);
            return this;
        }


        void Start() {
            topText.text    = Translation.Get("chat.conversation_complete");
            bottomText.text = Translation.Get("chat.sign_bottom");
            sign.text       = Translation.Get("chat.sign");
        }
    }
}
