/*
 * Gives the settings screen two ways back, the shared back action on MainThread and the on-screen
 * back button, and both play the cowbell and load the previous scene; it also sets the banner
 * title on the scene's BasePanel.
 */
using Mystic.Control;
using Mystic.Layout;
using Mystic.Threading;
using UnityEngine;
using UnityEngine.UI;
using AUDIO = Mystic.Config.Constants.AUDIO;
using TITLE_BANNER = Mystic.Config.Constants.TITLE_BANNER;

namespace Mystic.Setting
{
    public class BoardManager : MonoBehaviour
    {
        public Button backButton;
        public GameObject Tray;
        
        void Awake()
        {
            MainThread.backToPreviousSceneAction = delegate
            {
                Audio.StartSfx(AUDIO.SFX.DIGI_COWBELL);
                Level.LoadPreviousScene();
            };
            // Needs a BasePanel in the loaded scene; FindObjectOfType returns null otherwise and
            // the next line would throw.
            var basePanel = FindObjectOfType<BasePanel>();
            basePanel.SetTitleBannerTextImage(TITLE_BANNER.SETTING);
        }

        void Start()
        {
            backButton.onClick.RemoveAllListeners();
            backButton.onClick.AddListener(delegate
            {
                Audio.StartSfx(AUDIO.SFX.DIGI_COWBELL);
                Level.LoadPreviousScene();
            });
        }
    }
}
