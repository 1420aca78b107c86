using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Component
{
    /// <summary>
    /// Stands for the scrollbar of a scroll view: the value is the view's vertical position, 0 at
    /// the bottom and 1 at the top.
    /// </summary>
    public class PseudoScrollbar : MonoBehaviour
    {
        public ScrollRect scrollRect;

        public float GetValue()
        {
            return scrollRect.verticalNormalizedPosition;
        }

        public void SetValue(float value)
        {
            scrollRect.verticalNormalizedPosition = value;
        }
    }
}
