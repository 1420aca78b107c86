/*
 * Shows an hour as two digit sprites, with tens in hourDigit2Image and ones in hourDigit1Image.
 */
using Mystic.SpriteControl;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.ChatroomList.Component
{
    public class HourItem : MonoBehaviour
    {
        public Image hourDigit2Image;
        public Image hourDigit1Image;

        public void SetTimeText(int hour)
        {
            // Hour 7 shows digits 0 and 7.
            hourDigit2Image.sprite = General.GetDigitSprite(hour / 10);
            hourDigit1Image.sprite = General.GetDigitSprite(hour % 10);
        }
    }
}
