using System;
using System.Collections.Generic;
using System.Linq;
using Host;
using Mystic.EmailBox;
using Mystic.EmailBox.Component;
using UnityEngine;
using Xunit;

namespace Mystic.Tests
{
    /// <summary>
    /// The main menu and the extra screens (emails, guests, profiles, album, links, histories,
    /// after-endings), each driven through the start program's commands as a player would.
    /// </summary>
    public class ExtraTests
    {
        const string Popup = "Canvas/ModalPopup(Clone)";
        const string Choice = "Canvas/ChoicePanel(Clone)/ChoiceAnswerButton(Clone)/choiceButton";

        /// <summary>A new player, registered and named, on ModeSelect.</summary>
        static void ToModeSelect()
        {
            StartTests.RegisterAndLogIn("extra@mail.example");
            StartTests.SetUpPlayer();
        }

        /// <summary>The prologue played through: from then on the story button leads to the main menu.</summary>
        static void ToMainMenu()
        {
            ToModeSelect();
            Game.Do("click Canvas/StoryButton", "wait 3", "click Canvas/casualStoryButton", "wait 3",
                "click Canvas/selectPopup(Clone)/selectButtons[2]", "wait 65", "click Canvas/inputButton", "click " + Choice, "wait 60",
                "click Canvas/finishButton", "wait 5", "click Canvas/ChatResultsDisplay(Clone)/exitButton", "wait 3");
            Assert.Equal("MainMenu", Game.Scene);
        }

        /// <summary>
        /// From the main menu at 10:00 of the first day, the first day's first room played on time
        /// (a guest is invited in it) and the call that it then rings answered, with its choice;
        /// ends on the chatroom list. Gives the player's answer in the room.
        /// </summary>
        static string PlayFirstRoom()
        {
            Game.Clock(1, 10);
            Game.Do("click Canvas/chatroomButton", "wait 2", "click Canvas/dayListPanel/dayModule(Clone)/startButton", "wait 3",
                "click Canvas/scrollContent/roomItem(Clone)/bubbleButton", "wait 8", "click Canvas/inputButton", "click " + Choice);
            string answer = Shown("Canvas/scrollContent/PlayerSpeech(Clone)/bubbleText");
            Game.Do("wait 60", "click Canvas/finishButton", "wait 3", "click Canvas/ChatResultsDisplay(Clone)/exitButton", "wait 5",
                "click Canvas/callingPanel/answerButton", "wait 10", "click Canvas/ChoicePanel(Clone)/ChoiceButton(Clone)/choiceButton", "wait 30");
            return answer;
        }

        /// <summary>
        /// The route ends as the game-over command records it, then ModeSelect is opened again from
        /// ModeSelect or the main menu.
        /// </summary>
        static void ReachEnding(string npc, string endType)
        {
            Cloud.Manager.Player.UpdateEnding(npc, npc, endType, () => { }, () => { });
            Game.Do("wait 1");
            for (int i = 0; i < 5 && Game.Scene != "ModeSelect"; i++)
            {
                Game.Do("back", "wait 2");
            }
            Game.Do("click Canvas/StoryButton", "wait 3", "back", "wait 3");
        }

        /// <summary>The text shown at a path (a Text or a TextMeshPro text), null when nothing is there.</summary>
        static string Shown(string path)
        {
            GameObject found = Program.Find(path);
            if (found == null)
            {
                return null;
            }
            var text = found.GetComponent<UnityEngine.UI.Text>();
            return text != null ? text.text : found.GetComponent<TMPro.TextMeshProUGUI>().text;
        }

        static bool Interactable(string path)
        {
            return Program.Find(path).GetComponent<UnityEngine.UI.Button>().interactable;
        }

        static void Visit(string button, string scene, string backTo)
        {
            Game.Do("click Canvas/" + button, "wait 3");
            Assert.Equal(scene, Game.Scene);
            Game.Do("back", "wait 3");
            Assert.Equal(backTo, Game.Scene);
        }

