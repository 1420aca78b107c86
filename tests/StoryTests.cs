using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mystic.Archive;
using Mystic.ChatroomList;
using Mystic.Chat.Command;
using Mystic.Chat.Command.Foundation;
using Mystic.Cloud;
using Mystic.Cloud.SubManager;
using Mystic.Config.ClassConstants;
using Mystic.Config.Constants;
using Mystic.Localization;
using UnityEngine;
using VoxelBusters.NativePlugins;
using Xunit;
using Object = UnityEngine.Object;

namespace Mystic.Tests
{
    /// <summary>
    /// The story jobs, driven as a player drives them: the start program's commands from a new
    /// account on. The game clock is the real one; where a job needs another day or hour, the
    /// player's save state is moved as the game itself moves it (its skipped minutes and its game
    /// start day).
    /// </summary>
    public class StoryTests
    {
        /// <summary>Registers and logs in a new English-speaking player named Tester, up to ModeSelect.</summary>
        static void NewPlayer()
        {
            Game.Start("Splash");
            Localization.Locality.SetLanguage(LOCALE.ENGLISH);
            Game.Do("wait 5", "click Canvas/StartButton", "click Canvas/RegisterButton",
                "type Canvas/registerContainer/registerEmailField story@mail.example",
                "type Canvas/registerContainer/registerPasswordField secret123",
                "type Canvas/registerContainer/registerRetypePasswordField secret123",
                "toggle Canvas/registerContainer/registerAgreeCheckbox",
                "click Canvas/registerContainer/RegisterSubmitButton", "click Canvas/ModalPopup(Clone)/okButton",
                "type Canvas/loginIdField story@mail.example", "type Canvas/loginPasswordField secret123",
                "click Canvas/LoginButton", "wait 5", "click Canvas/ModalPopup(Clone)/okButton", "wait 5",
                "click Canvas/ModalPopup(Clone)/okButton", "wait 3",
                "type Canvas/nameInput Tester", "click Canvas/SaveButton", "click Canvas/ModalPopup(Clone)/okButton", "wait 2",
                "click Canvas/SaveButton", "wait 2", "click Canvas/generalImageButton", "click Canvas/confirmButton", "wait 2");
            Assert.Equal("ModeSelect", Game.Scene);
        }

        /// <summary>A new player who has played the prologue (skipping it) and is on the main menu.</summary>
        static void NewPlayerAfterPrologue()
        {
            NewPlayer();
            Game.Do("click Canvas/StoryButton", "click Canvas/casualStoryButton", "wait 2",
                "click Canvas/selectPopup(Clone)/selectButtons[2]", "wait 2",
                "click Canvas/skipButton", "click Canvas/ModalPopup(Clone)/okButton", "wait 3",
                "click Canvas/skipButton", "click Canvas/ModalPopup(Clone)/okButton", "click Canvas/inputButton");
            Choose("Where am I?");
            Game.Do("wait 20", "click Canvas/finishButton", "click Canvas/ChatResultsDisplay(Clone)/exitButton", "wait 3");
            Assert.Equal("MainMenu", Game.Scene);
        }

        /// <summary>Clicks the shown choice with this text.</summary>
        static void Choose(string text)
        {
            Object.FindObjectsOfType<Chat.Component.Choice>().Single(c => c.choiceText.text == text).choiceButton.onClick.Invoke();
            Game.Do("wait 1");
        }

        /// <summary>The text of a Text or TextMeshPro object, or null when there is none.</summary>
        static string Say(string path)
        {
            var found = GameObject.Find(path);
            if (found == null)
            {
                return null;
            }
            var text = found.GetComponent<UnityEngine.UI.Text>();
            return text != null ? text.text : found.GetComponent<TMPro.TextMeshProUGUI>().text;
        }

        static bool Interactable(string path)
        {
            return GameObject.Find(path).GetComponent<UnityEngine.UI.Button>().interactable;
        }

        static string[] Bubbles()
        {
            return Object.FindObjectsOfType<Chat.Component.SpeechBubble>().Select(b => b.bubbleText.text).ToArray();
        }

        static string Room(int index, string button)
        {
            return "click Canvas/scrollContent/roomItem(Clone)" + (index == 0 ? "" : "#" + index) + "/" + button;
        }

        /// <summary>From the main menu into the chat room list of the day (1 for the first).</summary>
        static void OpenDay(int day)
        {
            Game.Do("click Canvas/chatroomButton", "wait 2",
                "click Canvas/dayListPanel/dayModule(Clone)" + (day == 1 ? "" : "#" + (day - 1)) + "/startButton", "wait 2");
            Assert.Equal("ChatroomList", Game.Scene);
        }

        /// <summary>Reads a missed room (its absent script) to its end and back to the chat room list.</summary>
        static void ReadMissedRoom(int index)
        {
            Game.Do(Room(index, "sBubbleButton"), "wait 20", "click Canvas/finishButton",
                "click Canvas/FinishedMessage(Clone)/exitButton", "wait 3");
            Assert.Equal("ChatroomList", Game.Scene);
        }

