using Mystic.Cloud.Client;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Layout
{
    /// <summary>
    /// The scene's counters of the player's hearts (User.LTH) and hourglasses (User.Hourglass).
    /// The static refreshes update every tray in the scene.
    /// </summary>
    public class Tray : MonoBehaviour
    {
        public Text heartText;
        public Text hourglassText;

        public static void RefreshHeartHourglassDisplayValues()
        {
            foreach (Tray tray in FindObjectsOfType<Tray>())
            {
                tray.UpdateDisplay();
            }
        }

        public static void RefreshHourglassDisplay(int hourglass)
        {
            foreach (Tray tray in FindObjectsOfType<Tray>())
            {
                tray.hourglassText.text = hourglass.ToString();
            }
        }

        /// <summary>
        /// Shows the player's hourglasses plus an amount not yet counted in them; 0 shows the
        /// balance as it stands.
        /// </summary>
        public void SetHourGlassAmount(int amount)
        {
            Player player = Cloud.Manager.Player;
            if (player != null)
            {
                hourglassText.text = (player.User.Hourglass + amount).ToString();
            }
        }

        /// <summary>
        /// Without a loaded player (testing mode, before login) the texts stay as they are.
        /// </summary>
        void UpdateDisplay()
        {
            Player player = Cloud.Manager.Player;
            if (player != null)
            {
                heartText.text = player.User.LTH.ToString();
                hourglassText.text = player.User.Hourglass.ToString();
            }
        }

        void Start()
        {
            UpdateDisplay();
        }
    }
}
