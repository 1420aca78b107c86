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
        const string Tmp = "TMPro.TextMeshProUGUI";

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

        static ObjectSpec Dropdown(string name)
        {
            return O(name, "Mystic.Setting.Component.Dropdown").Add(Button("mainButton"));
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
            Registry.Scene(name, O("Main Camera", "UnityEngine.Camera"), canvas);
        }

        static string[] Boards(string scene)
        {
            switch (scene)
            {
                case "Dialogue":
                    return new[] { "Mystic.Chat.Engine" };
                case "TextMessage":
                    return new[] { "Mystic.TextMemo.BoardManager" };
                case "PhoneCall":
                    return new[] { "Mystic.Phone.BoardManager", "Mystic.Phone.Engine" };
                case "VisualNovel":
                    return new[] { "Mystic.VisualNovel.Engine" };
                case "ExtraDayList":
                    return new[] { "Mystic.DayList.BoardManager" };
                case "ExtraChatroomList":
                    return new[] { "Mystic.ChatroomList.BoardManager" };
                case "FreeTalk":
                    return new string[0];
                case "Setting":
                    return new[] { "Mystic.Setting.BoardManager", "Mystic.Setting.TabControlModule" };
                default:
                    return new[] { "Mystic." + scene + ".BoardManager" };
            }
        }

        /// <summary>What each scene holds beside its board's own fields (which are filled by name).</summary>
        static Dictionary<string, ObjectSpec[]> Scenes()
        {
            var dayList = new[]
            {
                Panel(), Tray(),
                O("dayModule", "Mystic.DayList.Component.DayModule").Asset().Add(Button("startButton")),
            };
            var chatroomList = new[]
            {
                Panel(), Tray(),
                O("hourItem", "Mystic.ChatroomList.Component.HourItem").Asset(),
                O("roomItem", "Mystic.ChatroomList.Component.RoomItem").Asset(),
                O("storyItem", "Mystic.ChatroomList.Component.StoryItem").Asset().Add(Button("button")),
                O("cautionItem").Asset().Add(Button("Button")),
                O("partyItem").Asset().Add(Button("Button")),
                O("unlockNextDayItem").Asset(),
            };
            var history = new[]
            {
                Panel(), Tray(),
                Button("commonButton[0]", "LoadDayList", "c1"), Button("commonButton[1]", "LoadDayList", "c2"),
                Button("routeButton[0]", "LoadDayList", "h"), Button("routeButton[1]", "LoadDayList", "g"),
                Button("routeButton[2]", "LoadDayList", "s"), Button("routeButton[3]", "LoadDayList", "y"),
                Button("routeButton[4]", "LoadDayList", "j"),
            };
            return new Dictionary<string, ObjectSpec[]>
            {
                { "Title", new[] { Button("StartButton", "StartClick"), Button("SettingButton", "LoadSetting"), Button("TwitterButton", "LoadTwitterNotice") } },
                { "Setting", new[]
                    {
                        Panel(), Tray(),
                        O("profileTab", "Mystic.Setting.Tabular.ProfileTab").Add(O("isSuperSonic", Ui + "Toggle").Add(O("Label", Ui + "Text"))),
                        O("pushTab", "Mystic.Setting.Tabular.PushTab").Add(
                            Button("ToggleButton", "ToggleButton"), Button("DropdownButton", "DropdownButton"), Button("EmptySpace", "TouchEmptySpace"),
                            Dropdown("messageSoundDropdown"), Dropdown("phoneSoundDropdown"), Dropdown("emailSoundDropdown")),
                        O("accountTab", "Mystic.Setting.Tabular.AccountTab").Add(Button("RegisterSubmitButton", "RegisterSubmit")),
                    } },
                { "Login", new[]
                    {
                        O("loginIdField", Ui + "InputField"), O("loginPasswordField", Ui + "InputField"),
                        Button("LoginButton", "LoginSubmit"), Button("RegisterButton", "ShowRegisterForm"),
                        Button("HelpButton", "LoadHelpPopup"), Button("twitterButton", "ShowTwitter"),
                        O("registerContainer").Inactive().Add(
                            O("registerEmailField", Ui + "InputField"), O("registerPasswordField", Ui + "InputField"),
                            O("registerRetypePasswordField", Ui + "InputField"),
                            O("registerAgreeCheckbox", Ui + "Toggle"), Button("RegisterSubmitButton", "RegisterSubmit"),
                            Button("registerCloseButton"), Button("registerViewTermsButton"),
                            O("registerTermsContainer").Inactive().Add(O("registerTermsContentText", Ui + "Text"))),
                    } },
                { "Name", new[] { O("nameInput", Ui + "InputField"), Button("SaveButton", "SaveName") } },
                { "TimeZone", new[] { Button("SaveButton", "SaveTimeZone") } },
                { "ModeSelect", new[]
                    {
                        Button("StoryButton", "LoadStorySelect"), Button("LoadButton", "LoadSaveDataScene"),
                        Button("afterEndingButton", "LoadAfterEnding").Set("interactable", false),
                        Button("extraButton", "LoadExtra").Set("interactable", false),
                        O("audioSource", "UnityEngine.AudioSource"),
                    } },
                { "MainMenu", new[] { Tray() } },
                { "PhotoType", new[] { Panel(), Tray(), O("scrollContent", Ui + "GridLayoutGroup") } },
                { "PhotoAlbum", new[] { Panel(), Tray() }.Concat(new[] { "jumin", "zen", "seven", "yoosung", "jaehee", "v", "common" }
                    .Select(npc => O(npc + "Type", "Mystic.PhotoAlbum.Component.PhotoType").Add(Button("viewButton")))).ToArray() },
                { "StorySelect", new[] { Panel(), Tray() } },
                { "DayList", dayList },
                { "ExtraDayList", dayList },
                { "ChatroomList", chatroomList },
                { "ExtraChatroomList", chatroomList },
                { "Dialogue", new[] { Background(), O("hourglass").Asset() } },
                { "EmailBox", new[]
                    {
                        Panel(), Tray(),
                        O("emailModule", "Mystic.EmailBox.Component.EmailModule").Asset(),
                        O("pageNumberButton", "Mystic.EmailBox.Component.PageNumberButton", Ui + "Button").Asset(),
                        O("conversationWindow", "Mystic.EmailBox.Component.ConversationWindow").Inactive().Add(
                            O("scrollContent", Ui + "VerticalLayoutGroup"), O("emailReplyWindow", "Mystic.EmailBox.Component.EmailReplyWindow").Inactive()),
                    } },
                { "GuestList", new[]
                    {
                        Panel(), Tray(),
                        O("guestItem").Asset().Add(Button("Button")),
                        O("guestDetail", "Mystic.GuestList.Component.GuestDetail").Inactive(),
                    } },
                { "TextMessageList", new[] { Panel(), Tray(), O("previewModule", "Mystic.TextMemo.Component.PreviewModule").Asset() } },
                { "TextMessage", new[] { Background() } },
                { "VisualNovel", new[] { Background() } },
                { "SaveStateList", new[] { Panel(), Tray(), O("stateSlot", "Mystic.SaveStateList.Component.StateSlot").Asset() } },
                { "ScriptSelect", new[]
                    {
                        Button("koreanButton"), Button("englishButton"),
                        O("actionElement", "Mystic.ScriptSelect.Component.ActionElement").Asset().Add(Button("actionButton1"), Button("actionButton2")),
                    } },
                { "ContactList", new[]
                    {
                        Panel(), Tray(),
                        O("contactListItem", "Mystic.ContactList.Component.ContactListItem").Inactive().Add(
                            Button("CallButton"), O("phoneNumber", Ui + "Text")),
                        O("scrollContentBumper").Inactive(),
                        Button("callHistoryButton", "CallHistoryClick"),
                    } },
                { "CallHistory", new[] { Panel(), Tray(), Button("ContactListButton", "ContactListClick") } },
                { "PhoneCall", new[] { Background(), Button("playButton", "PlayClick"), Button("pauseButton", "PauseClick") } },
                { "MemberProfile", new[] { Panel(), Tray(), O("profileName", Ui + "Image") } },
                { "ChatHistory", history },
                { "ExtraCallHistory", history },
                { "ExtraCallHistoryList", new[]
                    {
                        Panel(), Tray(),
                        O("historyListItem", "Mystic.CallHistory.Component.ExtraHistoryListItem", Ui + "Image").Asset(),
                        Button("incomingButton", "switchButton", "incoming"), Button("outgoingButton", "switchButton", "outgoing"),
                    } },
                { "Extra", new[]
                    {
                        Panel(), Tray(),
                        Button("PhotoAlbumButton", "LoadPhotoAlbum"), Button("GuestListButton", "LoadGuestList"),
                        Button("ChatHistoryButton", "LoadChatHistory"), Button("CallHistoryButton", "LoadCallHistory"),
                    } },
                { "AfterEnding", new[]
                    {
                        Panel(), Tray(), Background(),
                        O("characterEndingPanel", "Mystic.AfterEnding.CharacterEndingPanel").Inactive().Add(
                            Button("AfterEndingButton", "AfterEndingClick"), Button("FreeTalkButton", "FreeTalkClick")),
                        O("secretEndingPanel", "Mystic.AfterEnding.SecretEndingPanel").Inactive().Add(
                            O("episodeItem", "Mystic.AfterEnding.Component.SecretEndingEpItem").Asset().Add(Button("EpisodeButton", "EpisodeButtonClick")),
                            O("freeTalk", "Mystic.AfterEnding.Component.SecretFreetalkItem").Asset().Add(Button("FreeTalkButton", "FreeTalkButtonClick"))),
                    } },
                { "RfaParty", new[]
                    {
                        O("guestDisplay", "Mystic.RfaParty.Component.GuestDisplay").Length("digitSprites", 10).Add(O("guestImage", Ui + "Image").Asset()),
                    } },
                { "FreeTalk", new[] { Background() } },
            };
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
            Registry.Prefab("Prefabs/UI/ViewImageModal", O("ViewImageModal", Component + "ViewImageModal").Add(O("PinchSpace")));
            Registry.Prefab("Prefabs/UI/StoreWindow", O("StoreWindow", "Mystic.Store.StoreWindow"));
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
