using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Component
{
    /// <summary>
    /// Notice panel about the studio's Twitter account, opened from Title and Login; its close
    /// button removes it.
    /// </summary>
    public class TwitterNotic : MonoBehaviour
    {
        public Button closeButton;

        void Start()
        {
            closeButton.onClick.RemoveAllListeners();
            closeButton.onClick.AddListener(delegate
            {
                Destroy(gameObject);
            });
        }
    }
}
