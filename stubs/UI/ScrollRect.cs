// Stand-in for Unity UI's ScrollRect (UnityEngine.UI): the normalized scroll positions move the
// content's anchored position within the scroll rect's own rect, as dragging would. Nothing is drawn.
namespace UnityEngine.UI
{
	public class ScrollRect : MonoBehaviour
	{
		public RectTransform content;

		private float HiddenHeight
		{
			get { return content.rect.height - ((RectTransform)transform).rect.height; }
		}

		private float HiddenWidth
		{
			get { return content.rect.width - ((RectTransform)transform).rect.width; }
		}

		/// <summary>1 shows the top of the content, 0 its bottom; the content moves up as it falls.</summary>
		public float verticalNormalizedPosition
		{
			get
			{
				float hidden = HiddenHeight;
				return hidden <= 0f ? 0f : 1f - content.anchoredPosition.y / hidden;
			}
			set
			{
				Vector2 position = content.anchoredPosition;
				position.y = (1f - value) * System.Math.Max(0f, HiddenHeight);
				content.anchoredPosition = position;
			}
		}

		/// <summary>0 shows the left of the content, 1 its right; the content moves left as it grows.</summary>
		public float horizontalNormalizedPosition
		{
			get
			{
				float hidden = HiddenWidth;
				return hidden <= 0f ? 0f : -content.anchoredPosition.x / hidden;
			}
			set
			{
				Vector2 position = content.anchoredPosition;
				position.x = -value * System.Math.Max(0f, HiddenWidth);
				content.anchoredPosition = position;
			}
		}
	}
}
