// Stand-in for the two UnityEngine value types that only the UI components use: RectOffset (a
// layout group's padding) and FontStyle (a Text's style).
namespace UnityEngine
{
	public class RectOffset
	{
		public int left;
		public int right;
		public int top;
		public int bottom;

		public int vertical
		{
			get { return top + bottom; }
		}
	}

	public enum FontStyle
	{
		Normal,
		Bold
	}
}