        [Fact]
        public void MainMenuOpensItsScreensAndCountsTheUnreadEmail()
        {
            ToMainMenu();
            Assert.Equal("", Shown("Canvas/emailCountText"));
            PlayFirstRoom();
            Game.Do("back", "wait 2", "back", "wait 2");
            Assert.Equal("MainMenu", Game.Scene);
            Assert.Equal("1", Shown("Canvas/emailCountText"));
            Visit("emailButton", "EmailBox", "MainMenu");
            Visit("photoAlbumButton", "PhotoAlbum", "MainMenu");
            Visit("linksButton", "Links", "MainMenu");
            Visit("textMessageButton", "TextMessageList", "MainMenu");
            Visit("phoneButton", "CallHistory", "MainMenu");
            Visit("chatroomButton", "DayList", "MainMenu");
            Game.Do("click Canvas/storeButton");
            Assert.Contains("prefab: Prefabs/UI/StoreWindow", Game.Messages);
            Assert.Empty(Game.Exceptions);
        }

        [Fact]
        public void MemberProfileShowsTheMembersLine()
        {
            ToMainMenu();
            Game.Do("click Canvas/memberButtons[3]", "wait 3");
            Assert.Equal("MemberProfile", Game.Scene);
            Assert.Equal("Just one more game!", Shown("Canvas/profileText"));
            Game.Do("click Canvas/backButton", "wait 3");
            Assert.Equal("MainMenu", Game.Scene);
            Assert.Empty(Game.Exceptions);
        }

        [Fact]
        public void LinksOpenTheirPages()
        {
            ToMainMenu();
            Game.Do("click Canvas/linksButton", "click Canvas/twitter");
            Assert.Contains("open url: https://twitter.com/example_studio", Game.Messages);
            Game.Do("click Canvas/backButton");
            Assert.Equal("MainMenu", Game.Scene);
        }

        [Fact]
        public void EmailBoxShowsTheGuestsEmailAndTakesAReply()
        {
            ToMainMenu();
            PlayFirstRoom();
            // The room's guest is kept in the player's lifetime guest record.
            Cloud.Save.LifeTimeGuest saved = null;
            Cloud.Manager.Player.LoadAsync<Cloud.Save.LifeTimeGuest>(Cloud.Manager.Player.User.ID, guests => saved = guests);
            Game.Do("wait 1");
            Assert.Equal(1, saved.Guests[Config.Arbiter.GetGuestIndexByName("rui")]);
            Game.Do("back", "wait 2", "back", "wait 2", "click Canvas/emailButton", "wait 2",
                "click Canvas/scrollContent/emailModule(Clone)/emailButton", "wait 1");
            Assert.Equal("@rui", Shown("Canvas/scrollContent/emailModule(Clone)/nameText"));
            Assert.Contains("What is the party like?", Shown("Canvas/conversationWindow/contentText"));
            Game.Do("click Canvas/conversationWindow/replyButton");
            var choices = UnityEngine.Object.FindObjectsOfType<ReplyChoice>();
            Assert.Equal(new[] { "A kind reply", "A rude reply" }, choices.Select(c => c.buttonText.text).OrderBy(t => t));
            choices.First(c => c.buttonText.text == "A kind reply").button.onClick.Invoke();
            Game.Do("wait 2");
            Assert.Contains("Good people gather there.", Shown("Canvas/conversationWindow/contentText"));
            // The next reply is due later, so the email is answered and nothing more can be sent.
            Assert.Null(Program.Find("Canvas/conversationWindow/replyButton"));
            Assert.False(Cloud.Manager.Player.Emails[0].IsUnread());
            // The answer is in the email file that the next start loads.
            Assert.Equal(1, Mystic.Storage.Persistent.Arbiter.LoadEmails()[0].GetAnswerCount());
            Assert.Empty(Game.Exceptions);
        }