        static Chatroom[] Open(int day)
        {
            return ListResolver.GetChatrooms(DayList.ListResolver.GetDays(false).Single(d => d.Number == day)).ToArray();
        }

        /// <summary>The fire date of the room-open notice (the one without user info) that the phone keeps.</summary>
        static DateTime RoomOpenNoticeTime()
        {
            string kept = File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("MYSTIC_DATA"), "services", "notifications.json"));
            return System.Text.Json.JsonDocument.Parse(kept).RootElement.EnumerateArray()
                .Single(n => !n.GetProperty("UserInfo").EnumerateObject().Any()).GetProperty("FireDate").GetDateTime();
        }

        static string LogglyLog()
        {
            return File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("MYSTIC_DATA"), "services", "loggly.log"));
        }

        [Fact]
        public void PrologueRunsFromStorySelectThroughFakeSceneToTheMainMenu()
        {
            NewPlayer();
            Game.Do("click Canvas/StoryButton", "click Canvas/casualStoryButton", "wait 2");
            Assert.Equal("StorySelect", Game.Scene);
            Game.Do("click Canvas/selectPopup(Clone)/selectButtons[2]", "wait 2");
            Assert.Equal("Dialogue", Game.Scene);

            // Paused, no line comes; played again, they do.
            Game.Do("click Canvas/inputButton");
            int shown = Bubbles().Length;
            Game.Do("wait 15");
            Assert.Equal(shown, Bubbles().Length);
            Game.Do("click Canvas/inputButton", "wait 15");
            Assert.True(Bubbles().Length > shown);

            Game.Do("click Canvas/fastButton");
            Assert.Equal(0.5f, PlayerPrefs.GetFloat(SETTING.PREFS.CHAT.DELAY_SPEED));

            // Skipping runs the section to its end, which goes once through the FakeScene to the next.
            Game.Do("click Canvas/skipButton", "click Canvas/ModalPopup(Clone)/okButton", "wait 3");
            Assert.Equal("Dialogue", Game.Scene);
            Assert.Single(Game.Messages, m => m == "scene: FakeScene");

            // Skipping stops at the choice; the answer with a heart shows on the results.
            Game.Do("click Canvas/skipButton", "click Canvas/ModalPopup(Clone)/okButton", "wait 2", "click Canvas/inputButton");
            Choose("Hi, I'm Tester.");
            Assert.Contains("Hi, I'm Tester.", Bubbles());
            Game.Do("wait 20", "click Canvas/finishButton");
            Assert.Equal("1", Game.Text("Canvas/ChatResultsDisplay(Clone)/sumAmountText"));
            Game.Do("click Canvas/ChatResultsDisplay(Clone)/exitButton", "wait 3");
            Assert.Equal("MainMenu", Game.Scene);
            Assert.Equal("1", Game.Text("Canvas/Tray/heartText"));
            Assert.Empty(Game.Exceptions);
        }

        [Fact]
        public void DeepStoryShowsItsLockUntilTheModeIsUnlocked()
        {
            NewPlayer();
            Game.Do("click Canvas/StoryButton", "wait 2");
            Assert.Null(GameObject.Find("Canvas/deepStoryContainerActive/deepStoryButton"));
            Game.Do("click Canvas/deepStoryContainerInactive/deepStoryLockButton");
            Assert.Equal("80", Game.Text("Canvas/ModalPopup(Clone)/hourglassAmountText"));

            // Unlocked in the cloud, as the unlock saves it.
            Manager.Player.User.DS = true;
            Manager.Player.SaveAsync(Manager.Player.User, () => { });
            Game.Do("click Canvas/ModalPopup(Clone)/cancelButton", "click Canvas/backButton", "wait 2", "click Canvas/StoryButton", "wait 2");
            Assert.Null(GameObject.Find("Canvas/deepStoryContainerInactive/deepStoryLockButton"));
            Assert.NotNull(GameObject.Find("Canvas/deepStoryContainerActive/deepStoryButton"));
        }

        [Fact]
        public void RoomsOpenByTheGameDayAndHour()
        {
            NewPlayerAfterPrologue();
            Chatroom firstRoom = CHATROOM_LIST.FIRST_DAY[0], noonRoom = CHATROOM_LIST.FIRST_DAY[1];

            Game.Clock(1, 10);
            Assert.Equal(new[] { firstRoom }, Open(1));
            Assert.Empty(Open(2));
            Game.Clock(1, 13);
            Assert.Equal(new[] { firstRoom, noonRoom }, Open(1));
            Assert.Same(noonRoom, ListResolver.GetFinalAvailableChatroom());

            // A later day opens its rooms at their hours; the days before are open all day.
            Game.Clock(3, 8);
            Assert.Equal(CHATROOM_LIST.COMMON1_1, Open(2));
            Assert.Empty(Open(3));
            Assert.False(ListResolver.IsRoomAvailable(CHATROOM_LIST.COMMON1_2[0], null));

            // The newest room stops at the route checkpoint that the player has not passed.
            Game.Clock(5, 19);
            Assert.Equal(CHATROOM_LIST.COMMON1_3, Open(4));
            Assert.Same(CHATROOM_LIST.COMMON1_3[0], ListResolver.GetMintChatroom());
            Assert.Same(CHATROOM_LIST.COMMON1_3[1], ListResolver.GetFinalAvailableChatroom());
            Assert.Same(CHATROOM_LIST.COMMON1_3[1], ListResolver.GetNextChatroomOfChatroom(CHATROOM_LIST.COMMON1_3[0]));
        }

        [Fact]
        public void AMissedRoomIsReadOrJoinedForHourglassesAndUnlocksTheNext()
        {
            NewPlayerAfterPrologue();
            Game.Clock(1, 13);
            OpenDay(1);
            // The 00:00 room was missed while the noon room is open: it is read, or joined for 5 hourglasses.
            Assert.Null(GameObject.Find("Canvas/scrollContent/roomItem(Clone)/bubbleButton"));
            Game.Do(Room(1, "bubbleButton"));
            Assert.Equal("ChatroomList", Game.Scene);

            Game.Do(Room(0, "participableButton"), "click Canvas/ModalPopup(Clone)/okButton", "wait 3");
            Assert.Equal("25", Game.Text("Canvas/Tray/hourglassText"));
            Game.Do(Room(0, "bubbleButton"), "wait 10");
            Assert.Equal("Dialogue", Game.Scene);
            Assert.Contains("Good morning!", Bubbles());
            Game.Do("click Canvas/inputButton");
            Choose("I'm sleepy.");
            Game.Do("wait 20", "click Canvas/finishButton", "click Canvas/ChatResultsDisplay(Clone)/exitButton", "wait 3");

            // Its call is not placed (the room is in the past), and the noon room opens.
            Assert.Equal("ChatroomList", Game.Scene);
            Game.Do(Room(1, "bubbleButton"), "wait 3");
            Assert.Equal("Dialogue", Game.Scene);
            Assert.Empty(Game.Exceptions);
        }

        [Fact]
        public void ARoomPlayedOnTimeRingsItsCallWhichCallHistoryReplays()
        {
            NewPlayerAfterPrologue();
            // The next start logs in by the saved session; the music keeps its default volume,
            // which the player never set, on the day's lists.
            Control.Level.LoadScene(Config.Constants.LEVELS.TITLE);
            Game.Do("wait 2", "click Canvas/StartButton", "wait 5", "click Canvas/StoryButton", "wait 3");
            Game.Clock(1, 10);
            OpenDay(1);
            Assert.Equal(Config.Constants.SETTING.DEFAULT.SOUND.BGM, PlayerPrefs.GetFloat(Config.Constants.SETTING.PREFS.SOUND.BGM));
            Game.Do(Room(0, "bubbleButton"), "wait 10", "click Canvas/inputButton");
            Choose("Good morning.");
            Game.Do("wait 20", "click Canvas/finishButton", "click Canvas/ChatResultsDisplay(Clone)/exitButton", "wait 3");
            Assert.Equal("PhoneCall", Game.Scene);
            Assert.Equal("707", Game.Text("Canvas/characterName"));

            // The call's lines wait while it rings. Answered, the first choice is taken for the
            // player; the second waits.
            Game.Do("wait 5");
            Assert.Null(Say("Canvas/answeredPanel/subtitleText"));
            Assert.Empty(Object.FindObjectsOfType<Chat.Component.Choice>());
            Game.Do("click Canvas/callingPanel/answerButton", "wait 15");
            Assert.Equal("How are you doing?", Say("Canvas/answeredPanel/subtitleText"));
            Choose("I'm fine.");
            Game.Do("wait 15");
            Assert.Equal("ChatroomList", Game.Scene);
            var call = Manager.Player.CallHistory.Last();
            Assert.Equal("fdr", call.Script);
            Assert.False(call.Missed);
            int calls = Manager.Player.CallHistory.Count;

            Game.Do("click Canvas/backButton", "wait 2", "click Canvas/backButton", "wait 2", "click Canvas/phoneButton", "wait 2",
                "click Canvas/scrollContent/HistoryListItem(Clone)/replayButton", "wait 3");
            Assert.Equal("PhoneCall", Game.Scene);
            Game.Do("wait 40");
            Assert.Equal("CallHistory", Game.Scene);
            Assert.Equal(calls, Manager.Player.CallHistory.Count);
            Assert.Empty(Game.Exceptions);
        }

        [Fact]
        public void AnUnansweredCallIsMissed()
        {
            NewPlayerAfterPrologue();
            Game.Clock(1, 10);
            OpenDay(1);
            Game.Do(Room(0, "bubbleButton"), "wait 10", "click Canvas/inputButton");
            Choose("Good morning.");
            Game.Do("wait 20", "click Canvas/finishButton", "click Canvas/ChatResultsDisplay(Clone)/exitButton", "wait 15");
            Assert.Equal("ChatroomList", Game.Scene);
            Assert.True(Manager.Player.CallHistory.Last().Missed);
        }

        [Fact]
        public void ACallToAContactCostsHourglassesAndIsKeptInTheHistory()
        {
            NewPlayerAfterPrologue();
            Game.Clock(1, 10);
            Game.Do("click Canvas/phoneButton", "wait 2", "click Canvas/ContactListButton", "wait 2");
            Assert.Equal("ContactList", Game.Scene);
            Game.Do("click Canvas/scrollContent/contactListItem(Clone)#3/CallButton", "click Canvas/ModalPopup(Clone)/okButton", "wait 2");
            Assert.Equal("PhoneCall", Game.Scene);
            // The late call: it is picked up after a few seconds, then waits for the first answer.
            Game.Do("wait 12");
            Choose("I called you.");
            Game.Do("wait 20");
            Assert.Equal("CallHistory", Game.Scene);
            Assert.Equal("25", Game.Text("Canvas/Tray/hourglassText"));
            var call = Manager.Player.CallHistory.Last();
            Assert.Equal(Cloud.Save.CallDirection.Outgoing, call.Direction);
            Assert.Equal("y", call.Participant);
            Assert.NotNull(GameObject.Find("Canvas/scrollContent/HistoryListItem(Clone)"));

            // Without enough hourglasses the call is refused and the contact list stays usable.
            Manager.Player.UpdateHourGlasses(-25);
            Game.Do("wait 1", "click Canvas/ContactListButton", "wait 2",
                "click Canvas/scrollContent/contactListItem(Clone)#3/CallButton", "click Canvas/ModalPopup(Clone)/okButton", "wait 2");
            Assert.Equal(Translation.Get("general.insufficient_hourglasses"), Game.Text("Canvas/ModalPopup(Clone)/messageText"));
            Assert.Null(Object.FindObjectOfType<Component.SoftLoadingView>());
            Assert.Equal("ContactList", Game.Scene);
            Assert.Empty(Game.Exceptions);
        }

        [Fact]
        public void ATextMessageArrivesAfterTheRoomAndTakesAReply()
        {
            NewPlayerAfterPrologue();
            Game.Clock(1, 13);
            OpenDay(1);
            ReadMissedRoom(0);
            Game.Do(Room(1, "bubbleButton"), "wait 30", "click Canvas/finishButton",
                "click Canvas/ChatResultsDisplay(Clone)/exitButton", "wait 3", "click Canvas/backButton", "wait 2",
                "click Canvas/backButton", "wait 2", "click Canvas/textMessageButton", "wait 2");
            Assert.Null(GameObject.Find("Canvas/scrollContent/previewModule(Clone)"));

            // The noon room was the last open one: the notice of the next (day 2, 09:00) fires then, in UTC.
            var local = Mystic.TimeZone.Tracker.GetLocalGameTime();
            var opens = local.Date.AddDays(1).AddHours(9) - (local - Mystic.TimeZone.Tracker.GetUtcGameTime());
            Assert.InRange((RoomOpenNoticeTime() - opens).TotalMinutes, -1, 1);

            // The message comes 10 to 30 minutes later; it is read after a new start, when no room is current.
            Manager.Player.CurrentSaveState.MinutesSkipped += 31;
            Manager.Player.CurrentScript = null;
            Game.Do("click Canvas/backButton", "wait 2", "click Canvas/textMessageButton", "wait 2");
            Assert.Equal("ZEN", Game.Text("Canvas/scrollContent/previewModule(Clone)/previewSpeakerText"));
            Game.Do("click Canvas/scrollContent/previewModule(Clone)/mainButton", "wait 5");
            Assert.Equal("TextMessage", Game.Scene);
            Assert.Contains("You'll come tomorrow too, right?", Bubbles());

            // The input button answers; it does not pause the thread.
            Game.Do("click Canvas/inputButton");
            Choose("Of course.");
            Assert.Contains("Of course.", Bubbles());
            Assert.False(Chat.Command.Controller.Arbiter.MessengerController.Config.IsPaused);
            Game.Do("click Canvas/backButton", "wait 3");
            Assert.Equal("TextMessageList", Game.Scene);
            Assert.Contains("tmp_f3g_000003", Manager.Player.TextMessages.Single(t => t.Npc == "g").DatedUids.Keys);

            // ZEN's answer comes later with a heart, which goes into the lifetime hearts of the
            // cloud's user record that a login reloads.
            Manager.Player.CurrentSaveState.MinutesSkipped += 31;
            int hearts = Manager.Player.User.LTH;
            Game.Do("click Canvas/scrollContent/previewModule(Clone)/mainButton", "wait 5");
            Assert.Contains("I'll be waiting!", Bubbles());
            Game.Do("click Canvas/backButton", "wait 3");
            Cloud.Save.User saved = null;
            Manager.Player.ReloadRemoteUserAsync(user => saved = user);
            Game.Do("wait 1");
            Assert.Equal(hearts + 1, saved.LTH);
            Assert.Empty(Game.Exceptions);
        }

        [Fact]
        public void TheCheckpointRoomPlaysItsStoryBlockAndItsStoryItemOpensTheVisualNovel()
        {
            NewPlayerAfterPrologue();
            Game.Clock(5, 10);
            for (int day = 2; day <= 3; day++)
            {
                OpenDay(day);
                ReadMissedRoom(0);
                Game.Do("click Canvas/backButton", "wait 2", "click Canvas/backButton", "wait 2");
            }
            OpenDay(4);
            Assert.False(Interactable("Canvas/scrollContent/storyItem(Clone)/button"));

            // The chat shows the story block over itself, then goes on.
            Game.Do(Room(0, "bubbleButton"), "wait 8");
            Assert.Equal("Wait, I have something to say. ", Say("Canvas/visualNovelEngine/speakerBox/contentText"));
            Game.Do("click Canvas/visualNovelEngine/nextButton", "wait 3", "click Canvas/visualNovelEngine/nextButton", "wait 10");
            Assert.Null(GameObject.Find("Canvas/visualNovelEngine"));
            Assert.Contains("See you!", Bubbles());
            Game.Do("click Canvas/finishButton", "click Canvas/ChatResultsDisplay(Clone)/exitButton", "wait 3");

            // Seen, the room's story opens in the VisualNovel scene and saves its choice.
            Game.Do("click Canvas/scrollContent/storyItem(Clone)/button", "wait 5");
            Assert.Equal("VisualNovel", Game.Scene);
            Assert.Equal("The weather is nice today. ", Say("Canvas/speakerBox/contentText"));
            Game.Do("click Canvas/nextButton", "wait 2");
            Choose("Shall we take a walk?");
            Game.Do("click Canvas/nextButton", "wait 2", "click Canvas/nextButton", "wait 2", "click Canvas/nextButton", "wait 2",
                "click Canvas/ChatResultsDisplay(Clone)/exitButton", "wait 3");
            Assert.Equal("ChatroomList", Game.Scene);
            Assert.True(DialogueScriptSystem.VnScriptHasBeenSaved(Manager.Player.GetCloudScriptByChatroom(CHATROOM_LIST.COMMON1_3[0])));

            // The caution at the checkpoint decides the route.
            Game.Do("click Canvas/scrollContent/cautionItem(Clone)/Button", "click Canvas/ModalPopup(Clone)/okButton", "wait 5");
            Assert.Equal("DayList", Game.Scene);
            Assert.Equal(ROUTES.COMMON1_BAD, Manager.Player.CurrentSaveState.Route);
            Assert.Empty(Game.Exceptions);
        }

        /// <summary>
        /// A player who has seen day 4 with its story and passed its checkpoint with the prologue's
        /// one heart (the common bad route): day 5's room ends the game with the bad ending.
        /// </summary>
        [Fact]
        public void TheCommonBadRoutesDayFiveRoomEndsTheGameWithTheBadEnding()
        {
            NewPlayerAfterPrologue();
            Game.Clock(5, 10);
            Chatroom checkpointRoom = CHATROOM_LIST.COMMON1_3[0], lastRoom = CHATROOM_LIST.COMMON1_3[1];
            DialogueScriptSystem.CreateDialogueScriptIfNeeded(checkpointRoom.ArchiveScript.Name, false, false, checkpointRoom,
                script =>
                {
                    script.VNHeartsApplied = true;
                    Control.Route.SetRouteFromCheckpoint(Manager.Player, checkpointRoom, script);
                }, true);
            DialogueScriptSystem.CreateDialogueScriptIfNeeded(lastRoom.ArchiveScript.Name, false, false, lastRoom, null, true);
            Assert.Equal(ROUTES.COMMON1_BAD, Manager.Player.CurrentSaveState.Route);

            OpenDay(5);
            Game.Do(Room(0, "bubbleButton"), "wait 10");
            Assert.Contains("prefab: Prefabs/UI/GameOverImage", Game.Messages);
            Assert.Equal("ModeSelect", Game.Scene);
            Assert.StartsWith("10/", Manager.Player.User.BRC);
            Assert.Empty(Game.Exceptions);
        }

        /// <summary>
        /// A player of Yoosung's route on the last evening, the day's room seen, who has invited the
        /// first guests (as many as given) and answered their emails so well that all of them come:
        /// from the party item through the guests' arrival into the party's ending.
        /// </summary>
        static void StartTheParty(int guests)
        {
            NewPlayerAfterPrologue();
            Cloud.Manager.SaveMode(ROUTES.YOOSUNG, () => { });
            Game.Clock(11, 19);
            Chatroom lastRoom = CHATROOM_LIST.YOOSUNG2_4[0];
            DialogueScriptSystem.CreateDialogueScriptIfNeeded(lastRoom.ArchiveScript.Name, false, false, lastRoom, null, true);
            Manager.Player.UnlockEmailsByGuestIds(Enumerable.Range(0, guests).ToList());
            Manager.Player.Emails.ForEach(email => email.SaveRating(100));

            OpenDay(11);
            Game.Do("click Canvas/scrollContent/partyItem(Clone)/Button", "click Canvas/ModalPopup(Clone)/okButton", "wait 5");
            Assert.Equal("RfaParty", Game.Scene);
            for (int guest = 0; guest < guests; guest++)
            {
                Game.Do("click Canvas/guestDisplay/continueButton", "wait 5");
            }
            Game.Do("click Canvas/guestDisplay/statusPopup/startPartyButton", "wait 5");
            Assert.Equal("VisualNovel", Game.Scene);
        }

        [Fact]
        public void ThePartyRoomOpensTheRfaPartyAndItsEnding()
        {
            StartTheParty(0);
            Assert.Equal("Thank you for coming to the party.", Say("Canvas/speakerBox/contentText"));

            // The normal ending ends the game: back on ModeSelect, the extras open, the after-endings do not.
            Game.Do("click Canvas/nextButton", "wait 5", "click Canvas/nextButton", "wait 10");
            Assert.Equal("ModeSelect", Game.Scene);
            Assert.Equal("00010", Manager.Player.User.NRC);
            Assert.True(Interactable("Canvas/extraButton"));
            Assert.False(Interactable("Canvas/afterEndingButton"));
            Assert.Empty(Game.Exceptions);
        }

        [Fact]
        public void TenGuestsAtThePartyGiveTheGoodEndingWhichOpensTheAfterEndings()
        {
            StartTheParty(10);
            Assert.Equal("Everyone came to the party. Thank you!", Say("Canvas/speakerBox/contentText"));
            Game.Do("click Canvas/nextButton", "wait 5", "click Canvas/nextButton", "wait 10");
            Assert.Equal("ModeSelect", Game.Scene);
            Assert.Equal("00010", Manager.Player.User.RC);
            Assert.True(Interactable("Canvas/extraButton"));
            Game.Do("click Canvas/afterEndingButton", "wait 3");
            Assert.Equal("AfterEnding", Game.Scene);
            Assert.True(Interactable("Canvas/afterEndingListPanel/yoosungAfter/viewButton"));
            Assert.Empty(Game.Exceptions);
        }

        /// <summary>
        /// The first room's tagged lines each win an hourglass three times in ten when the room is
        /// played for the first time: played by new players until one wins, the results count them
        /// and the player gets them.
        /// </summary>
        [Fact]
        public void ATaggedLineOfARoomPlayedForTheFirstTimeCanWinAnHourglass()
        {
            string won = "0";
            int before = 0;
            for (int player = 0; player < 20 && won == "0"; player++)
            {
                NewPlayerAfterPrologue();
                before = Manager.Player.User.Hourglass;
                Game.Clock(1, 10);
                OpenDay(1);
                Game.Do(Room(0, "bubbleButton"), "wait 10", "click Canvas/inputButton");
                Choose("I'm sleepy.");
                Game.Do("wait 20", "click Canvas/finishButton");
                won = Game.Text("Canvas/ChatResultsDisplay(Clone)/hourGlassAmountText");
            }
            Assert.NotEqual("0", won);
            Game.Do("click Canvas/ChatResultsDisplay(Clone)/exitButton", "wait 3");
            Assert.Equal(before + int.Parse(won), Manager.Player.User.Hourglass);
            Assert.Empty(Game.Exceptions);
        }

        [Fact]
        public void ASaveSlotGoesToTheCloudAndLoadsBack()
        {
            NewPlayerAfterPrologue();
            Game.Clock(1, 13);
            Game.Do("click Canvas/settingButton", "wait 2", "click Canvas/profileTab/saveButton", "wait 3",
                "click Canvas/scrollContent/stateSlot(Clone)/mainButton", "click Canvas/ModalPopup(Clone)/okButton", "wait 3");
            var archives = Directory.GetFiles(Path.Combine(Environment.GetEnvironmentVariable("MYSTIC_DATA"), "services", "s3"), "*.zip", SearchOption.AllDirectories);
            Assert.Contains(archives, a => a.Contains(Path.Combine("save-data", Manager.Player.User.ID)));
            // Only a locked slot shows its lock.
            Assert.Null(Host.Program.Find("Canvas/scrollContent/stateSlot(Clone)/lockContainerButton"));
            Assert.NotNull(Host.Program.Find("Canvas/scrollContent/stateSlot(Clone)#4/lockContainerButton"));
            int scripts = Manager.Player.Scripts.Count;

            // Play on, then load the slot: the rooms played since are gone again.
            Game.Do("click Canvas/ModalPopup(Clone)/okButton", "click Canvas/backButton", "wait 2", "click Canvas/backButton", "wait 2");
            OpenDay(1);
            ReadMissedRoom(0);
            Assert.Equal(scripts + 1, Manager.Player.Scripts.Count);
            Game.Do("click Canvas/backButton", "wait 2", "click Canvas/backButton", "wait 2", "click Canvas/settingButton", "wait 2",
                "click Canvas/profileTab/loadButton", "wait 3", "click Canvas/scrollContent/stateSlot(Clone)/mainButton",
                "click Canvas/ModalPopup(Clone)/okButton", "wait 5");
            Assert.Equal("MainMenu", Game.Scene);
            Assert.Equal(scripts, Manager.Player.Scripts.Count);
            Assert.Equal("25", Game.Text("Canvas/Tray/hourglassText"));
            Assert.Empty(Game.Exceptions);
        }

        [Fact]
        public void APaidPurchaseIsHandedToTheAccountAndTheLogAndAnUnpaidOneIsNot()
        {
            NewPlayerAfterPrologue();
            Game.Clock(3, 10);
            OpenDay(2);
            Game.Do(Room(0, "sBubbleButton"), "wait 1", "click Canvas/unlockMaxSpeedButton", "click Canvas/ModalPopup(Clone)/okButton", "wait 1");
            Assert.False(Manager.Player.User.MX);
            Assert.Contains("\"status\":\"FAILED\"", LogglyLog());
            Assert.False(Interactable("Canvas/maxSpeedButton"));
            // Time frozen for the purchase runs again, so the chat goes on.
            Assert.Equal(1f, Time.timeScale);

            Billing.StandInPaid = true;
            try
            {
                Game.Do("click Canvas/ModalPopup(Clone)/okButton", "click Canvas/unlockMaxSpeedButton", "click Canvas/ModalPopup(Clone)/okButton", "wait 2");
            }
            finally
            {
                Billing.StandInPaid = false;
            }
            Assert.True(Manager.Player.User.MX);
            Assert.Contains("\"status\":\"PURCHASED\"", LogglyLog());
            Assert.True(Interactable("Canvas/maxSpeedButton"));
            Assert.Equal(1f, Time.timeScale);
        }

        [Fact]
        public void AReplayedRoomAnswersItsRecordedSelectByItself()
        {
            NewPlayerAfterPrologue();
            Game.Clock(1, 10);
            OpenDay(1);
            Game.Do(Room(0, "bubbleButton"), "wait 10", "click Canvas/inputButton");
            Choose("I'm sleepy.");
            Game.Do("wait 20", "click Canvas/finishButton", "click Canvas/ChatResultsDisplay(Clone)/exitButton", "wait 30");
            Assert.Equal("ChatroomList", Game.Scene);

            Game.Do(Room(0, "bubbleButton"), "wait 30");
            Assert.Null(GameObject.Find("Canvas/ChoicePanel(Clone)"));
            Assert.Contains("I'm sleepy.", Bubbles());
            Assert.Contains("How about a coffee?", Bubbles());

            // No recorded option: nothing is answered.
            var commands = new SortedDictionary<string, BaseCommand> { { "a", Resolver.Resolve("Select01; A", "u1") } };
            int index = 0;
            Assert.False(Discussion.BaseEngine.AutoRespondToSelect(commands, ref index, new List<string> { "u2" }, null));
            Assert.Equal(0, index);
        }

        /// <summary>The testers' tool, with no player: a chat and a story section played to their ends go back to its list.</summary>
        [Fact]
        public void TheScriptToolPlaysAChatAndAStorySectionToTheirEnds()
        {
            Manager.Player = null;
            Game.Start("ScriptSelect");
            Object.FindObjectsOfType<ScriptSelect.Component.ActionElement>()
                .Single(e => e.actionButton1.GetComponentInChildren<UnityEngine.UI.Text>().text == "cp13").actionButton1.onClick.Invoke();
            Game.Do("wait 1", "click Canvas/scrollContent/actionElement(Clone)/actionButton1", "wait 5",
                "click Canvas/visualNovelEngine/nextButton", "wait 3", "click Canvas/visualNovelEngine/nextButton", "wait 30");
            Assert.Contains("See you!", Bubbles());
            Game.Do("click Canvas/finishButton", "click Canvas/FinishedMessage(Clone)/exitButton", "wait 2");
            Assert.Equal("ScriptSelect", Game.Scene);

            Game.Do("click Canvas/scrollContent/actionElement(Clone)/actionButton2", "wait 5", "click Canvas/nextButton", "wait 2");
            Choose("Shall we take a walk?");
            Game.Do("click Canvas/nextButton", "wait 2", "click Canvas/nextButton", "wait 2", "click Canvas/nextButton", "wait 2",
                "click Canvas/FinishedMessage(Clone)/exitButton", "wait 2");
            Assert.Equal("ScriptSelect", Game.Scene);
            Assert.Empty(Game.Exceptions);
        }

        /// <summary>
        /// Every room that a route's day list offers finds its chat section (a story room also
        /// its story section, a party room its endings' story section) in its present and absent
        /// files in both languages, and its bridge file, through the game's script loader.
        /// </summary>
        [Fact]
        public void EveryRoomOfTheDayListsFindsItsSectionInBothLanguagesAndTheBridge()
        {
            Manager.Player = null;
            Game.Start("ScriptSelect");
            var rooms = typeof(DAY_LIST).GetFields().SelectMany(f => (DayList.Day[])f.GetValue(null))
                .SelectMany(d => d.Chatrooms.Concat(d.PartialDays.SelectMany(p => p.Chatrooms)));
            var missing = new SortedSet<string>();
            foreach (string language in new[] { LOCALE.KOREAN, LOCALE.ENGLISH })
            {
                Localization.Locality.SetLanguage(language);
                foreach (Chatroom room in rooms)
                {
                    var party = room as Partyroom;
                    var scripts = party != null ? new[] { party.NormalEnding, party.GoodEnding } : new[] { room.ArchiveScript };
                    foreach (string file in scripts.SelectMany(s => new[] { s.AbsentFile, s.PresentFile }))
                    {
                        var chat = new Dialogue.Manager();
                        var story = new VisualNovel.Manager();
                        try
                        {
                            chat.ParseScriptSections(file);
                            story.ParseScriptSections(file);
                            chat.ReadBridgeCommandsAtSection(null, room.Section, file);
                        }
                        catch (IOException)
                        {
                            missing.Add(language + "/" + file);
                            continue;
                        }
                        if ((party == null && !chat.Sections.ContainsKey(room.Section))
                            || ((party != null || room.HasStoryMode()) && !story.Sections.ContainsKey(room.Section)))
                        {
                            missing.Add(language + "/" + file + "/" + room.Section);
                        }
                    }
                }
            }
            Assert.Empty(missing);
        }

        [Fact]
        public void ScriptsOfEachKindParseIntoTheirSections()
        {
            NewPlayer();

            // Chat: "//key" sections of uid lines, which keep the tabs of their branch depth.
            var chat = new Dialogue.Manager();
            chat.ParseScriptSections("cp13");
            Assert.Equal(new[] { "1", "2" }, chat.Sections.Keys);
            Assert.Equal("cp13_000103:[VN_START]", chat.ReadScriptAtSection("1")[2]);
            Assert.Equal(new[] { string.Empty }, chat.ReadScriptAtSection("9"));

            // Visual novel: the "//Vkey" sections, and the chat uids that open a story.
            var story = new VisualNovel.Manager();
            story.ParseScriptSections("cp13");
            Assert.Equal(new[] { "1" }, story.Sections.Keys);
            Assert.Equal("cp13_010103:\tYoosung★; Sure!", story.ReadScriptAtSection("1")[2]);
            Assert.True(story.HasUidSection("cp13_000103"));
            Assert.False(story.HasUidSection("cp13_000104"));

            // Bridge: every uid of a section with its commands; no section, no bridge.
            var bridge = story.ReadBridgeCommandsAtSection(null, "1", "cp13");
            Assert.Equal(8, bridge.Count);
            Assert.Equal("\\std\\y01\\0\\0\\m", bridge["cp13_010101"]);
            Assert.Null(chat.ReadBridgeCommandsAtSection(null, "2", "cp13"));

            // Phone: sections named after_before_caller.
            Stem.PhoneManager.ParseScriptSections("fdr");
            Assert.Equal(13, Stem.PhoneManager.ReadScriptAtSection("1_5_s").Length);

            // Text messages: "[key]" to "[/key]", in the answered and the unanswered file.
            Stem.SetTextMessageInstance();
            Stem.TextMessageManager.ParseScriptSections(Config.Archives.TEXT_MESSAGE.ALL);
            Assert.StartsWith("tmp_f3g_000001:", Stem.TextMessageManager.ReadScriptAtSection("f3_g", true)[0]);
            Assert.Equal(8, Stem.TextMessageManager.ReadScriptAtSection("f3_g", false).Length);

            // Party email: a guest's first mail, its rating and its good and bad answers.
            PartyEmail.Manager.ParseEmailFile();
            var mail = PartyEmail.Manager.GetFirstResponseByNpc("rui", null);
            Assert.Equal(20, mail.Rating);
            Assert.True(mail.GoodAnswer.Good);
            Assert.False(mail.BadAnswer.Good);
        }
    }
}
