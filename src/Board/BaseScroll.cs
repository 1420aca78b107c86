using System.Collections.Generic;
using Mystic.Control;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Board
{
	/// <summary>
	/// Base of the vertical scroll lists. A board parents each new row to scrollContent and
	/// enqueues it in children; ResizeScrollRect then grows the content by the rows' heights.
	/// </summary>
	public class BaseScroll : MonoBehaviour
	{
		// Container that the rows are parented to
		public GameObject scrollContent;

		// Scroll view around the container
		public ScrollRect scrollRect;

		// Rows not yet measured, in the order they were added
		protected Queue<GameObject> children = new Queue<GameObject>();

		// Container's starting height, and the summed height of the rows measured so far
		protected float initialOffset = 0f;
		protected float totalOffset = 0f;

		/// <summary>
		/// Empties the queue, adding each row's height to totalOffset; the content only grows once
		/// the total passes initialOffset (UserInterface.ResizeScrollArea).
		/// </summary>
		protected void ResizeScrollRect()
		{
			while (children.Count > 0)
			{
				var child = children.Dequeue();
				UserInterface.ResizeScrollArea(ref scrollContent, ref totalOffset, initialOffset, GetChildHeight(child));
			}
		}

		/// <summary>
		/// The row's preferred height when it has a LayoutElement, else its rect height.
		/// </summary>
		protected virtual float GetChildHeight(GameObject child)
		{
			var element = child.GetComponent<LayoutElement>();
			if (element != null)
			{
				return element.preferredHeight;
			}
			return child.GetComponent<RectTransform>().rect.height;
		}
	}
}
