using UnityEngine;

namespace Mystic.SpriteControl
{
    /// <summary>
    /// Text message bubble art per speaker, as the prefab Prefabs/SpriteControl/TextMessage holds
    /// it; the player (no speaker) and unknown speakers get the last sprite.
    /// </summary>
    public class TextMessage : MessageBase
    {
        static TextMessage instance;

        static TextMessage Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = Resources.Load<GameObject>("Prefabs/SpriteControl/TextMessage").GetComponent<TextMessage>();
                }
                return instance;
            }
        }

        public static Sprite GetSpeechBubbleSprite(string speaker)
        {
            return Instance.ResolveSpeechBubbleSprite(speaker);
        }

        public static Sprite GetSpeechCornerSprite(string speaker)
        {
            return Instance.ResolveSpeechCornerSprite(speaker);
        }
    }
}
