// The start program's stand-in for the main menu and extra scene files: what each of these scenes holds beside its
// board's own fields (see Setup.cs).
using System.Collections.Generic;
using System.Linq;
using UnityEngine.StandIn;

namespace Host
{
    public static partial class Setup
    {
        /// <summary>
        /// Maps each scene name to the objects placed on its canvas beside its board.
        /// </summary>
        static void ExtraScenes(Dictionary<string, ObjectSpec[]> scenes)
        {
            // One array of spec objects is shared by ChatHistory and ExtraCallHistory below. Each
            // button calls LoadDayList with its own fixed argument, and the back button calls
            // BackToPreviousScene.
            var history = new[]
            {
                Panel(), Tray(),
                Button("commonButton[0]", "LoadDayList", "c1"), Button("commonButton[1]", "LoadDayList", "c2"),
                Button("routeButton[0]", "LoadDayList", "h"), Button("routeButton[1]", "LoadDayList", "g"),
                Button("routeButton[2]", "LoadDayList", "s"), Button("routeButton[3]", "LoadDayList", "y"),
                Button("routeButton[4]", "LoadDayList", "j"), Button("backButton", "BackToPreviousScene"),
            };
            // The main menu holds only the tray, with no base panel.
            scenes["MainMenu"] = new[] { Tray() };
            // The conversation window starts inactive and holds its own scroll content and an
            // inactive reply window. The email module's preferredHeight is given as 150.
            scenes["EmailBox"] = new[]
                {
                    Panel(), Tray(), O("scrollContent", Ui + "VerticalLayoutGroup"), Button("backButton", "BackToMainMenu"),
                    O("emailModule", "Mystic.EmailBox.Component.EmailModule", Ui + "LayoutElement").Set("preferredHeight", 150f).Asset(),
                    O("pageNumberButton", "Mystic.EmailBox.Component.PageNumberButton").Asset(),
                    O("conversationWindow", "Mystic.EmailBox.Component.ConversationWindow").Inactive().Add(
                        O("scrollContent", Ui + "VerticalLayoutGroup"), O("emailReplyWindow", "Mystic.EmailBox.Component.EmailReplyWindow").Inactive()),
                };
            // The guest detail starts inactive, and its bnsVN child is inactive too.
            scenes["GuestList"] = new[]
                {
                    Panel(), Tray(), Button("backButton", "BackToExtra"),
                    O("guestItem").Asset().Add(Button("Button")),
                    O("guestDetail", "Mystic.GuestList.Component.GuestDetail").Inactive().Add(O("bnsVN", "Mystic.GuestList.Component.BonusVisualNovel").Inactive()),
                };
            scenes["MemberProfile"] = new[] { Panel(), Tray(), O("profileName", Ui + "Image"), Button("backButton", "BackToMainMenu") };
            // Besides a grid for its content, the scene gives PinchSpace its own Canvas component.
            scenes["PhotoType"] = new[] { Panel(), Tray(), O("scrollContent", Ui + "GridLayoutGroup"), O("PinchSpace", "UnityEngine.Canvas"),
                Button("backButton", "BackToPhotoAlbum") };
            // After the panel, tray and back button, one "<name>Type" object for each of the seven
            // names follows, each with a viewButton: "zen" gives "zenType".
            scenes["PhotoAlbum"] = new[] { Panel(), Tray(), Button("backButton", "BackToPreviousScene") }.Concat(new[] { "jumin", "zen", "seven", "yoosung", "jaehee", "v", "common" }
                .Select(npc => O(npc + "Type", "Mystic.PhotoAlbum.Component.PhotoType").Add(Button("viewButton")))).ToArray();
            // Each of the four buttons calls its own load method.
            scenes["Extra"] = new[]
                {
                    Panel(), Tray(),
                    Button("PhotoAlbumButton", "LoadPhotoAlbum"), Button("GuestListButton", "LoadGuestList"),
                    Button("ChatHistoryButton", "LoadChatHistory"), Button("CallHistoryButton", "LoadCallHistory"),
                    Button("backButton", "BackButton"),
                };
            scenes["ChatHistory"] = history;
            scenes["ExtraCallHistory"] = history;
            // Both switch buttons call switchButton, told apart by their argument.
            scenes["ExtraCallHistoryList"] = new[]
                {
                    Panel(), Tray(),
                    O("scrollContent", Ui + "VerticalLayoutGroup"),
                    O("historyListItem", "Mystic.CallHistory.Component.ExtraHistoryListItem", Ui + "Image").Asset(),
                    Button("incomingButton", "switchButton", "incoming"), Button("outgoingButton", "switchButton", "outgoing"),
                    Button("backButton", "BackToExtraMenu"),
                };
            // Each of the seven after-ending frames has a view button that starts
            // non-interactable. Both ending panels start inactive, and the free-talk item's button
            // also starts non-interactable.
            scenes["AfterEnding"] = new[]
                {
                    Panel(), Tray(), Background(), Button("backButton", "LoadPreviouseScene"),
                    O("afterEndingListPanel").Add(new[] { "juminAfter", "zenAfter", "sevenAfter", "yoosungAfter", "jaeheeAfter", "secret1After", "secret2After" }
                        .Select(name => O(name, "Mystic.AfterEnding.Component.AfterFrameItem").Add(Button("viewButton").Set("interactable", false))).ToArray()),
                    O("characterEndingPanel", "Mystic.AfterEnding.CharacterEndingPanel").Inactive().Add(
                        Button("AfterEndingButton", "AfterEndingClick"), Button("FreeTalkButton", "FreeTalkClick")),
                    O("secretEndingPanel", "Mystic.AfterEnding.SecretEndingPanel").Inactive().Add(
                        O("episodeItem", "Mystic.AfterEnding.Component.SecretEndingEpItem").Asset().Add(Button("epButton", "EpisodeButtonClick")),
                        O("freeTalk", "Mystic.AfterEnding.Component.SecretFreetalkItem").Asset().Add(Button("FreeTalkButton", "FreeTalkButtonClick").Set("interactable", false))),
                };
            // Free talk has only a background and a back button, with no panel or tray.
            scenes["FreeTalk"] = new[] { Background(), Button("backButton", "BackToAfterEnding") };
            // These helpers build new specs on each call, so these scenes do not share objects
            // with DayList and ChatroomList, unlike the shared history array.
            scenes["ExtraDayList"] = DayListScene();
            scenes["ExtraChatroomList"] = ChatroomListScene();
        }
    }
}
