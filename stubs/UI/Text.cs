// Stand-in for Unity UI's Text (UnityEngine.UI): the string, colour and style kept on the component,
// and its preferred height estimated plainly from the text, the font size and the rect width.
// Nothing is rendered.
using System.Text.RegularExpressions;

namespace UnityEngine.UI
{
	public class Text : MaskableGraphic, ILayoutElement
	{
		private string m_Text = string.Empty;

		public int fontSize = 14;
		public FontStyle fontStyle = FontStyle.Normal;

		public virtual string text
		{
			get { return m_Text; }
			set { m_Text = value ?? string.Empty; }
		}

		public virtual float preferredHeight
		{
			get { return Measure(m_Text, fontSize, fontSize * 1.15f, rectTransform.rect.width, true); }
		}

		public virtual float minHeight { get { return 0f; } }
		public virtual int layoutPriority { get { return 0; } }

		/// <summary>
		/// A deterministic estimate of the laid-out height: a narrow glyph is 0.55 of the font size
		/// wide and a wide (CJK) glyph a full font size; each line of the text wraps into as many
		/// lines as the wrap width needs (no wrapping when it is 0 or less). Rich-text tags take
		/// no room. Returns the total height.
		/// </summary>
		internal static float Measure(string text, float fontSize, float lineHeight, float wrapWidth, bool richText)
		{
			if (string.IsNullOrEmpty(text))
				return 0f;
			if (richText)
				text = Regex.Replace(text, "<[^>]*>", string.Empty);
			int lines = 0;
			foreach (string line in text.Split('\n'))
			{
				float width = 0f;
				foreach (char ch in line)
					width += ch < '\u1100' ? fontSize * 0.55f : fontSize;
				lines += (wrapWidth > 0f && width > wrapWidth) ? (int)System.Math.Ceiling(width / wrapWidth) : 1;
			}
			return lines * lineHeight;
		}
	}
}
