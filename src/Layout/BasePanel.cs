using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Layout
{
    /// <summary>
    /// The scene's frame with its title banner. The banner shows either a screen title, indexed by
    /// Constants.TITLE_BANNER, or the number of a day (day 1 is the first sprite).
    /// </summary>
    public class BasePanel : MonoBehaviour
    {
        public Image titleBannerImage;
        public Sprite[] titleBannerTextSprites;
        public Sprite[] titleBannerDaySprites;

        public void SetTitleBannerTextImage(int banner)
        {
            titleBannerImage.sprite = titleBannerTextSprites[banner];
        }

        public void SetTitleBannerDayImage(int dayNumber)
        {
            titleBannerImage.sprite = titleBannerDaySprites[dayNumber - 1];
        }
    }
}
