/*
 * Drives the UI of one chat bubble: its text and font, speaker name and portrait, background
 * shape, an optional image button and a pop-up animation. Callers chain the Set methods, each of
 * which returns the bubble. SetText must come before SetBubbleType, because ApplyFontSettings sets
 * isFullLarge and SetBubbleType passes it on to BubbleProjection. SetBubbleType overrides layout
 * values that ResetNpcSettings restores, so a reused bubble needs a reset before it takes new
 * settings. Update runs once after each enable: it sizes the row, starts the pop-up and then
 * disables the component, and EnableForReuse turns it back on.
 */
using UnityEngine;
using UnityEngine.UI;
using Mystic;
using Mystic.Cloud;
using Mystic.Config;
using Mystic.SpriteControl;
using Mystic.Chat.Component;
using Mystic.Chat.Command.Fiddler;
using Mystic.Chat.Component.Speech;
using DG.Tweening;
using System.Collections.Generic;
using TMPro;
using Mystic.Localization;

namespace Mystic.Chat.Component
{
	/// <summary>
	/// Displays speech bubbles in the chat room
	/// </summary>
	public class SpeechBubble : BaseComponent {
		public TextMeshProUGUI bubbleText;
		public GameObject bubbleWrap;
		public Text speakerNameText;
		public Image speakerImage;
		public Image bubbleImage;
		public Image cornerImage;
		public Image newImage;
		public Button imgButton;

		/// <summary>
		/// SetText stores this and BublePopUp reads it to choose the animation. Null gives the
		/// plain style.
		/// </summary>
		private string buble_Type;
		/// <summary>
		/// ApplyFontSettings sets this when the whole line is tagged large. It changes the
		/// line-length rule in FormatTextNaturally and is passed to BubbleProjection.
		/// </summary>
		public bool isFullLarge;

		public TextContent TextContent { get; private set; }
		public BubbleProjection BubbleProjection { get; private set; }

		/// <summary>
		/// Sets the text for the text bubble
		/// </summary>
		/// <returns>The text.</returns>
		/// <param name="text">Text.</param>
		/// <param name="fontName">Font name.</param>
		/// <param name="bubbleType">Bubble type.</param>
		public virtual SpeechBubble SetText (string text, string fontName = null, string bubbleType = null, List<string> fullLineTags = null)
		{
			// Set internal properties
			this.TextContent = new TextContent(text, fontName, fullLineTags);

			// Ensure that the font settings are correctly set
			FontSettings textFontSettings = this.TextContent.ExtractFontSettings (fullLineTags);
			bubbleText.richText = true;
			bubbleText.text = RichText.FormatWithSize (TextContent.Text, textFontSettings.GetSafeLargeSize ());
			bubbleText.color = Color.black;
			// Cleared before ApplyFontSettings so a reused bubble does not keep the flag from its
			// previous line. FormatTextNaturally below reads the new value.
			this.isFullLarge = false;
			ApplyFontSettings (textFontSettings, fullLineTags);
			// The width adjustment only runs for untyped bubbles and the dream type. Other types
			// get their width from SetBubbleType.
			if (string.IsNullOrEmpty (bubbleType) || bubbleType == Constants.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_DREAM) {
				this.FormatTextNaturally (text, bubbleType);
			}
			buble_Type = bubbleType;
			return this;
		}

		/// <summary>
		/// Plays the bubble pop-up animation.
		/// </summary>
		public void BublePopUp(){
			if (bubbleWrap != null) {
				// Starts from zero scale and tweens to full size: 0.1 s with OutQuad for untyped
				// bubbles, and 0.2 s with OutBack, which overshoots slightly, for typed ones.
				bubbleWrap.transform.localScale = new Vector3 (0f, 0f, 0f);
				if (buble_Type == null) {
					bubbleWrap.transform.DOScale (new Vector3 (1f, 1f, 1f), 0.1f)
						.SetEase (DG.Tweening.Ease.OutQuad);
				} else {
					bubbleWrap.transform.DOScale (new Vector3 (1f, 1f, 1f), 0.2f)
						.SetEase (DG.Tweening.Ease.OutBack);
				}

			}
		}

