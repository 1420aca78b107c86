/*
 * Picks a speaker-specific sprite from two Inspector-assigned arrays, one for bubbles and one for
 * corners. It maps the trimmed, lowercased speaker name through a shared constant table to an
 * array index. Subclasses can override either resolver to give a speaker its own sprite.
 */
using Mystic.Config;
using UnityEngine;

namespace Mystic.SpriteControl
{
    public class MessageBase : MonoBehaviour
    {
        public Sprite [] speechBubbleSprites;
        public Sprite [] speechCornerSprites;

        protected virtual Sprite ResolveSpeechBubbleSprite(string speakerName) // new speaker in chat can overrider and get private speech bubble
        {
            return ResolveSprite(speakerName, speechBubbleSprites);
        }

        protected virtual Sprite ResolveSpeechCornerSprite(string speakerName)
        {
            return ResolveSprite(speakerName, speechCornerSprites);
        }

        /// <summary>
        /// The default is the array's last element. It is kept when the speaker is null, when the
        /// key is not in the map, or when the mapped index is past the end of this array. Both
        /// arrays should therefore end with the generic sprite.
        /// </summary>
        protected Sprite ResolveSprite(string speaker, Sprite [] sprites)
        {
            var nameToIndexMap = Constants.CHAT.SPEECH.SHORT_NAME_SPRITE_INDEX_MAP;
            Sprite selectedSprite = sprites[sprites.Length - 1];
            if (speaker != null)
            {
                // Normalising the name makes " XY " and "xy" resolve to the same map key, so the
                // map's keys must be stored lowercase.
                var speakerKey = speaker.Trim().ToLower();
                if (nameToIndexMap.ContainsKey(speakerKey))
                {
                    var index = nameToIndexMap[speakerKey];
                    if (index < sprites.Length)
                    {
                        selectedSprite = sprites[index];
                    }
                }
            }

            return selectedSprite;
        }
    }
}
