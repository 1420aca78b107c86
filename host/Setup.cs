// The start program's stand-in for the project's scene and prefab files: every scene of
// Constants.LEVELS (Splash first in build order) with the board of that screen and what the code
// finds in it, and every prefab path that the code loads with Resources.Load, each by the component
// types (full names, so a class not in the build yet is reported, never a build break) and the
// named children, buttons and editor-filled array lengths that the code looks up. It also hands the
// account service stand-in the game's own Qryptor to read the passwords it is sent.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Mystic.Config.Constants;
using UnityEngine;
using UnityEngine.StandIn;

namespace Host
{
    public static partial class Setup
    {
        const string Ui = "UnityEngine.UI.";

        public static void RegisterAll()
        {
            var scenes = Scenes();
            var names = typeof(LEVELS).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Select(f => (string)f.GetValue(null))
                .OrderBy(n => n == LEVELS.SPLASH ? 0 : 1);
            foreach (var name in names)
            {
                ObjectSpec[] children;
                scenes.TryGetValue(name, out children);
                Scene(name, Boards(name), children ?? new ObjectSpec[0]);
            }
            Prefabs();
            Registry.Placeholder("Sound/", typeof(AudioClip));
            Registry.Placeholder("PlayerProfile/", typeof(Texture2D));
            Services();
        }

        static ObjectSpec O(string name, params string[] types)
        {
            return new ObjectSpec(name, types);
        }

        /// <summary>A button with its label (a child Text), calling the method as the editor wired it.</summary>
        static ObjectSpec Button(string name, string method = null, string argument = null)
        {
            var button = O(name, Ui + "Button", Ui + "Image").Add(O("Text", Ui + "Text"));
            return method == null ? button : button.Click(method, argument);
        }

        static ObjectSpec Panel()
        {
            return O("BasePanel", "Mystic.Layout.BasePanel").Length("titleBannerTextSprites", 20).Length("titleBannerDaySprites", 11);
        }

        static ObjectSpec Tray()
        {
            return O("Tray", "Mystic.Layout.Tray");
        }

        static ObjectSpec Background()
        {
            return O("BackgroundView", "Mystic.Layout.BackgroundView", Ui + "Image", "UnityEngine.Animation");
        }

        /// <summary>A scene: the main camera and the canvas that carries the board and the other objects.</summary>
        static void Scene(string name, string[] boards, ObjectSpec[] children)
        {
            var canvas = O("Canvas", new[] { "UnityEngine.Canvas" }.Concat(boards).ToArray()).Add(children);
            if (name == LEVELS.TEXT_MESSAGE)
            {
                // The text-message screen has no speed, max-speed or skip controls.
                canvas.Empty("fastButton", "slowButton", "maxSpeedButton", "unlockMaxSpeedButton", "skipButton");
            }
            if (name == LEVELS.SPLASH)
            {
                // The first scene also holds the native plug-in's object, which lives on across scenes.
                Registry.Scene(name, O("Main Camera", "UnityEngine.Camera"), canvas, O("NPBinding", "VoxelBusters.NativePlugins.NotificationService"));
                return;
            }
            Registry.Scene(name, O("Main Camera", "UnityEngine.Camera"), canvas);
        }

        static string[] Boards(string scene)
        {
            switch (scene)
            {
                case "Dialogue":
                    return new[] { "Mystic.Chat.Engine" };
                case "TextMessage":
                    return new[] { "Mystic.TextMemo.BoardManager", "Mystic.Chat.Engine" };
                case "PhoneCall":
                    return new[] { "Mystic.Phone.BoardManager" };
                case "VisualNovel":
                    return new[] { "Mystic.VisualNovel.Engine" };
                case "ExtraDayList":
                    return new[] { "Mystic.DayList.BoardManager" };
                case "Setting":
                    return new[] { "Mystic.Setting.BoardManager", "Mystic.Setting.TabControlModule" };
                default:
                    return new[] { "Mystic." + scene + ".BoardManager" };
            }
        }

        /// <summary>What each scene holds beside its board's own fields (which are filled by name).</summary>
        static Dictionary<string, ObjectSpec[]> Scenes()
        {
            var scenes = new Dictionary<string, ObjectSpec[]>();
            StartScenes(scenes);
            StoryScenes(scenes);
            ExtraScenes(scenes);
            return scenes;
        }

