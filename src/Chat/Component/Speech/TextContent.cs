/*
 * Holds the per-bubble layout and font values that SpeechBubble applies to its UI. TextContent
 * picks font sizes and spacing for one line of chat text. ExtractFontSettings chooses the large or
 * normal table from the text and full-line tags, then the current language, then the font name,
 * and writes into its own FontSettings. Values a table leaves out stay at -1, and the GetSafe
 * getters swap those for the shared font constants. DimensionSettings and its nested BubbleImage,
 * BubbleText and Padding carry optional overrides, where null means keep the layout's current
 * value.
 */
using UnityEngine;
using Mystic.Config;
using TMPro;
using Mystic.Localization;
using System.Collections.Generic;

namespace Mystic.Chat.Component.Speech
{
	/// <summary>
	/// Layout overrides for a bubble background. The constructor creates the nested objects so
	/// SpeechBubble can read the Padding and BubbleText fields without checking them for null.
	/// </summary>
	public class DimensionSettings
	{
		public DimensionSettings()
		{
			this.BubbleImage = new BubbleImage();
			this.BubbleText = new BubbleText();
		}

		public Sprite Image { get; set; }
		public bool SimpleImage { get; set; }

		/// <summary>
		/// SpeechBubble does not apply a width or height of zero or less, so the default of 0 keeps
		/// the layout's own size.
		/// </summary>
		public float PreferredWidth { get; set; }
		public float PreferredHeight { get; set; }

		/// <summary>
		/// Null leaves the bubble's spacing unchanged. A value becomes the row's horizontal spacing
		/// (X) or the wrapper's vertical spacing (Y).
		/// </summary>
		public float? XPosition { get; set; }
		public float? YPosition { get; set; }

		public BubbleImage BubbleImage { get; set; }
		public BubbleText BubbleText { get; set; }

		/// <summary>
		/// Takes the width from index 0 and the height from index 1, so a non-null array needs at
		/// least two elements. A null array leaves both values as they were.
		/// </summary>
		public void SetWidthAndHeight(float[] dim)
		{
			if (dim != null) {
				this.PreferredWidth = dim [0];
				this.PreferredHeight = dim [1];
			}
		}
	}

	public class BubbleImage
	{
		public BubbleImage()
		{
			this.Padding = new Padding ();
		}

		public Padding Padding { get; set; }
	}

	public class BubbleText
	{
		public BubbleText()
		{
		}

		/// <summary>
		/// When Size is set, SpeechBubble turns off the padding layout and places the text by hand.
		/// Position is only applied in that case.
		/// </summary>
		public Vector2? Position { get; set; }
		public Vector2? Size { get; set; }
	}

	public class Padding
	{
		public Padding()
		{
		}

		/// <summary>
		/// Each side is null unless a bubble type sets it, and null keeps the padding already on
		/// the layout group.
		/// </summary>
		public int? Left { get; set; }
		public int? Right { get; set; }
		public int? Top { get; set; }
		public int? Bottom { get; set; }
	}

	public class FontSettings
	{
		public FontSettings()
		{
			// -1 marks a value the font tables did not set, and each GetSafe method below swaps it
			// for the matching font constant.
			this.FontSize = -1;
			this.LargeSize = -1;
			this.CharacterSpacing = -1;
			this.LineSpacing = -1;
		}

		public string FontPath { get; set; }

		public float FontSize { get; set; }
		public float LargeSize { get; set; }
		public float CharacterSpacing { get; set; }
		public float LineSpacing { get; set; }

		/// <summary>
		/// Example: a Korean normal-size bubble with an unlisted font leaves FontSize at -1, so
		/// this returns NORMAL_SIZE.
		/// </summary>
		public float GetSafeFontSize()
		{
			if (this.FontSize == -1)
				return Constants.CHAT.COMMAND.FONT.NORMAL_SIZE;
			else
				return this.FontSize;
		}

		public float GetSafeLargeSize()
		{
			if (this.LargeSize == -1)
				return Constants.CHAT.COMMAND.FONT.LARGE_SIZE;
			else
				return this.LargeSize;
		}

		public float GetSafeCharacterSpacing()
		{
			if (this.CharacterSpacing == -1)
				return Constants.CHAT.COMMAND.FONT.CHARACTER_SPACING;
			else
				return this.CharacterSpacing;
		}

		public float GetSafeLineSpacing()
		{
			if (this.LineSpacing == -1)
				return Constants.CHAT.COMMAND.FONT.LINE_SPACING;
			else
				return this.LineSpacing;
		}

		public override string ToString ()
		{
			return string.Format ("[Settings: FontPath={0}, FontSize={1}, LargeSize={2}, CharacterSpacing={3}, LineSpacing={4}]", 
				FontPath, FontSize, LargeSize, CharacterSpacing, LineSpacing);
		}

	}

	public class TextContent
	{

		/// <summary>
		/// Copies the tag list, so later changes by the caller do not reach this instance, and
		/// turns a null list into an empty one. FontSettings starts with every value at -1.
		/// </summary>
		public TextContent(string text, string fontName, List<string> fullLineTags)
		{
			this.Text = text;
			this.FontName = fontName;
			if (fullLineTags != null) {
				this.FullLineTags = new List<string> (fullLineTags);
			} else {
				this.FullLineTags = new List<string> ();
			}
			this.FontSettings = new FontSettings ();
		}
		
		public string Text { get; private set; }
		public string FontName { get; private set; }

