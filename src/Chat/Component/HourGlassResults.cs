/*
 * Transitory panel that shows a single count. SetResultsText writes the number as text and returns
 * itself for chaining.
 */
using DG.Tweening;
using Mystic.Component.Transitory;
using Mystic.Config;
using Mystic.Control;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Chat.Component {
    public class HourGlassResults : BaseTransitory {
        [SerializeField]
        public Text resultsText;

        public HourGlassResults() { }

        public HourGlassResults SetResultsText(int amount) {
            // With no Text assigned, the call changes nothing.
            if (resultsText != null) {
                resultsText.text = string.Empty + amount;
            }
            return this;
        }
    }
}