		/// <summary>
		/// Sets the name of the speaker
		/// </summary>
		/// <returns>The speaker name.</returns>
		/// <param name="speakerName">Speaker name.</param>
		public SpeechBubble SetSpeakerName (string speakerName)
		{
			// If our speaker name text is not null, update it
			if (speakerNameText != null) {
				speakerNameText.text = speakerName;
			} else {
				// Bubbles without a name field stop here.
				return this;
			}
			// The translated name replaces the raw one, and an empty translation falls back to the
			// player's name.
			speakerNameText.text = Translation.Get("name." + speakerName);
			if (speakerNameText.text == string.Empty)
				speakerNameText.text = Manager.GetPlayerName ();
			if (ChatroomList.Chatroom.ActiveChatroom != null){
				// Takes the hour from the text before the first colon of the room's start time.
				// Example: a start time reading 21:30 gives 21, which is in the 20–23 range, so
				// the name turns white. Hours 0–5 also count.
				string[] times = ChatroomList.Chatroom.ActiveChatroom.StartTime.ToString().Split(':');
				int hour = System.Convert.ToInt32(times[0]);
				if (hour >= 0 && hour <= 5 || hour >= 20 && hour <= 23){
					this.speakerNameText.color = new Color (1f, 1f, 1f);
				}
			}
			return this;
		}

		/// <summary>
		/// Sets the speaker image
		/// </summary>
		/// <returns>The speaker image.</returns>
		/// <param name="speakerName">Speaker name.</param>
		/// <param name="player">Speaker player object.</param>
		public SpeechBubble SetSpeakerImage (string speakerName, bool player = false)
		{
			Dictionary<string, string> characterShorthandMap = Constants.NAMES.SHORTHAND_MAP;
			// The player branch takes priority over the name and uses the stored profile photo.
			if (player) {
				this.speakerImage.color = new Color (255, 255, 255, 1);
				this.speakerImage.sprite = Manager.GetProfilePhoto ();
			} else if (speakerName != null) {
				this.speakerImage.color = new Color (255, 255, 255, 1);
				// Loads a sprite only when speakerName appears among the map's values, and
				// otherwise leaves the sprite as it was. The speaker "o" is swapped for "s" before
				// the lookup.
				foreach (KeyValuePair<string, string> entry in characterShorthandMap) {
					if ( entry.Value == speakerName) {
						string speaker = speakerName;
						if (speaker == "o")
							speaker = "s";
						this.speakerImage.sprite = General.ResolveNpcSprite (speaker);
					}
				}
			}
			return this;
		}

		/// <summary>
		/// Sets the background images
		/// </summary>
		/// <returns>The background images.</returns>
		/// <param name="background">Background.</param>
		/// <param name="corner">Corner.</param>
		public SpeechBubble SetBackgroundImages (Sprite background, Sprite corner)
		{
			bubbleImage.sprite = background;
			cornerImage.sprite = corner;
			return this;
		}

		public SpeechBubble SetBubbleType(string text, string speaker, string type)
		{
			// Applies the same speaker swap as SetSpeakerImage before building the projection.
			if (speaker == "o")
				speaker = "s";
			// SetText must already have set isFullLarge for the projection to see the full-line
			// large tag.
			this.BubbleProjection = new BubbleProjection (text, type, speaker, this.isFullLarge);
			this.SetBackgroundTypeSettings (this.BubbleProjection.ExtractDimensionSettings());
			FixFontBug (type);
			return this;
		}

		/// <summary>
		/// Applies per-type text tweaks after the dimension settings, so they override the Center
		/// alignment set there. Dream text is left-aligned, and spiky text in English gets line
		/// spacing -3.
		/// </summary>
		public void FixFontBug(string type){
			if (type == Constants.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_DREAM) {
				this.bubbleText.alignment = TextAlignmentOptions.Left;
			}
			if (type == Constants.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_SPIKY) {
				if (Locality.GetLanguage () == Constants.LOCALE.ENGLISH) {
					this.bubbleText.lineSpacing = -3;
				}
			} 
		}

