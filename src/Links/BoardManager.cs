/*
 * Wires a links screen: each button opens an external page in the system handler, and both the
 * back button and the shared back action play a sound and load the main menu.
 */
using Mystic.Config;
using Mystic.Control;
using Mystic.Threading;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Links {
    public class BoardManager : MonoBehaviour
    {

        public Button twitter;
        public Button twitterBot;
        public Button facebook;
        public Button tumblr;
        public Button website;
        public Button blog;
        public Button cafe;
        public Button market;
        public Button dendelion;
        public Button nameless;
        public Button backButton;

        void Start()
        {
            // Mirrors the back button handler so both back paths behave the same; keep the two in
            // sync.
            MainThread.backToPreviousSceneAction = () =>
            {
                Audio.StartSfx(Constants.AUDIO.SFX.DIGI_COWBELL);
                Level.LoadScene(Config.Constants.LEVELS.MAIN_MENU, true);
            };

            // 트위터
            twitter.onClick.AddListener(() => { Application.OpenURL("https://twitter.com/example_studio"); });

            // 트위터 봇
            twitterBot.onClick.AddListener(() => { Application.OpenURL("https://twitter.com/example_studio_bot"); });

            // 페이스북
            facebook.onClick.AddListener(() => { Application.OpenURL("https://www.facebook.com/ExampleStudioGame/"); });

            // 텀블러
            tumblr.onClick.AddListener(() => { Application.OpenURL("http://examplestudioteam.tumblr.com/"); });

            // 홈페이지
            website.onClick.AddListener(() => { Application.OpenURL("http://studio.example/"); });

            // 블로그
            blog.onClick.AddListener(() => { Application.OpenURL("http://blog.naver.com/examplestudio"); });

            // 카페
            cafe.onClick.AddListener(() => { Application.OpenURL("http://cafe.naver.com/examplestudio"); });

            // 샵
            market.onClick.AddListener(() => { Application.OpenURL("https://shop.studio.example/"); });

            // 텐델라이온
            dendelion.onClick.AddListener(() => { Application.OpenURL("http://store.steampowered.com/app/321290/"); });

            // 네임리스 1
            nameless.onClick.AddListener(() => { Application.OpenURL("http://store.steampowered.com/app/337930"); });

            // Listeners are added only in Start without removal, which relies on Start running
            // once per instance.
            backButton.onClick.AddListener(() => {
                Audio.StartSfx(Constants.AUDIO.SFX.DIGI_COWBELL);
                Level.LoadScene(Config.Constants.LEVELS.MAIN_MENU, true);
            });
        }
    }
}