        /// <summary>BaseScroll sizes the list to its rows, page by page.</summary>
        [Fact]
        public void EmailPagesHoldTenRowsAndTheListIsSizedToThem()
        {
            ToMainMenu();
            // Twelve guests invited in chats, as the chat results hand them on.
            Cloud.Manager.Player.UnlockEmailsByGuestIds(Enumerable.Range(0, 12).ToList());
            Game.Do("click Canvas/emailButton", "wait 2");
            var content = Program.Find("Canvas/scrollContent").GetComponent<RectTransform>();
            Assert.Equal(10, content.childCount);
            Assert.Equal(10 * 150f, content.rect.height);
            Game.Do("click Canvas/pageNumberContainer/pageNumberButton(Clone)#1/button");
            Assert.Equal(2, content.childCount);
            Assert.Equal(2 * 150f, content.rect.height);
        }

        [Fact]
        public void PhotoAlbumShowsAnUnlockedPhotoInTheViewer()
        {
            ToMainMenu();
            // A photo posted in a chat, as the chat results unlock it.
            Cloud.Manager.Player.UnlockPhotosAsync(new List<string> { "g01" });
            Game.Do("click Canvas/photoAlbumButton", "wait 3");
            Assert.Equal("ZEN (1)", Shown("Canvas/zenType/npcNameModule/nameText"));
            Game.Do("click Canvas/zenType/viewButton", "wait 2", "click Canvas/scrollContent/UnlockableModule(Clone)#1/button");
            Assert.Null(Program.Find("Canvas/PinchSpace/ViewImageModal(Clone)"));
            Game.Do("click Canvas/scrollContent/UnlockableModule(Clone)/button", "wait 2");
            Assert.NotNull(Program.Find("Canvas/PinchSpace/ViewImageModal(Clone)"));
            Assert.Equal(Config.Constants.PHOTO_ALBUM.STATUS.SEEN, Cloud.Manager.Player.LTPhoto.Zen[0]);
            Game.Do("click Canvas/PinchSpace/ViewImageModal(Clone)/closeButton", "click Canvas/backButton", "wait 2");
            Assert.Equal("PhotoAlbum", Game.Scene);
            Assert.Empty(Game.Exceptions);
        }

        [Fact]
        public void ExtrasOpenAfterAnEndingWithTheirFourScreens()
        {
            ToModeSelect();
            Assert.False(Interactable("Canvas/extraButton"));
            ReachEnding("s", "good");
            Game.Do("click Canvas/extraButton", "wait 3");
            Assert.Equal("Extra", Game.Scene);
            Visit("PhotoAlbumButton", "PhotoAlbum", "Extra");
            Visit("GuestListButton", "GuestList", "Extra");
            Visit("ChatHistoryButton", "ChatHistory", "Extra");
            Visit("CallHistoryButton", "ExtraCallHistory", "Extra");
            Game.Do("back", "wait 2");
            Assert.Equal("ModeSelect", Game.Scene);
            Assert.Empty(Game.Exceptions);
        }

        /// <summary>A normal ending opens the extras and that route's history, but no after-ending.</summary>
        [Fact]
        public void ANormalEndingOpensItsRouteButNoAfterEnding()
        {
            ToModeSelect();
            Assert.False(Interactable("Canvas/afterEndingButton"));
            ReachEnding("g", "normal");
            Assert.False(Interactable("Canvas/afterEndingButton"));
            Game.Do("click Canvas/extraButton", "wait 3", "click Canvas/ChatHistoryButton", "wait 2");
            var open = new[] { "commonButton[0]", "commonButton[1]", "routeButton[0]", "routeButton[1]", "routeButton[2]", "routeButton[3]", "routeButton[4]" }
                .Where(b => Interactable("Canvas/" + b));
            Assert.Equal(new[] { "commonButton[0]", "routeButton[1]" }, open);
        }