		public List<string> FullLineTags { get; private set; }
		public FontSettings FontSettings { get; private set; }

		/// <summary>
		/// Uses the large table when the text holds the temporary size tag or the tags include the
		/// large shorthand, and the normal table otherwise. Both tables write into the same
		/// FontSettings object, so a second call keeps values set earlier. Example: Korean, large,
		/// HANNA sets LargeSize 31 and CharacterSpacing 1 and leaves FontSize and LineSpacing at -1
		/// for the constants to fill.
		/// </summary>
		public FontSettings ExtractFontSettings(List<string> fullLineTags)
		{
			bool fullTagLargeContains = fullLineTags?.Contains (Constants.CHAT.COMMAND_SYNTAX.SHORT.LARGE) ?? false;
			if (Text.Contains (Constants.RICH_TEXT_TAG.SIZE_TEMP_OPEN) || fullTagLargeContains) {
				this.DetermineLargeFontSettings ();
			} else {
				this.DetermineNormalFontSettings ();
			}

			// FontPath stays null when no font name is given, and SpeechBubble then falls back to
			// its default font.
			if (!string.IsNullOrEmpty (this.FontName)) {
				FontSettings.FontPath = Constants.TMP_FONT.PATH + this.FontName;
			}
			return FontSettings;
		}

		/// <summary>
		/// Any language other than Korean uses the English table.
		/// </summary>
		private void DetermineLargeFontSettings()
		{
			if (Locality.GetLanguage () == Constants.LOCALE.KOREAN) {
				this.DetermineLargeKoreanFontSettings ();
			} else {
				this.DetermineLargeEnglishFontSettings ();
			}
		}

		/// <summary>
		/// Font names not listed here set nothing, so every value falls back to the constants.
		/// </summary>
		private void DetermineLargeKoreanFontSettings()
		{
			if (this.FontName == Constants.TMP_FONT.FILE.MISAENG) {
				this.FontSettings.LargeSize = 45;
				this.FontSettings.CharacterSpacing = 2.5f;
				this.FontSettings.LineSpacing = 0;
			} else if (this.FontName == Constants.TMP_FONT.FILE.NANUM_MYEONGJO) {
				this.FontSettings.LargeSize = 30;
			} else if (this.FontName == Constants.TMP_FONT.FILE.HANNA) {
				this.FontSettings.LargeSize = 31;
				this.FontSettings.CharacterSpacing = 1;
			} else if (this.FontName == Constants.TMP_FONT.FILE.SEOUL_NAMSAN) {
				this.FontSettings.LargeSize = 32;
				this.FontSettings.LineSpacing = 8;
			}
		}

		/// <summary>
		/// In this table HANNA and SEOUL_NAMSAN change only the spacing, so their large size comes
		/// from LARGE_SIZE.
		/// </summary>
		private void DetermineLargeEnglishFontSettings()
		{
			if (this.FontName == Constants.TMP_FONT.FILE.MISAENG) {
				this.FontSettings.LargeSize = 40.3f;
				this.FontSettings.LineSpacing = -2;
			} else if (this.FontName == Constants.TMP_FONT.FILE.NANUM_MYEONGJO) {
				this.FontSettings.LargeSize = 30.7f;
				this.FontSettings.CharacterSpacing = 0.8f;
				this.FontSettings.LineSpacing = 0;
			} else if (this.FontName == Constants.TMP_FONT.FILE.HANNA) {
				this.FontSettings.CharacterSpacing = 0;
			} else if (this.FontName == Constants.TMP_FONT.FILE.SEOUL_NAMSAN) {
				this.FontSettings.CharacterSpacing = 0.2f;
			}
		}

		/// <summary>
		/// The normal tables set FontSize and sometimes spacing. LargeSize stays -1 unless an
		/// earlier call set it.
		/// </summary>
		private void DetermineNormalFontSettings()
		{
			if (Locality.GetLanguage () == Constants.LOCALE.KOREAN) {
				this.DetermineNormalKoreanFontSettings ();
			} else {
				this.DetermineNormalEnglishFontSettings ();
			}
		}

		private void DetermineNormalKoreanFontSettings()
		{
			if (this.FontName == Constants.TMP_FONT.FILE.MISAENG) {
				this.FontSettings.FontSize = 32;
				this.FontSettings.LineSpacing = -5;
				this.FontSettings.CharacterSpacing = 1;
			} else if (this.FontName == Constants.TMP_FONT.FILE.NANUM_MYEONGJO) {
				this.FontSettings.FontSize = 21.2f;
			} else if (this.FontName == Constants.TMP_FONT.FILE.HANNA) {
				this.FontSettings.FontSize = 23.5f;
			} else if (this.FontName == Constants.TMP_FONT.FILE.SEOUL_NAMSAN) {
				this.FontSettings.FontSize = 22.2f;
			}
		}

		private void DetermineNormalEnglishFontSettings()
		{
			if (this.FontName == Constants.TMP_FONT.FILE.MISAENG) {
				this.FontSettings.FontSize = 32;
			} else if (this.FontName == Constants.TMP_FONT.FILE.NANUM_MYEONGJO) {
				this.FontSettings.FontSize = 21.7f;
			} else if (this.FontName == Constants.TMP_FONT.FILE.HANNA) {
				this.FontSettings.FontSize = 21.5f;
			} else if (this.FontName == Constants.TMP_FONT.FILE.SEOUL_NAMSAN) {
				this.FontSettings.FontSize = 22.2f;
			}
		}

	}
}
