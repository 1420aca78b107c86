/*
 * A chat command that ends the current script with a bad, good or normal ending. The constructor
 * resolves the ending image, the NPC and the route from the line and the player state, and turns
 * skipping off. Perform loads the ending background bundle and then starts the game-over sequence.
 * In story mode it first blocks the visual novel flow; in chat mode it unlocks lifetime chats
 * twice, flag true then false, before starting.
 */
using Mystic.Chat.Command.Controller;
using Mystic.Cloud;
using Mystic.Component;
using Mystic.Config;
using Mystic.Localization;
using Mystic.Threading;
using Arbiter = Mystic.Chat.Command.Controller.Arbiter;

namespace Mystic.Chat.Command.Foundation
{
    public class GameOver : BaseCommand
    {
        string endingImage;
        string endType;
        string currentScriptName;
        string npcNmae;
        string route;

        float timeDelay = 3f;

        public GameOver(string content) : base(content)
        {
            Content = content;
            ResolveEndingType();
        }

        public override void Perform()
        {
            if (Arbiter.InStoryMode)
            {
                Arbiter.VisualNovelController.Config.CanContinue = false;

                SoftLoadingView loadingView = Control.UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.load_data"));
                // The bundle loads as a main-thread coroutine, and the loading view closes only in
                // its completion callback, so the game-over screen appears after the image is
                // available.
                MainThread.EnqueueCoroutine(AssetBundleManager.LoadBundle("Texture/Background/" + endingImage, AssetBundleManager.BundleType.BG, () =>
                {
                    loadingView.CloseDown();
                    Control.UserInterface.DisplayGameOver(endingImage);
                    Arbiter.Current.StartGameOver(endingImage, timeDelay, route, npcNmae, endType);
                }));
            }
            else
            {
                SoftLoadingView loadingView = Control.UserInterface.ShowAndGetSoftLoadingView(Translation.Get("loading.save_data"));

                MainThread.EnqueueCoroutine(AssetBundleManager.LoadBundle("Texture/Background/" + endingImage, AssetBundleManager.BundleType.BG, delegate()
                {
                    Control.UserInterface.DisplayGameOver(endingImage);

                    // The two unlock calls are chained: the second starts from the first one's
                    // callback, and only the second's callback starts the game over.
                    Manager.Player.UnlockLifeTimeChatsAsync(Manager.Player.CurrentScript.Name, null, true, delegate()
                    {
                        Manager.Player.UnlockLifeTimeChatsAsync(Manager.Player.CurrentScript.Name, null, false, () =>
                        {
                            loadingView.CloseDown();
                            Arbiter.Current.StartGameOver(endingImage, timeDelay, route, npcNmae, endType);
                        });
                    });
                }));
            }
        }

        void ResolveEndingType()
        {
            endType = Formatter.RemoveBrackets(Content).Split(new char[] { Constants.CHAT.COMMAND_SYNTAX.DELIMITER })[1].Trim();
            // Skipping is switched off as soon as the command is built, before it is performed.
            Arbiter.Current.Config.IsSkipping = false;

            // Matching is case-sensitive; any type other than exactly bad or good maps to
            // normal_end.
            switch (endType)
            {
                case "bad":
                    endingImage = "bad_end";
                    break;
                case "good":
                    endingImage = "good_end";
                    break;
                default:
                    endingImage = "normal_end";
                    break;
            }

            if (Manager.Player != null)
            {
                currentScriptName = Manager.Player.CurrentScript.Name;
                npcNmae = currentScriptName[0].ToString();

                route = Manager.Player.CurrentSaveState.Route;
                // Script names starting with c use their first two letters, so "ca_1" gives "ca";
                // other names give one letter.
                if (npcNmae == "c")
                {
                    npcNmae += currentScriptName[1];
                }
            }
        }
    }
}