		/// <summary>
		/// The bubble background is hidden even when imgButton is not assigned. The button is only
		/// shown if it exists.
		/// </summary>
		public SpeechBubble SetImgButtonImage(Sprite sprite) {
			if (this.imgButton != null) {
				this.imgButton.image.sprite = sprite;
				this.imgButton.gameObject.SetActive (true);
			}
			this.bubbleImage.gameObject.SetActive (false);
			return this;
		}

		/// <summary>
		/// Does nothing unless both a controller and a button are present. It then swaps the
		/// button's animator and shows the button in place of the background.
		/// </summary>
		public SpeechBubble SetImgButtonAnimatoController(RuntimeAnimatorController animatorController) {
			if (animatorController != null && this.imgButton != null) {
				Animator buttonAnimator = this.imgButton.GetComponent<Animator> ();
				buttonAnimator.runtimeAnimatorController = animatorController;
				this.imgButton.gameObject.SetActive (true);
				this.bubbleImage.gameObject.SetActive (false);
			}
			return this;
		}

		public SpeechBubble SetImgButtonDimensions(int width, int height) {
			if (this.imgButton != null) {
				LayoutElement buttonLayout = this.imgButton.GetComponent<LayoutElement> ();
				buttonLayout.preferredWidth = width;
				buttonLayout.preferredHeight = height;
			}
			return this;
		}

		/// <summary>
		/// Replaces any earlier listeners, so the button runs only this action.
		/// </summary>
		public SpeechBubble SetImgButtonAction(System.Action action) {
			if (this.imgButton != null) {
				this.imgButton.onClick.RemoveAllListeners ();
				this.imgButton.onClick.AddListener(action.Invoke);
			}
			return this;
		}

		/// <summary>
		/// Works like SetImgButtonAction, except that when the button has an Animator a second
		/// listener runs after the action. That listener triggers the inactive state and removes
		/// all listeners, so the button answers one click only.
		/// </summary>
		public SpeechBubble SetIconButtonAction(System.Action action) {
			if (this.imgButton != null) {
				this.imgButton.onClick.RemoveAllListeners ();
				this.imgButton.onClick.AddListener(action.Invoke);

				Animator buttonAnim = this.imgButton.GetComponent<Animator>();
				if (buttonAnim != null) {
					this.imgButton.onClick.AddListener(delegate {
						buttonAnim.SetTrigger(Constants.ANIM.STATE_HASH.INACTIVE);
						this.imgButton.onClick.RemoveAllListeners();
					});
				}
			}

			return this;
		}

		/// <summary>
		/// Triggers the active animator state. Buttons without an Animator are left alone.
		/// </summary>
		public SpeechBubble EnableIconFlashing() {
			if (this.imgButton != null) {
				Animator buttonAnim = this.imgButton.GetComponent<Animator>();
				if (buttonAnim != null) {
					buttonAnim.SetTrigger(Constants.ANIM.STATE_HASH.ACTIVE);
				}
			}

			return this;
		}

