using Mystic.Component.Transitory;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Component
{
    /// <summary>
    /// Status line shown over the screen while data loads or saves. While it shows, the phone's
    /// back key marks it cancelled, and the loading steps that check IsCancelled stop there.
    /// </summary>
    public class SoftLoadingView : BaseTransitory
    {
        public Text statusText;

        public bool IsCancelled { get; private set; }

        public SoftLoadingView SetStatusText(string status)
        {
            statusText.text = status;
            return this;
        }

        /// <summary>
        /// Removes the view at once, whatever step is running.
        /// </summary>
        public void Oblirerate()
        {
            CloseDown();
        }

        void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                IsCancelled = true;
            }
        }
    }
}
