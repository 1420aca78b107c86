// Stand-in for TextMesh Pro (TMPro): TMP_Text and TextMeshProUGUI keep the text and its style on
// the component and estimate their preferred height plainly (see UnityEngine.UI.Text.Measure);
// TMP_FontAsset is a blank font asset. Nothing is rendered.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
	public enum TextAlignmentOptions
	{
		TopLeft,
		Left,
		Center
	}

	[System.Flags]
	public enum FontStyles
	{
		Normal = 0,
		Underline = 4
	}

	public class TMP_FontAsset : UnityEngine.Object
	{
	}

	public abstract class TMP_Text : MaskableGraphic, ILayoutElement
	{
		[SerializeField] protected TMP_FontAsset m_fontAsset;
		private float m_OutlineWidth;

		public string text = string.Empty;
		public bool richText = true;
		public float fontSize = 36f;
		public FontStyles fontStyle = FontStyles.Normal;
		public TextAlignmentOptions alignment = TextAlignmentOptions.TopLeft;
		/// <summary>Extra room between lines, in hundredths of the font size.</summary>
		public float lineSpacing;
		public float characterSpacing;

		public TMP_FontAsset font
		{
			get { return m_fontAsset; }
			set { m_fontAsset = value; }
		}

		/// <summary>The outline's thickness, 0 to 1.</summary>
		public float outlineWidth
		{
			get { return m_OutlineWidth; }
			set { m_OutlineWidth = System.Math.Max(0f, System.Math.Min(1f, value)); }
		}

		public virtual float preferredHeight
		{
			get { return Text.Measure(text, fontSize, LineHeight, rectTransform.rect.width, richText); }
		}

		public virtual float minHeight { get { return 0f; } }
		public virtual int layoutPriority { get { return 0; } }

		private float LineHeight
		{
			get { return fontSize * (1.2f + lineSpacing / 100f); }
		}
	}

	public class TextMeshProUGUI : TMP_Text
	{
	}
}
