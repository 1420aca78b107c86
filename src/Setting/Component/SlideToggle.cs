/*
 * Works as an on/off switch: each click flips state, shows the matching image, and saves the value
 * to PlayerPrefs when PrefKey is set.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Setting.Component
{
    public class SlideToggle : MonoBehaviour
    {
        const int OFF = 0;
        const int ON = 1;
        public Button button;
        public Image offImage;
        public Image onImage;
        public string PrefKey { get; set; }
        /// <summary>
        /// Starts at 0, which is OFF; the images are not refreshed until SetState is first called.
        /// </summary>
        int state;

        public void SetState(int state)
        {
            this.state = state;
            ResetStateImages();
            if (PrefKey != null) PlayerPrefs.SetInt(PrefKey, state);
        }

        void Start()
        {
            button.onClick.AddListener(delegate
            {
                // Any state other than ON flips to ON, including values outside 0 and 1.
                if (state == ON) SetState(OFF);
                else SetState(ON);
            });
        }

        void ResetStateImages()
        {
            if (state == ON)
            {
                offImage.gameObject.SetActive(false);
                onImage.gameObject.SetActive(true);
            }
            else
            {
                offImage.gameObject.SetActive(true);
                onImage.gameObject.SetActive(false);
            }
        }
    }
}
