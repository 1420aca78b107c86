using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Component
{
    /// <summary>
    /// Notice that a newer version must be installed to go on; it has no button, so play stops
    /// here.
    /// </summary>
    public class UpdateNotice : MonoBehaviour
    {
        public Text noticeText;

        public void SetText(string message)
        {
            noticeText.text = message;
        }
    }
}
