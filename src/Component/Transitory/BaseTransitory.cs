using UnityEngine;

namespace Mystic.Component.Transitory
{
    /// <summary>
    /// Base of the short-lived views (popups, panels, loading and result screens) that are
    /// instantiated from a prefab, put on top of a canvas, and closed by destroying them.
    /// </summary>
    public class BaseTransitory : MonoBehaviour
    {
        public BaseTransitory SetParent(Canvas canvas)
        {
            return SetParent(canvas.transform);
        }

        /// <summary>
        /// Keeps the prefab's local layout under the new parent.
        /// </summary>
        public BaseTransitory SetParent(Transform parent)
        {
            transform.SetParent(parent, false);
            return this;
        }

        /// <summary>
        /// Hidden at once, so the Find calls stop returning it in this frame, and destroyed at the
        /// end of the frame.
        /// </summary>
        public virtual void CloseDown()
        {
            gameObject.SetActive(false);
            Destroy(gameObject);
        }
    }
}
