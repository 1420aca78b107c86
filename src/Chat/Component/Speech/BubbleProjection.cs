/*
 * Chooses the sprite, placement offsets, text area and image size for one chat speech bubble from
 * the message text, bubble type and speaker. The constructor reduces the text to a non-space
 * character count and two large-text flags. ExtractDimensionSettings then picks a size class from
 * those values and the current UI language, and sends it to the routine for the bubble's shape.
 * That routine writes into the single DimensionSettings object made in the constructor, so any
 * field a branch does not assign keeps whatever value it already held.
 */
namespace Mystic.Chat.Component.Speech {
    using System.Linq;

    /// <summary>
    /// Wraps the text-derived inputs and the DimensionSettings object they fill. A caller builds
    /// one per bubble and then calls ExtractDimensionSettings to get the filled settings.
    /// </summary>
    public class BubbleProjection {
        /// <summary>
        /// Keeps only derived facts about the text, not the text itself, so later size choices
        /// depend on CharacterCount and the two flags alone. Passing a null text throws
        /// NullReferenceException at the Contains call.
        /// </summary>
        public BubbleProjection (string text, string type, string speaker, bool isFullLarge) {
            this.Type = type;
            this.Speaker = speaker;
            this.IsLarge = isFullLarge;
            // Set when the text holds a closing size tag, meaning only part of it is enlarged. A
            // message that is fully large but also carries this tag is sized with the normal-text
            // thresholds rather than the large-text ones.
            this.IsPartialLarge = text.Contains(@"</size>");
            // Every character except the plain space ' ' counts, including tabs, newlines and
            // markup characters such as the size tags themselves. For example, "hi there" gives 7.
            this.CharacterCount = text.Count(c => c != ' ');
            // This one instance is filled in place and returned by ExtractDimensionSettings. A
            // second call mutates the same object a caller may already hold.
            this.DimensionSettings = new DimensionSettings();
        }
        /// <summary>
        /// Number of non-space characters in the original text. It is the only text measure the
        /// size thresholds use.
        /// </summary>
        public int CharacterCount { get; private set; }
        /// <summary>
        /// True when the caller marks the whole message as large text. It only tightens the size
        /// thresholds when IsPartialLarge is false.
        /// </summary>
        public bool IsLarge { get; private set; }
        public bool IsPartialLarge { get; private set; }
        /// <summary>
        /// Output object holding sprite, offsets, text area and image size. Callers get it back
        /// from ExtractDimensionSettings.
        /// </summary>
        public DimensionSettings DimensionSettings { get; private set; }
        /// <summary>
        /// Compared against the five name constants in each dimension routine. Any other speaker
        /// still gets a sprite but no speaker-specific offsets or size.
        /// </summary>
        public string Speaker { get; private set; }
        /// <summary>
        /// Short command-syntax code for the bubble shape. Normal and big variants of a shape share
        /// one dimension routine.
        /// </summary>
        public string Type { get; private set; }
        /// <summary>
        /// Maps Type to a shape routine and returns the shared DimensionSettings. A Type matching
        /// none of the constants leaves the settings unchanged apart from construction defaults.
        /// </summary>
        public DimensionSettings ExtractDimensionSettings () {
            // Computed for every type, even the dream bubble, whose routine ignores it, so the
            // language lookup always runs.
            int bubbleSize = this.DetermineBubbleSize();
            // Plain and big bubbly variants take the same path. Here the size class comes only
            // from the text, not from the big variant of the type.
            if (this.Type == Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_BUBBLY ||
                this.Type == Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_BIG_BUBBLY) {
                this.DetermineBubblyBubbleDimensions(bubbleSize);
            }
            else if (this.Type == Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_FANCY ||
                     this.Type == Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_BIG_FANCY) {
                this.DetermineFancyBubbleDimensions(bubbleSize);
            }
            else if (this.Type == Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_LOVE ||
                     this.Type == Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_BIG_LOVE) {
                this.DetermineLoveBubbleDimensions(bubbleSize);
            }
            else if (this.Type == Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_SPIKY ||
                     this.Type == Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_BIG_SPIKY) {
                this.DetermineSpikyBubbleDimensions(bubbleSize);
            }
            else if (this.Type == Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_MOO) {
                this.DetermineMooBubbleDimensions(bubbleSize);
            }
            else if (this.Type == Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_DREAM) {
                this.DetermineDreamBubbleDimensions();
            }
            // Returns the same instance every call, not a copy.
            return this.DimensionSettings;
        }
        /// <summary>
        /// Returns one of the SMALL, MEDIUM or LARGE constants. Korean uses lower character
        /// thresholds than the rest, and every language other than Korean falls to the English
        /// thresholds.
        /// </summary>
        private int DetermineBubbleSize () {
            if (Mystic.Localization.Locality.GetLanguage() == Mystic.Config.Constants.LOCALE.KOREAN) {
                return this.DetermineKoreanBubbleSize();
            }
            else {
                return this.DetermineEnglishBubbleSize();
            }
        }
        /// <summary>
        /// Korean thresholds. Text marked fully large, without a partial size tag, switches to
        /// medium above 4 and to large above 10. Other text switches above 4 and above 25. For
        /// example, 12 characters are LARGE when fully large but MEDIUM otherwise.
        /// </summary>
        private int DetermineKoreanBubbleSize () {
            int result;
            // Both conditions are needed. A message flagged large that also contains a closing
            // size tag uses the normal-text branch below.
            if (this.IsLarge &&
                this.IsPartialLarge == false) {
                if (this.CharacterCount <= 4) {
                    result = Mystic.Config.Constants.CHAT.BUBBLE.SMALL;
                }
                else if (this.CharacterCount <= 10) {
                    result = Mystic.Config.Constants.CHAT.BUBBLE.MEDIUM;
                }
                else {
                    result = Mystic.Config.Constants.CHAT.BUBBLE.LARGE;
                }
            }
            else if (this.CharacterCount <= 4) {
                result = Mystic.Config.Constants.CHAT.BUBBLE.SMALL;
            }
            else if (this.CharacterCount <= 25) {
                result = Mystic.Config.Constants.CHAT.BUBBLE.MEDIUM;
            }
            else {
                result = Mystic.Config.Constants.CHAT.BUBBLE.LARGE;
            }
            return result;
        }
        /// <summary>
        /// English and default thresholds. Fully large text without a size tag is small up to 10
        /// characters, medium up to 24, then large. Other text is small up to 14, medium up to 33,
        /// then large. For example, 20 characters give MEDIUM either way, while 30 give LARGE only
        /// when fully large.
        /// </summary>
        private int DetermineEnglishBubbleSize () {
            int result;
            // Same gate as the Korean path: only whole-message large text without a closing size
            // tag uses the tighter cutoffs.
            if (this.IsLarge &&
                this.IsPartialLarge == false) {
                if (this.CharacterCount <= 10) {
                    result = Mystic.Config.Constants.CHAT.BUBBLE.SMALL;
                }
                else if (this.CharacterCount <= 24) {
                    result = Mystic.Config.Constants.CHAT.BUBBLE.MEDIUM;
                }
                else {
                    result = Mystic.Config.Constants.CHAT.BUBBLE.LARGE;
                }
            }
            else if (this.CharacterCount <= 14) {
                result = Mystic.Config.Constants.CHAT.BUBBLE.SMALL;
            }
            else if (this.CharacterCount <= 33) {
                result = Mystic.Config.Constants.CHAT.BUBBLE.MEDIUM;
            }
            else {
                result = Mystic.Config.Constants.CHAT.BUBBLE.LARGE;
            }
            return result;
        }
        /// <summary>
        /// Fills a bubbly-shaped bubble. It sets the speaker's sprite for this size, then
        /// per-speaker placement offsets, the text offset, and the image width and height. The text
        /// area depends only on the size class.
        /// </summary>
        private void DetermineBubblyBubbleDimensions (int bubbleSize) {
            // The sprite lookup takes both speaker and size class, so each combination has its own
            // image.
            this.DimensionSettings.Image = Mystic.SpriteControl.Chat.GetBubblyBubbleSprite(this.Speaker, bubbleSize);
            // Every fixed-size shape sets SimpleImage true. Only the dream bubble sets it false
            // and uses padding instead.
            this.DimensionSettings.SimpleImage = true;
            // Filled by the matching speaker branch below as a two-element array, width then
            // height. For a speaker matching none of the five names, it is still null when handed
            // to SetWidthAndHeight.
            float[] bubbleWidthAndHeight = null;
            // The three size checks are separate if statements rather than else-if. Because
            // bubbleSize holds one value, only the block whose constant equals it runs, provided
            // the constants are distinct.
            if (bubbleSize == Mystic.Config.Constants.CHAT.BUBBLE.SMALL) {
                if (this.Speaker == Mystic.Config.Constants.NAMES.JUMIN) {
                    this.DimensionSettings.XPosition = 5f;
                    this.DimensionSettings.YPosition = 0f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(0f, -0f);
                    bubbleWidthAndHeight = new float[] { 132.6f, 117f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.ZEN) {
                    this.DimensionSettings.XPosition = 5f;
                    this.DimensionSettings.YPosition = 0f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(0f, -0f);
                    bubbleWidthAndHeight = new float[] { 131.3f, 118.3f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.SEVEN) {
                    this.DimensionSettings.XPosition = 5f;
                    this.DimensionSettings.YPosition = 0f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-3f, 0f);
                    bubbleWidthAndHeight = new float[] { 153.4f, 120.9f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.YOOSUNG) {
                    this.DimensionSettings.XPosition = 2f;
                    this.DimensionSettings.YPosition = 0f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(3.5f, 0f);
                    bubbleWidthAndHeight = new float[] { 163.8f, 119.6f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.JAEHEE) {
                    this.DimensionSettings.XPosition = 7f;
                    this.DimensionSettings.YPosition = 0f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-5f, -2f);
                    bubbleWidthAndHeight = new float[] { 158.6f, 115.7f };
                }
                // The small text area of 120 by 70 is the same for every speaker and is shared by
                // the bubbly, fancy, love, spiky and moo shapes.
                this.DimensionSettings.BubbleText.Size = new UnityEngine.Vector2(120f, 70f);
            }
            // Medium bubbly bubbles. Offsets are tuned per speaker, and the text area grows to 170
            // by 110.
            if (bubbleSize == Mystic.Config.Constants.CHAT.BUBBLE.MEDIUM) {
                if (this.Speaker == Mystic.Config.Constants.NAMES.JUMIN) {
                    this.DimensionSettings.XPosition = 0f;
                    this.DimensionSettings.YPosition = 0f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(0f, -13f);
                    bubbleWidthAndHeight = new float[] { 247f, 195f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.ZEN) {
                    this.DimensionSettings.XPosition = 3f;
                    this.DimensionSettings.YPosition = 0f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-3f, 0f);
                    bubbleWidthAndHeight = new float[] { 239.2f, 184.6f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.SEVEN) {
                    this.DimensionSettings.XPosition = 3f;
                    this.DimensionSettings.YPosition = 0f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-8f, -3f);
                    bubbleWidthAndHeight = new float[] { 244.4f, 184.6f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.YOOSUNG) {
                    this.DimensionSettings.XPosition = 0f;
                    this.DimensionSettings.YPosition = 0f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(5f, -5f);
                    bubbleWidthAndHeight = new float[] { 301.6f, 195f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.JAEHEE) {
                    this.DimensionSettings.XPosition = 2f;
                    this.DimensionSettings.YPosition = 0f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-10f, -5f);
                    bubbleWidthAndHeight = new float[] { 283.4f, 176.8f };
                }
                this.DimensionSettings.BubbleText.Size = new UnityEngine.Vector2(170f, 110f);
            }
            // Large bubbly bubbles. Several speakers use negative XPosition here, shifting the
            // wider image left, with a text area of 230 by 150.
            if (bubbleSize == Mystic.Config.Constants.CHAT.BUBBLE.LARGE) {
                if (this.Speaker == Mystic.Config.Constants.NAMES.JUMIN) {
                    this.DimensionSettings.XPosition = -10f;
                    this.DimensionSettings.YPosition = 0f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(0f, -20f);
                    bubbleWidthAndHeight = new float[] { 359.8f, 278.6f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.ZEN) {
                    this.DimensionSettings.XPosition = -5f;
                    this.DimensionSettings.YPosition = 0f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(0f, 0f);
                    bubbleWidthAndHeight = new float[] { 354.2f, 247.8f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.SEVEN) {
                    this.DimensionSettings.XPosition = 3f;
                    this.DimensionSettings.YPosition = 0f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-10f, 0f);
                    bubbleWidthAndHeight = new float[] { 362.6f, 259f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.YOOSUNG) {
                    this.DimensionSettings.XPosition = -20f;
                    this.DimensionSettings.YPosition = 0f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(4f, 0f);
                    bubbleWidthAndHeight = new float[] { 418.6f, 275.8f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.JAEHEE) {
                    this.DimensionSettings.XPosition = -5f;
                    this.DimensionSettings.YPosition = 0f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-4f, -10f);
                    bubbleWidthAndHeight = new float[] { 413f, 250.6f };
                }
                this.DimensionSettings.BubbleText.Size = new UnityEngine.Vector2(230f, 150f);
            }
            // Hands over the width and height chosen above. The order of steps means the sprite,
            // offsets and text layout are already set when this runs.
            this.DimensionSettings.SetWidthAndHeight(bubbleWidthAndHeight);
        }
        private void FixLine (string bubbleType) { }
        /// <summary>
        /// Fills a fancy-shaped bubble in the same pattern as the bubbly routine: sprite,
        /// per-speaker offsets, text offset, a size-class text area, then width and height. Some
        /// speaker branches skip YPosition.
        /// </summary>
        private void DetermineFancyBubbleDimensions (int bubbleSize) {
            this.DimensionSettings.Image = Mystic.SpriteControl.Chat.GetFancyBubbleSprite(this.Speaker, bubbleSize);
            this.DimensionSettings.SimpleImage = true;
            float[] bubbleWidthAndHeight = null;
            if (bubbleSize == Mystic.Config.Constants.CHAT.BUBBLE.SMALL) {
                if (this.Speaker == Mystic.Config.Constants.NAMES.JUMIN) {
                    this.DimensionSettings.XPosition = 10f;
                    // Jumin is the only small fancy speaker that sets YPosition. The others leave
                    // the value DimensionSettings already had.
                    this.DimensionSettings.YPosition = -13;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-6f, -9f);
                    bubbleWidthAndHeight = new float[] { 131.3f, 110.5f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.ZEN) {
                    // No YPosition is set here, so it keeps its prior value, which is the
                    // construction default on a first call.
                    this.DimensionSettings.XPosition = 0f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(0f, 6f);
                    bubbleWidthAndHeight = new float[] { 142.1f, 126.15f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.SEVEN) {
                    this.DimensionSettings.XPosition = 0f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(0f, 0f);
                    bubbleWidthAndHeight = new float[] { 191.7f, 128.25f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.YOOSUNG) {
                    this.DimensionSettings.XPosition = 0f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-3f, 0f);
                    bubbleWidthAndHeight = new float[] { 156.6f, 118.9f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.JAEHEE) {
                    this.DimensionSettings.XPosition = -5f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-2f, -6f);
                    bubbleWidthAndHeight = new float[] { 162.36f, 123f };
                }
                this.DimensionSettings.BubbleText.Size = new UnityEngine.Vector2(120f, 70f);
            }
            // Medium fancy bubbles. Seven's branch sets no YPosition, while the other four set it
            // explicitly.
            if (bubbleSize == Mystic.Config.Constants.CHAT.BUBBLE.MEDIUM) {
                if (this.Speaker == Mystic.Config.Constants.NAMES.JUMIN) {
                    this.DimensionSettings.XPosition = 10f;
                    this.DimensionSettings.YPosition = -13f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-10f, -10f);
                    bubbleWidthAndHeight = new float[] { 213.2f, 152.1f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.ZEN) {
                    this.DimensionSettings.XPosition = 0f;
                    this.DimensionSettings.YPosition = -5f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-3f, 10f);
                    bubbleWidthAndHeight = new float[] { 247.8f, 187.6f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.SEVEN) {
                    this.DimensionSettings.XPosition = -5f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(0f, 0f);
                    bubbleWidthAndHeight = new float[] { 295.5f, 208.5f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.YOOSUNG) {
                    this.DimensionSettings.XPosition = -5f;
                    this.DimensionSettings.YPosition = 0f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-2f, 0f);
                    bubbleWidthAndHeight = new float[] { 273.0f, 193.5f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.JAEHEE) {
                    this.DimensionSettings.XPosition = 5f;
                    this.DimensionSettings.YPosition = -25f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-5f, -10f);
                    bubbleWidthAndHeight = new float[] { 253.5f, 198.0f };
                }
                this.DimensionSettings.BubbleText.Size = new UnityEngine.Vector2(170f, 110f);
            }
            // Large fancy bubbles. Every speaker sets both XPosition and YPosition, and the text
            // area is 230 by 150.
            if (bubbleSize == Mystic.Config.Constants.CHAT.BUBBLE.LARGE) {
                if (this.Speaker == Mystic.Config.Constants.NAMES.JUMIN) {
                    this.DimensionSettings.XPosition = 10;
                    this.DimensionSettings.YPosition = -30f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-18f, -18f);
                    bubbleWidthAndHeight = new float[] { 315f, 212.8f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.ZEN) {
                    this.DimensionSettings.XPosition = -20f;
                    this.DimensionSettings.YPosition = -10f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-3f, 0f);
                    bubbleWidthAndHeight = new float[] { 399f, 304.5f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.SEVEN) {
                    this.DimensionSettings.XPosition = -10f;
                    this.DimensionSettings.YPosition = -5f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(0f, 0f);
                    bubbleWidthAndHeight = new float[] { 387f, 253.5f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.YOOSUNG) {
                    this.DimensionSettings.XPosition = 0f;
                    this.DimensionSettings.YPosition = -2f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-12f, -4f);
                    bubbleWidthAndHeight = new float[] { 379.9f, 253.75f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.JAEHEE) {
                    this.DimensionSettings.XPosition = 0f;
                    this.DimensionSettings.YPosition = -15f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-4f, -14f);
                    bubbleWidthAndHeight = new float[] { 357.0f, 253.5f };
                }
                this.DimensionSettings.BubbleText.Size = new UnityEngine.Vector2(230f, 150f);
            }
            // Same final step as the other fixed-size shapes: apply the chosen width and height
            // pair.
            this.DimensionSettings.SetWidthAndHeight(bubbleWidthAndHeight);
        }
        /// <summary>
        /// Fills a love-shaped bubble. Branches here vary in which placement fields they set. Any
        /// XPosition or YPosition a branch omits stays at the value DimensionSettings already held.
        /// </summary>
        private void DetermineLoveBubbleDimensions (int bubbleSize) {
            this.DimensionSettings.Image = Mystic.SpriteControl.Chat.GetLoveBubbleSprite(this.Speaker, bubbleSize);
            this.DimensionSettings.SimpleImage = true;
            float[] bubbleWidthAndHeight = null;
            // Small love bubbles. Jumin sets only YPosition, and Seven sets only XPosition.
            if (bubbleSize == Mystic.Config.Constants.CHAT.BUBBLE.SMALL) {
                if (this.Speaker == Mystic.Config.Constants.NAMES.JUMIN) {
                    this.DimensionSettings.YPosition = -5f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(10f, -5f);
                    bubbleWidthAndHeight = new float[] { 169f, 123.5f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.ZEN) {
                    this.DimensionSettings.XPosition = 2;
                    this.DimensionSettings.YPosition = -3f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(3f, -10f);
                    bubbleWidthAndHeight = new float[] { 179.55f, 145.8f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.SEVEN) {
                    this.DimensionSettings.XPosition = -2f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(0f, 0f);
                    bubbleWidthAndHeight = new float[] { 200.2f, 136.5f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.YOOSUNG) {
                    this.DimensionSettings.XPosition = 2f;
                    this.DimensionSettings.YPosition = -5f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(0f, 0f);
                    bubbleWidthAndHeight = new float[] { 179.4f, 122.2f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.JAEHEE) {
                    this.DimensionSettings.XPosition = -3f;
                    this.DimensionSettings.YPosition = -3f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(3f, -2f);
                    bubbleWidthAndHeight = new float[] { 189.8f, 146.9f };
                }
                this.DimensionSettings.BubbleText.Size = new UnityEngine.Vector2(120f, 70f);
            }
            if (bubbleSize == Mystic.Config.Constants.CHAT.BUBBLE.MEDIUM) {
                if (this.Speaker == Mystic.Config.Constants.NAMES.JUMIN) {
                    // Medium love bubbles. Zen, Seven and Yoosung leave XPosition untouched, and
                    // only Seven and Jaehee set YPosition.
                    this.DimensionSettings.XPosition = -5f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(15f, -5f);
                    bubbleWidthAndHeight = new float[] { 267.6f, 181.2f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.ZEN) {
                    // Zen's medium love bubble changes only the text offset and image size.
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(3f, -13f);
                    bubbleWidthAndHeight = new float[] { 238.8f, 172.8f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.SEVEN) {
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-8f, 0f);
                    this.DimensionSettings.YPosition = -5f;
                    bubbleWidthAndHeight = new float[] { 286.8f, 186f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.YOOSUNG) {
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-2f, 0f);
                    bubbleWidthAndHeight = new float[] { 274.8f, 187.2f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.JAEHEE) {
                    this.DimensionSettings.XPosition = -5f;
                    this.DimensionSettings.YPosition = -5f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(6f, -8f);
                    bubbleWidthAndHeight = new float[] { 290.4f, 205.2f };
                }
                this.DimensionSettings.BubbleText.Size = new UnityEngine.Vector2(170f, 110f);
            }
            // Large love bubbles. Four speakers shift left through XPosition, and only Jaehee's
            // branch touches YPosition.
            if (bubbleSize == Mystic.Config.Constants.CHAT.BUBBLE.LARGE) {
                if (this.Speaker == Mystic.Config.Constants.NAMES.JUMIN) {
                    this.DimensionSettings.XPosition = -10f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(21f, -5f);
                    bubbleWidthAndHeight = new float[] { 304.7f, 206.8f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.ZEN) {
                    this.DimensionSettings.XPosition = -5f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(6f, -8f);
                    bubbleWidthAndHeight = new float[] { 349.7f, 237.9f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.SEVEN) {
                    this.DimensionSettings.XPosition = -13f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-7f, 0f);
                    bubbleWidthAndHeight = new float[] { 370.7f, 221.10f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.YOOSUNG) {
                    this.DimensionSettings.XPosition = -13f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(0f, 0f);
                    bubbleWidthAndHeight = new float[] { 355.3f, 223.3f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.JAEHEE) {
                    this.DimensionSettings.YPosition = 5f;
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(9f, -8f);
                    this.DimensionSettings.YPosition = -19f;
                    bubbleWidthAndHeight = new float[] { 313.5f, 192.5f };
                }
                this.DimensionSettings.BubbleText.Size = new UnityEngine.Vector2(230f, 150f);
            }
            // Applies the width and height pair. It is null only for a speaker outside the five
            // names.
            this.DimensionSettings.SetWidthAndHeight(bubbleWidthAndHeight);
        }
        /// <summary>
        /// Fills a spiky-shaped bubble. Unlike the other fixed-size shapes, it picks one fixed
        /// image size only for the large class, and the text offset varies by speaker only in the
        /// small class.
        /// </summary>
        private void DetermineSpikyBubbleDimensions (int bubbleSize) {
            // The sprite is still chosen per speaker and size class, even though the dimensions
            // below mostly are not.
            this.DimensionSettings.Image = Mystic.SpriteControl.Chat.GetSpikyBubbleSprite(this.Speaker, bubbleSize);
            this.DimensionSettings.SimpleImage = true;
            float[] bubbleWidthAndHeight = null;
            // Zen, Seven and Yoosung share one small text offset, and all other speakers,
            // including unknown ones, get the else offset.
            if (bubbleSize == Mystic.Config.Constants.CHAT.BUBBLE.SMALL) {
                if (this.Speaker == Mystic.Config.Constants.NAMES.ZEN ||
                    this.Speaker == Mystic.Config.Constants.NAMES.SEVEN ||
                    this.Speaker == Mystic.Config.Constants.NAMES.YOOSUNG) {
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-12f, -4f);
                    this.DimensionSettings.BubbleText.Size *= 1.3f;
                }
                else {
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-3f, -3f);
                }
                // The text area is assigned 120 by 70 after the speaker branches, so that is the
                // small size that remains in effect.
                this.DimensionSettings.BubbleText.Size = new UnityEngine.Vector2(120f, 70f);
            }
            // Medium spiky bubbles use a narrower text area, 149 by 110, than the 170 by 110 the
            // other shapes use. No image size is set, so the array stays null.
            if (bubbleSize == Mystic.Config.Constants.CHAT.BUBBLE.MEDIUM) {
                this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-5f, 0f);
                this.DimensionSettings.BubbleText.Size = new UnityEngine.Vector2(149f, 110f);
            }
            // Large is the only spiky size with width and height, 345.44 by 254, used for every
            // speaker. Its 270 by 150 text area is wider than the other shapes' 230 by 150.
            if (bubbleSize == Mystic.Config.Constants.CHAT.BUBBLE.LARGE) {
                bubbleWidthAndHeight = new float[] { 345.44f, 254.0f };
                this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-8f, 4f);
                this.DimensionSettings.BubbleText.Size = new UnityEngine.Vector2(270f, 150f);
            }
            // For small and medium spiky bubbles, this passes the null array unchanged.
            this.DimensionSettings.SetWidthAndHeight(bubbleWidthAndHeight);
        }
        /// <summary>
        /// Fills a moo-shaped bubble. Text offsets are shared across speakers for the small and
        /// large classes, while image sizes are per speaker in every class. XPosition and YPosition
        /// are only set for the large class.
        /// </summary>
        private void DetermineMooBubbleDimensions (int bubbleSize) {
            this.DimensionSettings.Image = Mystic.SpriteControl.Chat.GetMooBubbleSprite(this.Speaker, bubbleSize);
            this.DimensionSettings.SimpleImage = true;
            float[] bubbleWidthAndHeight = null;
            if (bubbleSize == Mystic.Config.Constants.CHAT.BUBBLE.SMALL) {
                // All speakers share this small text offset, so only the image size below depends
                // on the speaker.
                this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-3f, 10f);
                if (this.Speaker == Mystic.Config.Constants.NAMES.JUMIN) {
                    bubbleWidthAndHeight = new float[] { 132.6f, 132.6f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.ZEN) {
                    bubbleWidthAndHeight = new float[] { 135.2f, 132.6f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.SEVEN) {
                    bubbleWidthAndHeight = new float[] { 133.9f, 135.2f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.YOOSUNG) {
                    bubbleWidthAndHeight = new float[] { 135.2f, 123.5f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.JAEHEE) {
                    bubbleWidthAndHeight = new float[] { 133.9f, 135.2f };
                }
                this.DimensionSettings.BubbleText.Size = new UnityEngine.Vector2(120f, 70f);
            }
            // Medium moo bubbles are the one moo size where the text offset is chosen per speaker.
            if (bubbleSize == Mystic.Config.Constants.CHAT.BUBBLE.MEDIUM) {
                if (this.Speaker == Mystic.Config.Constants.NAMES.JUMIN) {
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-6f, 10f);
                    bubbleWidthAndHeight = new float[] { 212.4f, 178.8f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.ZEN) {
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-3f, 2f);
                    bubbleWidthAndHeight = new float[] { 211.2f, 181.2f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.SEVEN) {
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-3f, 6f);
                    bubbleWidthAndHeight = new float[] { 210f, 181.2f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.YOOSUNG) {
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-8f, 12f);
                    bubbleWidthAndHeight = new float[] { 219.6f, 187.2f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.JAEHEE) {
                    this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(-3f, 12f);
                    bubbleWidthAndHeight = new float[] { 210f, 183.6f };
                }
                this.DimensionSettings.BubbleText.Size = new UnityEngine.Vector2(170f, 110f);
            }
            // Large moo bubbles use one text offset and one XPosition for every speaker. YPosition
            // is never set in this routine.
            if (bubbleSize == Mystic.Config.Constants.CHAT.BUBBLE.LARGE) {
                this.DimensionSettings.BubbleText.Position = new UnityEngine.Vector2(0f, 15f);
                // Applies to any speaker, including names outside the five, because it is set
                // before the speaker checks.
                this.DimensionSettings.XPosition = -10f;
                if (this.Speaker == Mystic.Config.Constants.NAMES.JUMIN) {
                    bubbleWidthAndHeight = new float[] { 330.75f, 272.7f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.ZEN) {
                    bubbleWidthAndHeight = new float[] { 345.6f, 268.65f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.SEVEN) {
                    bubbleWidthAndHeight = new float[] { 340.2f, 270.0f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.YOOSUNG) {
                    bubbleWidthAndHeight = new float[] { 340.2f, 268.65f };
                }
                else if (this.Speaker == Mystic.Config.Constants.NAMES.JAEHEE) {
                    bubbleWidthAndHeight = new float[] { 330.75f, 271.35f };
                }
                this.DimensionSettings.BubbleText.Size = new UnityEngine.Vector2(230f, 150f);
            }
            // Applies the per-speaker width and height. The array stays null for an unlisted
            // speaker.
            this.DimensionSettings.SetWidthAndHeight(bubbleWidthAndHeight);
        }
        /// <summary>
        /// Fills a dream bubble with fixed offsets and 25 units of padding on each side. It sets no
        /// explicit width, height or text area, so those stay at their prior values.
        /// </summary>
        private void DetermineDreamBubbleDimensions () {
            // The dream sprite depends only on the speaker, which matches this routine taking no
            // size class.
            this.DimensionSettings.Image = Mystic.SpriteControl.Chat.GetDreamBubbleSprite(this.Speaker);
            // The only shape that sets SimpleImage false, paired with the padding below rather
            // than a fixed size.
            this.DimensionSettings.SimpleImage = false;
            this.DimensionSettings.XPosition = -7f;
            this.DimensionSettings.YPosition = -4f;
            // All four paddings are equal, so the dream bubble's border is the same on every side.
            this.DimensionSettings.BubbleImage.Padding.Left = 25;
            this.DimensionSettings.BubbleImage.Padding.Right = 25;
            this.DimensionSettings.BubbleImage.Padding.Top = 25;
            this.DimensionSettings.BubbleImage.Padding.Bottom = 25;
        }
    }
}
