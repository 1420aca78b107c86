using System.Collections.Generic;
using UnityEngine;

namespace Mystic.SpriteControl
{
    /// <summary>
    /// Chat room bubble art, as the prefab Prefabs/SpriteControl/Chat holds it: the speech bubble
    /// and its corner per speaker, the styled bubbles (three sizes per character), the dream bubble
    /// and the icons. Speakers are short names, indexed as CHAT.SPEECH.SHORT_NAME_SPRITE_INDEX_MAP
    /// gives them; an unknown speaker, or the player, gets the last sprite.
    /// </summary>
    public class Chat : MessageBase
    {
        /// <summary>
        /// Three sprites per character (SMALL, MEDIUM, LARGE), characters in index-map order.
        /// </summary>
        public Sprite[] bubblyBubbleSprites = new Sprite[15];
        public Sprite[] fancyBubbleSprites = new Sprite[15];
        public Sprite[] loveBubbleSprites = new Sprite[15];
        public Sprite[] spikyBubbleSprites = new Sprite[15];
        public Sprite[] mooBubbleSprites = new Sprite[15];
        public Sprite[] dreamBubbleSprites = new Sprite[7];

        /// <summary>
        /// The ADDRESS icon, then the NUMBERS icon.
        /// </summary>
        public Sprite[] iconSprites = new Sprite[2];

        static Chat instance;

        static Chat Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = Resources.Load<GameObject>("Prefabs/SpriteControl/Chat").GetComponent<Chat>();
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

        public static Sprite GetBubblyBubbleSprite(string speaker, int bubbleSize)
        {
            return ResolveSizedSprite(speaker, bubbleSize, Instance.bubblyBubbleSprites);
        }

        public static Sprite GetFancyBubbleSprite(string speaker, int bubbleSize)
        {
            return ResolveSizedSprite(speaker, bubbleSize, Instance.fancyBubbleSprites);
        }

        public static Sprite GetLoveBubbleSprite(string speaker, int bubbleSize)
        {
            return ResolveSizedSprite(speaker, bubbleSize, Instance.loveBubbleSprites);
        }

        public static Sprite GetSpikyBubbleSprite(string speaker, int bubbleSize)
        {
            return ResolveSizedSprite(speaker, bubbleSize, Instance.spikyBubbleSprites);
        }

        public static Sprite GetMooBubbleSprite(string speaker, int bubbleSize)
        {
            return ResolveSizedSprite(speaker, bubbleSize, Instance.mooBubbleSprites);
        }

        public static Sprite GetDreamBubbleSprite(string speaker)
        {
            return Instance.ResolveSprite(speaker, Instance.dreamBubbleSprites);
        }

        public static Sprite GetIconSprite(string type)
        {
            if (type == Constants.CHAT.COMMAND.ICON.NUMBERS)
            {
                return Instance.iconSprites[1];
            }
            return Instance.iconSprites[0];
        }

        /// <summary>
        /// A speaker outside the map, or a size past LARGE, gets the last sprite.
        /// </summary>
        static Sprite ResolveSizedSprite(string speaker, int bubbleSize, Sprite[] sprites)
        {
            Dictionary<string, int> indexMap = Constants.CHAT.SPEECH.SHORT_NAME_SPRITE_INDEX_MAP;
            int index = sprites.Length - 1;
            if (speaker != null && indexMap.ContainsKey(speaker))
            {
                index = indexMap[speaker] * 3 + bubbleSize;
            }
            return index < sprites.Length ? sprites[index] : sprites[sprites.Length - 1];
        }
    }
}
