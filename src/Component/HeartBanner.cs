/*
 * A MonoBehaviour holding five Text references; Awake calls UpdateDisplay, which fetches the cloud
 * Player only outside testing mode and proceeds only when that player is non-null.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using Mystic.Cloud.Save;
using Mystic.Cloud.Client;
using Mystic.Control;
using Mystic.Config;
using Mystic.Threading;

namespace Mystic.Component
{
    public class HeartBanner : MonoBehaviour
    {
        public Text juminText;
        public Text zenText;
        public Text sevenText;
        public Text yoosungText;
        public Text jaeheeText;

        public void UpdateDisplay()
        {
            if (!GamePlay.InTestingMode)
            {
                Player player = Cloud.Manager.Player;
                if (player != null)
                {

                }
            }
        }

        /// <summary>
        /// Unity calls Awake once when the object is created, before Start, so the display refresh
        /// happens before any Start logic.
        /// </summary>
        private void Awake()
        {
            UpdateDisplay();
        }
    }
}