        /// <summary>The extra day list shows the chosen route's days, named by ordinals.</summary>
        [Fact]
        public void ExtraDayListShowsTheRoutesDaysByOrdinal()
        {
            ToModeSelect();
            ReachEnding("s", "good");
            Game.Do("click Canvas/extraButton", "wait 3", "click Canvas/ChatHistoryButton", "wait 2", "click Canvas/routeButton[2]", "wait 2");
            Assert.Equal("ExtraDayList", Game.Scene);
            var days = Enumerable.Range(0, 7).Select(i => Shown("Canvas/dayListPanel/dayModule(Clone)" + (i == 0 ? "" : "#" + i) + "/startButton/Text"));
            Assert.Equal(new[] { "5th DAY", "6th DAY", "7th DAY", "8th DAY", "9th DAY", "10th DAY", "11th DAY" }, days);
            Game.Do("back", "wait 2", "click Canvas/commonButton[1]", "wait 2");
            days = Enumerable.Range(0, 4).Select(i => Shown("Canvas/dayListPanel/dayModule(Clone)" + (i == 0 ? "" : "#" + i) + "/startButton/Text"));
            Assert.Equal(new[] { "1st DAY", "2nd DAY", "3rd DAY", "4th DAY" }, days);
            Assert.Null(Program.Find("Canvas/dayListPanel/dayModule(Clone)#4"));
            Game.Do("back", "wait 2");
            Assert.Equal("ChatHistory", Game.Scene);
            Assert.Empty(Game.Exceptions);
        }

        /// <summary>
        /// A room the player took part in replays with only the answer the player gave; a room
        /// the lifetime records don't hold stays locked.
        /// </summary>
        [Fact]
        public void ChatHistoryReplaysARoomWithThePlayersOwnAnswer()
        {
            ToMainMenu();
            string answer = PlayFirstRoom();
            ReachEnding("s", "good");
            Game.Do("click Canvas/extraButton", "wait 3", "click Canvas/ChatHistoryButton", "wait 2", "click Canvas/commonButton[1]", "wait 2",
                "click Canvas/dayListPanel/dayModule(Clone)/startButton", "wait 3");
            Assert.Equal("ExtraChatroomList", Game.Scene);
            Assert.False(Interactable("Canvas/scrollContent/roomItem(Clone)#1/bubbleButton"));
            Game.Do("click Canvas/scrollContent/roomItem(Clone)/bubbleButton", "wait 8", "click Canvas/inputButton");
            Assert.Equal(answer, Shown("Canvas/ChoicePanel(Clone)/ChoiceAnswerButton(Clone)/choiceText"));
            Assert.Null(Program.Find("Canvas/ChoicePanel(Clone)/ChoiceAnswerButton(Clone)#1"));
            Game.Do("click " + Choice, "wait 40", "click Canvas/finishButton", "wait 2", "click Canvas/FinishedMessage(Clone)/exitButton", "wait 3");
            Assert.Equal("ExtraChatroomList", Game.Scene);
            Game.Do("back", "wait 2", "back", "wait 2");
            Assert.Equal("ChatHistory", Game.Scene);
            Assert.Empty(Game.Exceptions);
        }

