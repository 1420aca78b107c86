using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Component.Tabular
{
	/// <summary>
	/// Holds a set of tabs and their buttons. Subclasses fill both arrays and reset them all
	/// before turning on the chosen tab.
	/// </summary>
	public abstract class BaseTabControlModule : MonoBehaviour
	{
		protected BaseTab[] tabs;
		protected Button[] buttons;

		protected abstract void ResetAllTabsAndButtons();
	}
}
