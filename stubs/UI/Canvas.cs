// Stand-in for Unity's Canvas component and RenderMode (UnityEngine, UI module): the values that
// the code reads to find the topmost canvas. Nothing is drawn.
namespace UnityEngine
{
	public enum RenderMode
	{
		ScreenSpaceOverlay,
		ScreenSpaceCamera
	}

	public class Canvas : Behaviour
	{
		public RenderMode renderMode = RenderMode.ScreenSpaceOverlay;
		public int sortingOrder;
	}
}