        [Fact]
        public void CallHistoryListsTheDaysCallsAndReplaysOne()
        {
            ToMainMenu();
            // The first room's call, placed as the chatroom list places it after the room, and answered.
            Config.ClassConstants.CHATROOM_LIST.FIRST_DAY[0].ResolveIncomingCallByRoute(Cloud.Manager.Player.CurrentSaveState.Route)
                .PlaceCall(null, () => Control.Level.LoadScene("MainMenu"), false);
            Game.Do("wait 3", "click Canvas/callingPanel/answerButton", "wait 10", "click Canvas/ChoicePanel(Clone)/ChoiceButton(Clone)/choiceButton", "wait 15");
            ReachEnding("s", "good");
            Game.Do("click Canvas/extraButton", "wait 3", "click Canvas/CallHistoryButton", "wait 2", "click Canvas/commonButton[1]", "wait 2",
                "click Canvas/dayListPanel/dayModule(Clone)/startButton", "wait 3");
            Assert.Equal("ExtraCallHistoryList", Game.Scene);
            Assert.Equal("Call from 707", Shown("Canvas/scrollContent/historyListItem(Clone)/callTime"));
            Game.Do("click Canvas/outgoingButton");
            Assert.Null(Program.Find("Canvas/scrollContent/historyListItem(Clone)"));
            Game.Do("click Canvas/incomingButton", "click Canvas/scrollContent/historyListItem(Clone)/replayButton", "wait 3");
            Assert.Equal("PhoneCall", Game.Scene);
            // The replay offers at each choice only the answer given in the call, then ends back on the list.
            for (int choice = 0; choice < 2; choice++)
            {
                Assert.Single(UnityEngine.Object.FindObjectsOfType<Chat.Component.Choice>());
                Game.Do("click Canvas/ChoicePanel(Clone)/ChoiceButton(Clone)/choiceButton", "wait 15");
            }
            Game.Do("wait 60");
            Assert.Equal("ExtraCallHistoryList", Game.Scene);
            Assert.Empty(Game.Exceptions);
        }

        /// <summary>The first room's image line unlocks its photo: the album counts it under its member.</summary>
        [Fact]
        public void AnImageLineOfAPlayedRoomUnlocksItsPhotoInTheAlbum()
        {
            ToMainMenu();
            PlayFirstRoom();
            Game.Do("back", "wait 2", "back", "wait 2", "click Canvas/photoAlbumButton", "wait 3");
            Assert.Equal("707 (1)", Shown("Canvas/sevenType/npcNameModule/nameText"));
            Assert.Equal(Config.Constants.PHOTO_ALBUM.STATUS.UNLOCKED, Cloud.Manager.Player.LTPhoto.Seven[3]);
            Assert.Empty(Game.Exceptions);
        }

        /// <summary>A guest who came to the party has a bonus scene whose hourglass is given once.</summary>
        [Fact]
        public void GuestListRewardsAGuestsBonusSceneOnce()
        {
            ToMainMenu();
            PlayFirstRoom();
            // rui came to the party, as the party records it.
            Cloud.Manager.Player.SaveLifeTimeGuest("rui", true, false, () => Cloud.Manager.Player.SaveIfGuestDirty());
            ReachEnding("s", "good");
            Game.Do("click Canvas/extraButton", "wait 3", "click Canvas/GuestListButton", "wait 2");
            Assert.False(Interactable("Canvas/scrollContent/guestItem(Clone)#1/Button"));
            string before = Shown("Canvas/Tray/hourglassText");
            for (int view = 0; view < 2; view++)
            {
                Game.Do("click Canvas/scrollContent/guestItem(Clone)/Button", "click Canvas/guestDetail/bonusButton", "wait 2");
                Assert.Equal("Rui came too!", Shown("Canvas/guestDetail/bnsVN/contents"));
                Game.Do("click Canvas/guestDetail/bnsVN/continue1", "wait 4", "click Canvas/guestDetail/closeButton");
            }
            Assert.Equal(int.Parse(before) + 1, int.Parse(Shown("Canvas/Tray/hourglassText")));
            Assert.Empty(Game.Exceptions);
        }