        /// <summary>Every prefab path that the code loads, with what the code looks up on it.</summary>
        static void Prefabs()
        {
            const string Transitory = "Mystic.Component.Transitory.";
            const string Component = "Mystic.Component.";
            const string Chat = "Mystic.Chat.Component.";
            foreach (var name in new[] { "ModalPopup", "RetryModalPopup" })
            {
                Registry.Prefab("Prefabs/UI/" + name, O(name, Transitory + "ModalPopup"));
            }
            Registry.Prefab("Prefabs/UI/selectPopup", O("selectPopup", Transitory + "SelectPopup").Length("selectButtons", 3).Length("selectTexts", 3));
            Registry.Prefab("Prefabs/UI/ChoicePanel", O("ChoicePanel", Transitory + "ChoicePanel"));
            foreach (var name in new[] { "SoftLoadingView", "LoadingView", "DarkOverlay", "UpdateView", "UpdateNotice" })
            {
                Registry.Prefab("Prefabs/UI/" + name, O(name, Component + name));
            }
            Registry.Prefab("Prefabs/UI/twitterNotice", O("twitterNotice", Component + "TwitterNotic"));
            Registry.Prefab("Prefabs/UI/ViewImageModal", O("ViewImageModal", Component + "ViewImageModal"));
            Registry.Prefab("Prefabs/UI/StoreWindow", StoreWindow());
            foreach (var name in new[] { "ChoiceButton", "ChoiceAnswerButton", "ChoiceTextMessageButton" })
            {
                Registry.Prefab("Prefabs/UI/" + name, O(name, Chat + "Choice", Ui + "Button", Ui + "Image"));
            }
            foreach (var name in new[] { "FinishedMessage", "ChatResultsDisplay", "HourGlassResults" })
            {
                Registry.Prefab("Prefabs/UI/" + name, O(name, Chat + name));
            }
            Registry.Prefab("Prefabs/UI/GameOverImage", O("GameOverImage", Ui + "Image"));
            Registry.Prefab("Prefabs/TextMessage/PopUp", O("PopUp", Component + "TextMessagePopUp", Component + "SelfDestruction"));
            Registry.Prefab("Prefabs/EmailBox/PopUp", O("PopUp", Component + "EmailPopUp", Component + "SelfDestruction"));
            Registry.Prefab("Prefabs/EmailBox/ReplyChoice", O("ReplyChoice", "Mystic.EmailBox.Component.ReplyChoice"));
            Registry.Prefab("Prefabs/Chat/CommandInvoker", O("CommandInvoker", "Mystic.Chat.Command.Invoker"));
            Registry.Prefab("Prefabs/Chat/NpcSpeech", Bubble("NpcSpeech", Chat + "SpeechBubble"));
            Registry.Prefab("Prefabs/Chat/PlayerSpeech", Bubble("PlayerSpeech", Chat + "SpeechBubble", Chat + "PlayerSpeech"));
            Registry.Prefab("Prefabs/Chat/Notification", O("Notification", Chat + "Notice", Ui + "LayoutElement"));
            Registry.Prefab("Prefabs/Chat/TextMessage/NpcText", Bubble("NpcText", Chat + "TextBubble"));
            Registry.Prefab("Prefabs/Chat/TextMessage/PlayerText", Bubble("PlayerText", Chat + "TextBubble"));
            Registry.Prefab("Prefabs/Audio/SoundClip", O("SoundClip", "UnityEngine.AudioSource"));
            Registry.Prefab("Prefabs/Setting/DropdownItem", Button("DropdownItem"));
            Registry.Prefab("Prefabs/General/UnlockableModule", O("UnlockableModule", Component + "UnlockableModule"));
            Registry.Prefab("Prefabs/CallHistory/HistoryListItem", O("HistoryListItem", "Mystic.CallHistory.Component.HistoryListItem", Ui + "Image"));
            foreach (var name in new[] { "Plus", "Minus", "Speechless", "Lightning", "Heart", "Annoyed", "Flash" })
            {
                Registry.Prefab("Prefabs/Animation/" + name, O(name, Ui + "Image", "UnityEngine.Animator", Component + "SelfDestruction"));
            }
            foreach (var name in new[] { "FadeIn", "FadeOut" })
            {
                Registry.Prefab("Prefabs/Animation/" + name, O(name, Ui + "Image", "UnityEngine.Animator"));
            }
            for (int i = 1; i <= 6; i++)
            {
                Registry.Prefab("Prefabs/Animation/Particle/Particle" + i, O("Particle" + i, Ui + "Image", "UnityEngine.Animator", Component + "SelfDestruction"));
            }
            foreach (var name in new[] { "General", "Chat", "TextMessage", "ChatroomList", "EmailBox", "TextMessageList", "PhotoAlbum", "Store", "SaveStateList", "VisualNovel" })
            {
                // MessageBase's bubble arrays: one sprite per speaker of the index map, then the default.
                Registry.Prefab("Prefabs/SpriteControl/" + name, O(name, "Mystic.SpriteControl." + name).Length("speechBubbleSprites", 8).Length("speechCornerSprites", 8));
            }
        }

        /// <summary>A chat bubble: the layout parts that SpeechBubble reads off its image, button and wrap.</summary>
        static ObjectSpec Bubble(string name, params string[] types)
        {
            return O(name, types.Concat(new[] { Ui + "HorizontalLayoutGroup", Ui + "LayoutElement" }).ToArray()).Add(
                O("imgButton", Ui + "Button", Ui + "Image", "UnityEngine.Animator", Ui + "LayoutElement"),
                O("bubbleImage", Ui + "Image", Ui + "LayoutElement", Ui + "HorizontalLayoutGroup"),
                O("bubbleWrap", Ui + "VerticalLayoutGroup"));
        }
    }
}
