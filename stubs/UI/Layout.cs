// Stand-in for Unity UI's layout components (UnityEngine.UI): ILayoutElement, LayoutElement,
// LayoutGroup with HorizontalLayoutGroup, VerticalLayoutGroup and GridLayoutGroup, and
// LayoutUtility. Preferred heights are computed plainly from the active children (the game reads
// no computed width); nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public interface ILayoutElement
	{
		float minHeight { get; }
		float preferredHeight { get; }
		int layoutPriority { get; }
	}

	/// <summary>Overrides the sizes of its object; a value below 0 leaves that size to the others.</summary>
	public class LayoutElement : MonoBehaviour, ILayoutElement
	{
		public float minWidth { get; set; } = -1f;
		public float minHeight { get; set; } = -1f;
		public float preferredWidth { get; set; } = -1f;
		public float preferredHeight { get; set; } = -1f;
		public int layoutPriority { get { return 1; } }
	}

	public abstract class LayoutGroup : MonoBehaviour, ILayoutElement
	{
		public RectOffset padding = new RectOffset();

		public virtual float minHeight { get { return 0f; } }
		public abstract float preferredHeight { get; }
		public int layoutPriority { get { return 0; } }

		/// <summary>The active children that the group lays out.</summary>
		protected List<RectTransform> rectChildren
		{
			get
			{
				var children = new List<RectTransform>();
				foreach (Transform child in transform)
				{
					var rect = child as RectTransform;
					if (rect != null && child.gameObject.activeInHierarchy)
						children.Add(rect);
				}
				return children;
			}
		}
	}

	public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
	{
		public float spacing;
		public bool childForceExpandHeight = true;

		/// <summary>Children's preferred heights summed with spacing along the axis, the largest across it.</summary>
		protected float PreferredHeight(bool alongAxis)
		{
			float size = 0f;
			List<RectTransform> children = rectChildren;
			foreach (RectTransform child in children)
			{
				float childSize = LayoutUtility.GetPreferredHeight(child);
				size = alongAxis ? size + childSize : System.Math.Max(size, childSize);
			}
			if (alongAxis && children.Count > 1)
				size += spacing * (children.Count - 1);
			return size + padding.vertical;
		}
	}

	public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
	{
		public override float preferredHeight { get { return PreferredHeight(false); } }
	}

	public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
	{
		public override float preferredHeight { get { return PreferredHeight(true); } }
	}

	/// <summary>Cells of cellSize; constraintCount gives the rows, the children fill the columns.</summary>
	public class GridLayoutGroup : LayoutGroup
	{
		public Vector2 cellSize = new Vector2(100f, 100f);
		public Vector2 spacing = new Vector2(0f, 0f);
		public int constraintCount = 2;

		private int Rows
		{
			get { return System.Math.Max(1, System.Math.Min(constraintCount, rectChildren.Count)); }
		}

		public override float preferredHeight
		{
			get { return padding.vertical + Rows * cellSize.y + (Rows - 1) * spacing.y; }
		}
	}

	public static class LayoutUtility
	{
		public static float GetPreferredHeight(RectTransform rect)
		{
			return System.Math.Max(GetLayoutProperty(rect, e => e.minHeight), GetLayoutProperty(rect, e => e.preferredHeight));
		}

		/// <summary>
		/// The value of the enabled layout elements on the object with the highest priority that
		/// give one (0 or more), the largest among equals; 0 when none does.
		/// </summary>
		private static float GetLayoutProperty(RectTransform rect, System.Func<ILayoutElement, float> property)
		{
			float value = 0f;
			int priority = int.MinValue;
			foreach (MonoBehaviour component in rect.GetComponents<MonoBehaviour>())
			{
				var element = component as ILayoutElement;
				if (element == null || !component.enabled)
					continue;
				float propertyValue = property(element);
				if (propertyValue < 0f)
					continue;
				if (element.layoutPriority > priority)
				{
					priority = element.layoutPriority;
					value = propertyValue;
				}
				else if (element.layoutPriority == priority && propertyValue > value)
				{
					value = propertyValue;
				}
			}
			return value;
		}
	}
}