        /// <summary>An after-ending and a secret episode are bought with hourglasses; short of them, nothing opens.</summary>
        [Fact]
        public void AfterEndingsAreBoughtWithHourglassesAndPlay()
        {
            ToModeSelect();
            ReachEnding("s", "good");
            Game.Do("click Canvas/afterEndingButton", "wait 3");
            Assert.False(Interactable("Canvas/afterEndingListPanel/juminAfter/viewButton"));
            Game.Do("click Canvas/afterEndingListPanel/sevenAfter/viewButton", "wait 3", "click Canvas/characterEndingPanel/AfterEndingButton",
                "click " + Popup + "/okButton", "wait 5");
            Assert.Equal("Dialogue", Game.Scene);
            Assert.Equal("Long time no see, Tester!", Shown("Canvas/scrollContent/NpcSpeech(Clone)/bubbleText"));
            Game.Do("wait 30", "click Canvas/finishButton", "wait 2", "click Canvas/FinishedMessage(Clone)/exitButton", "wait 3");
            Assert.Equal("AfterEnding", Game.Scene);
            Assert.Equal("10", Shown("Canvas/Tray/hourglassText"));
            Game.Do("click Canvas/afterEndingListPanel/secret1After/viewButton", "wait 3",
                "click Canvas/secretEndingPanel/scrollContent/episodeItem(Clone)/epButton", "click " + Popup + "/okButton", "wait 5");
            Assert.Equal("Episode 1. I remember that day.", Shown("Canvas/scrollContent/NpcSpeech(Clone)/bubbleText"));
            Game.Do("wait 30", "click Canvas/finishButton", "wait 2", "click Canvas/FinishedMessage(Clone)/exitButton", "wait 3",
                "click Canvas/afterEndingListPanel/secret1After/viewButton", "wait 3",
                "click Canvas/secretEndingPanel/scrollContent/episodeItem(Clone)#1/epButton", "click " + Popup + "/okButton", "wait 5");
            Assert.Equal("AfterEnding", Game.Scene);
            Assert.Equal("0", Shown("Canvas/Tray/hourglassText"));
            Game.Do("click Canvas/backButton", "wait 2", "click Canvas/backButton", "wait 2");
            Assert.Equal("ModeSelect", Game.Scene);
            Assert.Empty(Game.Exceptions);
        }

        /// <summary>A character's free talk, opened past its ending, shows its text; the back key and the back button return to the after-ending screen.</summary>
        [Fact]
        public void FreeTalkShowsItsTextAndBackReturnsToTheAfterEndingScreen()
        {
            ToModeSelect();
            ReachEnding("s", "good");
            string[] open = { "click Canvas/afterEndingListPanel/sevenAfter/viewButton", "wait 3", "click Canvas/characterEndingPanel/FreeTalkButton", "wait 3" };
            Game.Do("click Canvas/afterEndingButton", "wait 3");
            Game.Do(open);
            Assert.Equal("FreeTalk", Game.Scene);
            Assert.Equal("Agent 707 reporting in! Thanks for everything.", Shown("Canvas/freeTalkText"));
            Game.Do("back", "wait 3");
            Assert.Equal("AfterEnding", Game.Scene);
            Game.Do(open);
            Game.Do("click Canvas/backButton", "wait 3");
            Assert.Equal("AfterEnding", Game.Scene);
            Assert.Empty(Game.Exceptions);
        }

        /// <summary>
        /// Probability bounds as the email scheduler draws them: three replies in order,
        /// more than half an hour apart, inside the game's window; a late reply is rescheduled 5
        /// to 30 minutes on.
        /// </summary>
        [Fact]
        public void EmailRepliesAreDrawnInOrderInsideTheirWindow()
        {
            ToModeSelect();
            for (int draw = 0; draw < 200; draw++)
            {
                DateTime now = TimeZone.Tracker.GetUtcGameTime();
                DateTime[] replies = Scheduler.CreateResponseList();
                Assert.Equal(3, replies.Length);
                Assert.True(replies[0] >= now.AddSeconds(-1));
                Assert.True(replies[0].AddMinutes(30) < replies[1] && replies[1].AddMinutes(30) < replies[2]);
                Assert.True(replies[2] <= now.AddDays(11));
                double minutes = (Scheduler.GenerateNewResponseDate() - TimeZone.Tracker.GetUtcGameTime()).TotalMinutes;
                Assert.InRange(minutes, Config.Constants.EMAIL_BOX.RESCHEDULE.MIN - 0.1, Config.Constants.EMAIL_BOX.RESCHEDULE.MAX);
            }
        }
    }
}