		/// <summary>
		/// Restores the layout defaults that SetBackgroundTypeSettings and the button setters
		/// change. These are normal text style and size, a sliced background sized by the layout
		/// (-1), a visible corner, padding of 10 on each side, row spacing 14 and wrapper spacing
		/// 2. The button is hidden with no sprite, listeners or animator controller, and the new
		/// and background images are made visible.
		/// </summary>
		public SpeechBubble ResetNpcSettings ()
		{
			this.bubbleText.fontStyle = FontStyles.Normal;
			this.bubbleText.fontSize = Constants.CHAT.COMMAND.FONT.NORMAL_SIZE;
			this.bubbleText.alignment = TextAlignmentOptions.Left;

			this.bubbleImage.type = Image.Type.Sliced;
			LayoutElement bubbleLayout = this.bubbleImage.GetComponent<LayoutElement> ();
			bubbleLayout.preferredWidth = -1;
			bubbleLayout.preferredHeight = -1;
			this.cornerImage.gameObject.SetActive (true);

			HorizontalLayoutGroup bubblePadding = this.bubbleImage.GetComponent<HorizontalLayoutGroup> ();
			bubblePadding.padding.left = 10;
			bubblePadding.padding.right = 10;
			bubblePadding.padding.top = 10;
			bubblePadding.padding.bottom = 10;
			// Re-enabled because a bubble type with a fixed text size turns this layout group off.
			bubblePadding.enabled = true;

			this.GetComponent<HorizontalLayoutGroup> ().spacing = 14f;
			this.bubbleWrap.GetComponent<VerticalLayoutGroup> ().spacing = 2f;

			if (this.imgButton != null) {
				LayoutElement imgButtonLayout = this.imgButton.GetComponent<LayoutElement> ();
				imgButtonLayout.preferredWidth = -1;
				imgButtonLayout.preferredHeight = -1;
				this.imgButton.onClick.RemoveAllListeners ();
				this.imgButton.image.sprite = null;
				this.imgButton.gameObject.SetActive (false);

				Animator buttonAnimator = this.imgButton.GetComponent<Animator> ();
				if (buttonAnimator != null)
					buttonAnimator.runtimeAnimatorController = null;
			}
			if (this.newImage != null) {
				this.newImage.gameObject.SetActive (true);
			}
			this.bubbleImage.gameObject.SetActive (true);
			return this;
		}

		/// <summary>
		/// Only clears the preferred size. Font and padding are left as they are.
		/// </summary>
		public void ResetPlayerSettings ()
		{
			LayoutElement bubbleLayout = this.bubbleImage.GetComponent<LayoutElement> ();
			bubbleLayout.preferredWidth = -1;
			bubbleLayout.preferredHeight = -1;
		}

		/// <summary>
		/// The 7 adds space below the row's preferred height. Update uses this value for the row's
		/// LayoutElement and for resizing the content.
		/// </summary>
		public override float GetFullHeight ()
		{
			var bubbleBackgroundLayout = this.gameObject.GetComponent <HorizontalLayoutGroup>();
			return (bubbleBackgroundLayout.preferredHeight + 7);
		}

		/// <summary>
		/// Hides the portrait, name and bubble while the object is off screen, and OnBecameVisible
		/// shows them again.
		/// </summary>
		public void OnBecameInvisible() {
			if (this.speakerImage != null)
				this.speakerImage.gameObject.SetActive (false);
			if (this.speakerNameText != null)
				this.speakerNameText.gameObject.SetActive (false);
			this.bubbleWrap.SetActive (false);
		}

		public void OnBecameVisible () {
			if (this.speakerImage != null)
				this.speakerImage.gameObject.SetActive (true);
			if (this.speakerNameText != null)
				this.speakerNameText.gameObject.SetActive (true);
			this.bubbleWrap.SetActive (true);
		}

		/// <summary>
		/// Does the same as becoming visible, but also re-enables the component so Update sizes and
		/// animates the bubble again.
		/// </summary>
		public void EnableForReuse () {
			if (this.speakerImage != null)
				this.speakerImage.gameObject.SetActive (true);
			if (this.speakerNameText != null)
				this.speakerNameText.gameObject.SetActive (true);
			this.bubbleWrap.SetActive (true);
			this.enabled = true;
		}

		public void DelayedNewHide(){

			// The call runs just once after 1.5s. DelayedDisable also
			// cancels itself.
			Invoke ("DelayedDisable", 1.5f);

		}

