// The start program's stand-in for the main menu and extra scene files: what each of these scenes holds beside its
// board's own fields (see Setup.cs).
using System.Collections.Generic;
using System.Linq;
using UnityEngine.StandIn;

namespace Host
{
    public static partial class Setup
    {
        static void ExtraScenes(Dictionary<string, ObjectSpec[]> scenes)
        {
            var history = new[]
            {
                Panel(), Tray(),
                Button("commonButton[0]", "LoadDayList", "c1"), Button("commonButton[1]", "LoadDayList", "c2"),
                Button("routeButton[0]", "LoadDayList", "h"), Button("routeButton[1]", "LoadDayList", "g"),
                Button("routeButton[2]", "LoadDayList", "s"), Button("routeButton[3]", "LoadDayList", "y"),
                Button("routeButton[4]", "LoadDayList", "j"),
            };
            scenes["MainMenu"] = new[] { Tray() };
            scenes["EmailBox"] = new[]
                {
                    Panel(), Tray(),
                    O("emailModule", "Mystic.EmailBox.Component.EmailModule").Asset(),
                    O("pageNumberButton", "Mystic.EmailBox.Component.PageNumberButton", Ui + "Button").Asset(),
                    O("conversationWindow", "Mystic.EmailBox.Component.ConversationWindow").Inactive().Add(
                        O("scrollContent", Ui + "VerticalLayoutGroup"), O("emailReplyWindow", "Mystic.EmailBox.Component.EmailReplyWindow").Inactive()),
                };
            scenes["GuestList"] = new[]
                {
                    Panel(), Tray(),
                    O("guestItem").Asset().Add(Button("Button")),
                    O("guestDetail", "Mystic.GuestList.Component.GuestDetail").Inactive(),
                };
            scenes["MemberProfile"] = new[] { Panel(), Tray(), O("profileName", Ui + "Image") };
            scenes["PhotoType"] = new[] { Panel(), Tray(), O("scrollContent", Ui + "GridLayoutGroup") };
            scenes["PhotoAlbum"] = new[] { Panel(), Tray() }.Concat(new[] { "jumin", "zen", "seven", "yoosung", "jaehee", "v", "common" }
                .Select(npc => O(npc + "Type", "Mystic.PhotoAlbum.Component.PhotoType").Add(Button("viewButton")))).ToArray();
            scenes["Extra"] = new[]
                {
                    Panel(), Tray(),
                    Button("PhotoAlbumButton", "LoadPhotoAlbum"), Button("GuestListButton", "LoadGuestList"),
                    Button("ChatHistoryButton", "LoadChatHistory"), Button("CallHistoryButton", "LoadCallHistory"),
                };
            scenes["ChatHistory"] = history;
            scenes["ExtraCallHistory"] = history;
            scenes["ExtraCallHistoryList"] = new[]
                {
                    Panel(), Tray(),
                    O("historyListItem", "Mystic.CallHistory.Component.ExtraHistoryListItem", Ui + "Image").Asset(),
                    Button("incomingButton", "switchButton", "incoming"), Button("outgoingButton", "switchButton", "outgoing"),
                };
            scenes["AfterEnding"] = new[]
                {
                    Panel(), Tray(), Background(),
                    O("characterEndingPanel", "Mystic.AfterEnding.CharacterEndingPanel").Inactive().Add(
                        Button("AfterEndingButton", "AfterEndingClick"), Button("FreeTalkButton", "FreeTalkClick")),
                    O("secretEndingPanel", "Mystic.AfterEnding.SecretEndingPanel").Inactive().Add(
                        O("episodeItem", "Mystic.AfterEnding.Component.SecretEndingEpItem").Asset().Add(Button("EpisodeButton", "EpisodeButtonClick")),
                        O("freeTalk", "Mystic.AfterEnding.Component.SecretFreetalkItem").Asset().Add(Button("FreeTalkButton", "FreeTalkButtonClick"))),
                };
            scenes["FreeTalk"] = new[] { Background() };
            scenes["ExtraDayList"] = DayListScene();
            scenes["ExtraChatroomList"] = ChatroomListScene();
        }
    }
}
