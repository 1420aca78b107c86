/*
 * MonoBehaviour with no fields or logic; only an empty constructor is declared.
 */
using static Mystic.Chat.Config;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Mystic.Config;
using Mystic.Localization;

namespace Mystic.Chat.Component {
    public class PlayerSpeech : MonoBehaviour {

        public PlayerSpeech() { }
    }
}
