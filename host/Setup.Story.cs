// The start program's stand-in for the story scene files: what each of these scenes holds beside its
// board's own fields (see Setup.cs).
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace Host
{
    public static partial class Setup
    {
        /// <summary>
        /// The layout shared by DayList and ExtraDayList: panel, tray and a day module holding a
        /// start button. A fresh array and fresh specs are made on each call.
        /// </summary>
        static ObjectSpec[] DayListScene()
        {
            return new[]
            {
                Panel(), Tray(),
                O("dayModule", "Mystic.DayList.Component.DayModule", Ui + "LayoutElement").Asset().Add(Button("startButton")),
            };
        }

        /// <summary>
        /// The layout shared by ChatroomList and ExtraChatroomList, built anew on each call. The
        /// story item's child is named "button", and the caution and party items' child is
        /// "Button", as the names stand. The back button calls BackToDayList.
        /// </summary>
        static ObjectSpec[] ChatroomListScene()
        {
            return new[]
            {
                Panel(), Tray(),
                O("hourItem", "Mystic.ChatroomList.Component.HourItem").Asset(),
                O("roomItem", "Mystic.ChatroomList.Component.RoomItem").Asset(),
                O("storyItem", "Mystic.ChatroomList.Component.StoryItem").Asset().Add(Button("button")),
                O("cautionItem").Asset().Add(Button("Button")),
                O("partyItem").Asset().Add(Button("Button")),
                O("unlockNextDayItem").Asset(),
                Button("backButton", "BackToDayList"),
            };
        }

        static void StoryScenes(Dictionary<string, ObjectSpec[]> scenes)
        {
            // Story select has two containers, each holding its own button.
            scenes["StorySelect"] = new[]
                {
                    Panel(), Tray(), Button("backButton", "BackToModeSelect"),
                    O("deepStoryContainerActive").Add(Button("deepStoryButton")),
                    O("deepStoryContainerInactive").Add(Button("deepStoryLockButton")),
                };
            scenes["DayList"] = DayListScene();
            scenes["ChatroomList"] = ChatroomListScene();
            // The input button carries Button, Image and Animator but, unlike Button(), has no
            // Text child. The finish button starts inactive.
            scenes["Dialogue"] = new[] { Background(), O("hourglass").Asset(), O("inputButton", Ui + "Button", Ui + "Image", "UnityEngine.Animator"), Button("finishButton").Inactive() };
            scenes["VisualNovel"] = new[] { Background() };
            scenes["TextMessageList"] = new[] { Panel(), Tray(), O("previewModule", "Mystic.TextMemo.Component.PreviewModule").Asset(), Button("backButton", "BackToMainMenu") };
            // Laid out like Dialogue without the hourglass, plus a back button that calls
            // ReturnToTextMessageList.
            scenes["TextMessage"] = new[] { Background(), O("inputButton", Ui + "Button", Ui + "Image", "UnityEngine.Animator"), Button("finishButton").Inactive(), Button("backButton", "ReturnToTextMessageList") };
            // The contact list item starts inactive and holds its call button and phone number
            // text, and the bumper starts inactive too.
            scenes["ContactList"] = new[]
                {
                    Panel(), Tray(),
                    O("contactListItem", "Mystic.ContactList.Component.ContactListItem").Inactive().Add(
                        Button("CallButton"), O("phoneNumber", Ui + "Text")),
                    O("scrollContentBumper").Inactive(),
                    Button("callHistoryButton", "CallHistoryClick"), Button("backButton", "BackToMainMenu"),
                };
            scenes["CallHistory"] = new[] { Panel(), Tray(), Button("ContactListButton", "ContactListClick"), O("scrollContent", Ui + "VerticalLayoutGroup"), Button("backButton", "BackToMainMenu") };
            // The ringing part shows until the call is answered; the call's engine, which plays its
            // lines, wakes with the answered part.
            scenes["PhoneCall"] = new[]
                {
                    Background(), Button("hangUpButton", "HangUpClick"),
                    O("callingPanel").Add(
                        Button("answerButton", "AnswerClick"), O("countText", Ui + "Text"), O("callingText", Ui + "Text"),
                        O("callingHeadphoneRecomd", Ui + "Image"), O("callingAnim")),
                    O("answeredPanel", "Mystic.Phone.Engine").Inactive().Add(
                        O("subtitleText", "TMPro.TextMeshProUGUI"), Button("goNextCommandButton"),
                        Button("playButton", "PlayClick").Inactive(), Button("pauseButton", "PauseClick"),
                        O("answeredHeadphoneRecomd", Ui + "Image")),
                };
            // No panel or tray here. The guest display gets ten digitSprites, and its inactive
            // status popup gets five gradeSprites.
            scenes["RfaParty"] = new[]
                {
                    O("guestDisplay", "Mystic.RfaParty.Component.GuestDisplay").Length("digitSprites", 10).Add(
                        O("guestImage", Ui + "Image", "UnityEngine.Animator").Asset(),
                        O("statusPopup", "Mystic.RfaParty.Component.GuestStatusPopup").Length("gradeSprites", 5).Inactive()),
                };
            // Each state slot holds a lock button that starts inactive.
            scenes["SaveStateList"] = new[] { Panel(), Tray(), O("stateSlot", "Mystic.SaveStateList.Component.StateSlot").Asset().Add(Button("lockContainerButton").Inactive()), Button("backButton", "BackToSettings") };
            // The two language buttons have no method wired. Each action element has two buttons,
            // the second starting inactive.
            scenes["ScriptSelect"] = new[]
                {
                    Button("koreanButton"), Button("englishButton"),
                    O("actionElement", "Mystic.ScriptSelect.Component.ActionElement").Asset().Add(Button("actionButton1"), Button("actionButton2").Inactive()),
                };
        }
    }
}
