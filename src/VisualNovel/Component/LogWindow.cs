using UnityEngine;
using UnityEngine.UI;

namespace Mystic.VisualNovel.Component
{
	/// <summary>
	/// The log of the lines said so far in the visual novel, one child text each.
	/// </summary>
	public class LogWindow : MonoBehaviour
	{
		public GameObject logContent;

		public LogWindow AddChild(string line)
		{
			GameObject child = new GameObject("LogLine");
			child.AddComponent<Text>().text = line;
			child.transform.SetParent(logContent.transform, false);
			return this;
		}
	}
}
