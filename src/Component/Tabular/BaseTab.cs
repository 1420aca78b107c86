using UnityEngine;

namespace Mystic.Component.Tabular
{
	/// <summary>
	/// One page of a tab control; BaseTabControlModule shows one at a time.
	/// </summary>
	public class BaseTab : MonoBehaviour
	{
	}
}