		/// <summary>
		/// Sets a wider fixed width for long lines, judged on the raw text including any tags. It
		/// walks the characters until it finds a space where the line count has reached the limit,
		/// at least minCharSpaces spaces have passed and at least minCharSpaces characters remain.
		/// It then sets the width once and stops. Short text never meets the test and keeps the
		/// layout width.
		/// </summary>
		private void FormatTextNaturally(string text, string bubbleType)
		{
			int totalChars = 0;
			int lineChars = 0;
			int spaceChars = 0;

			// These defaults apply to non-English text: 12 characters and 3 spaces. English raises
			// the limit to 20.
			int maxCharsPerLine = 12;
			int minCharSpaces = 3;
			int extraChars = 0;

			if(Locality.GetLanguage() == Constants.LOCALE.ENGLISH){
				maxCharsPerLine = 20;
				minCharSpaces = 3;
			}

			// Larger text lowers the limit to 12 for English, and to 8 with 1 space otherwise. A
			// size tag inside the line also adds 6, but a fully large line does not. Example:
			// Korean with a size tag needs 14 characters before a space can count.
			if (text.Contains ("<size") || this.isFullLarge) {
				if(Locality.GetLanguage() == Constants.LOCALE.ENGLISH){
					maxCharsPerLine = 12;
					minCharSpaces = 3;
				}
				else{
					maxCharsPerLine = 8;
					minCharSpaces = 1;
				}
				if(!this.isFullLarge)
					extraChars = 6;
			}


			foreach (char ch in text)
			{
				totalChars++;
				lineChars++;

				if (ch == ' ')
				{
					spaceChars++;
					// Example: English plain text with spaces at characters 5, 11, 17 and 23
					// passes at 23 if the text is at least 26 characters long. 23 is at least 20,
					// four spaces have passed, and at least 3 characters follow.
					if (lineChars >= (maxCharsPerLine + extraChars)  && spaceChars >= minCharSpaces && text.Length - totalChars >= minCharSpaces)
					{
						extraChars = 0;
						lineChars = spaceChars = 0;
						// Dream bubbles get a width of 305. Other bubbles get 280 less
						// Probability.Next(0, 10), so their widths vary slightly.
						if (bubbleType == Constants.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_DREAM) {
							this.bubbleImage.GetComponent<LayoutElement> ().preferredWidth = 305;
						} else {
							this.bubbleImage.GetComponent<LayoutElement> ().preferredWidth = 280 - Probability.Next(0, 10);
						}
						break;
					}
				}

			}
		}

		/// <summary>
		/// Switches the bubble to its typed look: the corner is hidden, the text is centered and
		/// the sprite comes from the settings. Each override is applied only when set, so missing
		/// values keep whatever the last reset left.
		/// </summary>
		private void SetBackgroundTypeSettings(DimensionSettings dimemsionSettings)
		{
			this.cornerImage.gameObject.SetActive (false);
			this.bubbleText.alignment = TextAlignmentOptions.Center;
			this.bubbleImage.sprite = dimemsionSettings.Image;
			if (dimemsionSettings.SimpleImage) {
				this.bubbleImage.type = Image.Type.Simple;
			}
			var bubbleImageLayout = this.bubbleImage.GetComponent<LayoutElement> ();
			if (dimemsionSettings.PreferredWidth > 0) {
				bubbleImageLayout.preferredWidth = dimemsionSettings.PreferredWidth;
			}
			if (dimemsionSettings.PreferredHeight > 0) {
				bubbleImageLayout.preferredHeight = dimemsionSettings.PreferredHeight;
			}
			var bubblePadding = this.bubbleImage.GetComponent<HorizontalLayoutGroup> ();
			if (dimemsionSettings.BubbleImage.Padding.Left != null) {
				bubblePadding.padding.left = dimemsionSettings.BubbleImage.Padding.Left.Value;
			}
			if (dimemsionSettings.BubbleImage.Padding.Right != null) {
				bubblePadding.padding.right = dimemsionSettings.BubbleImage.Padding.Right.Value;
			}
			if (dimemsionSettings.BubbleImage.Padding.Top != null) {
				bubblePadding.padding.top = dimemsionSettings.BubbleImage.Padding.Top.Value;
			}
			if (dimemsionSettings.BubbleImage.Padding.Bottom != null) {
				bubblePadding.padding.bottom = dimemsionSettings.BubbleImage.Padding.Bottom.Value;
			}
			// A fixed text size takes the text out of the padding layout. Centre anchors make
			// Position an offset from the middle of the bubble.
			if (dimemsionSettings.BubbleText.Size != null) {
				this.bubbleImage.GetComponent<HorizontalLayoutGroup>().enabled = false;
				var bubbleTextRectTransform = this.bubbleText.GetComponent<RectTransform>();
				bubbleTextRectTransform.sizeDelta = dimemsionSettings.BubbleText.Size.Value;
				bubbleTextRectTransform.anchorMin = new Vector2(0.5f, 0.5f);
				bubbleTextRectTransform.anchorMax = new Vector2(0.5f, 0.5f);
				if (dimemsionSettings.BubbleText.Position != null) {
					bubbleTextRectTransform.anchoredPosition = dimemsionSettings.BubbleText.Position.Value;
				}
			}
			if (dimemsionSettings.XPosition != null) {
				var horizontalLayoutGroup = this.GetComponent<HorizontalLayoutGroup> ();
				horizontalLayoutGroup.spacing = dimemsionSettings.XPosition.Value;
			}
			if (dimemsionSettings.YPosition != null) {
				var verticalLayoutGroup = this.bubbleWrap.GetComponent<VerticalLayoutGroup>();
				verticalLayoutGroup.spacing = dimemsionSettings.YPosition.Value;
			}
		}

