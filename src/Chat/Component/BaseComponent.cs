/*
 * Base for chat UI pieces, giving a full height defined by subclasses and the rendered height of
 * the attached RectTransform.
 */
using UnityEngine;

namespace Mystic.Chat.Component
{
    public abstract class BaseComponent : MonoBehaviour
    {
        public abstract float GetFullHeight();

		public float GetRenderedHeight()
		{
			return GetComponent<RectTransform>().rect.height;
		}
	}
}
