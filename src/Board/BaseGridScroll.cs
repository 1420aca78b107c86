using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Board
{
	/// <summary>
	/// Base of the horizontal grid lists. The content holds a GridLayoutGroup whose constraint
	/// count gives the rows; ResizeScrollRect widens the content to fit every column.
	/// </summary>
	public class BaseGridScroll : MonoBehaviour
	{
		// Container holding the grid cells
		public GameObject scrollContent;

		// Container's starting width
		protected float initialOffset = 0f;

		/// <summary>
		/// Counts the columns that the content's children fill and widens the content
		/// symmetrically, as DayList does, when they are wider than initialOffset.
		/// </summary>
		protected void ResizeScrollRect()
		{
			var grid = scrollContent.GetComponent<GridLayoutGroup>();
			int rows = Mathf.Max(1, grid.constraintCount);
			int columns = (scrollContent.transform.childCount + rows - 1) / rows;
			float totalOffset = columns * (grid.cellSize.x + grid.spacing.x);

			if (totalOffset > initialOffset)
			{
				var rect = scrollContent.GetComponent<RectTransform>();
				rect.offsetMin = new Vector2(-totalOffset / 2 + initialOffset / 2, rect.offsetMin.y);
				rect.offsetMax = new Vector2(totalOffset / 2 - initialOffset / 2, rect.offsetMax.y);
			}
		}
	}
}