		/// <summary>
		/// Loads a named font from Resources. Without one, the font is reset to NanumGothic unless
		/// it already is, so a reused bubble does not keep the previous line's font. Outline width
		/// is cleared first, and only bold sets it again.
		/// </summary>
		private void ApplyFontSettings(FontSettings fontSettings, List<string> fullLineTags)
		{
			string fontPath = fontSettings.FontPath;
			if (!string.IsNullOrEmpty(fontPath)) {
				bubbleText.font = Resources.Load<TMP_FontAsset> (fontPath);
				
			} else if (bubbleText.font.name != "NanumGothic SDF") {
				bubbleText.font = Resources.Load<TMP_FontAsset>(Constants.TMP_FONT.PATH + Constants.TMP_FONT.FILE.NANUM_GOTHIC);
			}
			bubbleText.fontSize = fontSettings.GetSafeFontSize ();
			bubbleText.characterSpacing = fontSettings.GetSafeCharacterSpacing ();
			bubbleText.lineSpacing = fontSettings.GetSafeLineSpacing ();
			bubbleText.outlineWidth = 0f;
			// Extra full line tag support
			if (fullLineTags != null) {
				
				if (fullLineTags.Contains (Constants.CHAT.COMMAND_SYNTAX.SHORT.UNDERLINE)) {
					bubbleText.fontStyle = FontStyles.Underline;
				}
				if (fullLineTags.Contains (Constants.CHAT.COMMAND_SYNTAX.SHORT.BOLD)) {
					bubbleText.outlineWidth = Constants.CHAT.COMMAND.FONT.BOLD;
				}
				// The large tag overrides the size set above and marks the bubble as full-large
				// for FormatTextNaturally and SetBubbleType.
				if (fullLineTags.Contains (Constants.CHAT.COMMAND_SYNTAX.SHORT.LARGE)) {
					bubbleText.fontSize = fontSettings.GetSafeLargeSize ();
					this.isFullLarge = true;
				}
			}
		}

		private void DelayedDisable() {
			CancelInvoke("DelayedDisable");
			if (this.newImage != null) {
				this.newImage.gameObject.SetActive (false);
			}
		}

		/// <summary>
		/// Runs on the first frame after the component is enabled, once the layout has values. It
		/// sets the row height, resets the scale, starts the pop-up and resizes the chat content by
		/// the new height. It then disables itself so this happens only once.
		/// </summary>
		void Update(){
			float fullHeight = GetFullHeight ();
			LayoutElement layout = this.GetComponent<LayoutElement> ();
			layout.preferredHeight = fullHeight;

			this.bubbleWrap.transform.localScale = new Vector3 (1f, 1f, 1f);

			BublePopUp ();

			Engine.ResizeContent (this.gameObject.transform, fullHeight);

			this.enabled = false;
		}






	}
}
