/*
 * Shows a text-message thread as chat bubbles and gates each line on the dated uid list of the
 * current text message: a line appears only once its recorded UTC date has passed. Earlier lines
 * are rebuilt by LoadCacheIntoEngine, which parses each cached line into heart, image or text
 * commands and routes them through the same ShowHeartAnimation and ShowContent paths used during
 * live playback. Selects that are reached add their uid to the message's dated list and raise
 * HasNewSelect. When the latest line is viewable and the shared select logic picks manual mode,
 * the answer button is enabled for one press.
 */
using System;
using System.Collections.Generic;
using Mystic.Animate;
using Mystic.Chat.Command.Fiddler;
using Mystic.Chat.Command.Foundation;
using Mystic.Chat.Component;
using Mystic.Cloud;
using Mystic.Cloud.Save;
using Mystic.Config;
using Mystic.Control;
using Mystic.Discussion;
using Mystic.Storage.Temporary;
using Mystic.ChatroomList;
using Mystic.SpriteControl;
using Mystic.Threading;
using Mystic.TimeZone;
using UnityEngine;
using UnityEngine.UI;
using Arbiter = Mystic.Storage.Temporary.Arbiter;
using General = Mystic.Chat.Command.Controller.General;
using TextMessage = Mystic.Cloud.Save.TextMessage;
using CommandControl = Mystic.Archive.CommandControl;

namespace Mystic.Chat.Command.Controller {
    using RealTime = Mystic.TimeZone.RealTime;
    public class TextMessage : Messenger {
        public TextMessage(List<string> previousContent, string[] mainQueue) {
            this.CommandEngine = new global::Mystic.Chat.Command.Engine {
                CommandList = new Listing(mainQueue),
                ParentController = this
            };

            // A DelayTime of 0 and CanContinue true let lines advance without pacing from this
            // controller.
            this.Config = new Config {
                DelayTime = 0,
                CanContinue = true,
            };

            // previousContent must not be null; any cached line marks the controller as having
            // content for LoadCacheIntoEngine to restore.
            HasCache = previousContent.Count > 0;
            PreviousContent = previousContent;
            HasNewSelect = false;
        }

        public bool HasNewSelect { get; set; }

        public List<string> PreviousContent { get; set; }

        public override void ActivateAnswerButton() {
            var answerButton = Mystic.Chat.Engine.instance.inputButton;
            // The listener disables the button on its first click and removes all click listeners,
            // including itself, so each activation allows exactly one press.
            answerButton.onClick.AddListener(() => {
                answerButton.interactable = false;
                answerButton.onClick.RemoveAllListeners();
            });
            answerButton.interactable = true;
        }

        public override bool CanViewUid(string uid) {
            var canView = false;
            var textmsg = Manager.GetCurrentTextMessage();
            if (textmsg != null) {
                // A uid is viewable only if it appears in the message's dated uids and the current
                // UTC time is later than its recorded date. An unknown uid, or no current message,
                // returns false.
                var susspectUids = textmsg.DatedUids;
                if (susspectUids.ContainsKey(uid))
                    canView = RealTime.GetUtcNow(true) > RealTime.ParseStringToDate(susspectUids[uid]);
            }
            return canView;
        }

        public override void ContentFinished() {
            return;
        }

        public override void ShowHeartAnimation(bool positive, string route, string uniqueId, int type) {
            var tm = Manager.GetCurrentTextMessage();
            if (tm != null) {
                var isNewest = tm.IsNewTextMessageAvailable();

                // A heart is shown and stored only when this uid has no heart yet and the message
                // reports a newer one available, so re-reading an old thread gives no bonus.
                if (!tm.HasHeartUid(uniqueId)) {
                    // plus effect when first checking text message, not re-looking
                    if (isNewest) {
                        Mystic.Animate.Control.ShowHeartPlus(positive, route);
                        Storage.Temporary.Arbiter.AddHeart(uniqueId, route, type);
                    }
                }
            }
        }

        public override void ShowContent(string text, string speaker = "", string uniqueId = null,
            bool isSelect = false, float delayTime = 0) {
            var tm = Manager.GetCurrentTextMessage();

            // The select is recorded before the visibility check, so a reached select is saved
            // even when its line is not yet shown.
            if (isSelect && tm != null) {
                SaveNewSelects(tm, uniqueId);
            }
            // CanViewUid returns false when there is no current text message, so tm is non-null
            // past this point.
            if (!CanViewUid(uniqueId) || text.Trim().Length == 0) return;

            var cleanText = InsertUsernameAndRichText(text);
            // An empty speaker means the line is the player's own bubble.
            var isPlayer = speaker.Trim().Length == 0;
            var textDate = tm.ResolveDateTimeFromLine(uniqueId);
            var prefabType = "NpcText";
            if (isPlayer) prefabType = "PlayerText";

            var messageBubble = GameObject.Instantiate(
                Resources.Load<GameObject>("Prefabs/Chat/TextMessage/" + prefabType));
            var textBubble = messageBubble.GetComponent<TextBubble>();
            var bubbleSprite = Mystic.SpriteControl.TextMessage.GetSpeechBubbleSprite(speaker);
            var cornerSprite = Mystic.SpriteControl.TextMessage.GetSpeechCornerSprite(speaker);

            // The line's stored date is converted to local game time and shown as month/day, AM/PM
            // marker and 24-hour time.
            textBubble
                .SetTimeText(Tracker.ConvertUtcToLocalGameTime(RealTime.ParseDateToString(textDate))
                    .ToString("MM/dd tt HH:mm"))
                .SetText(cleanText)
                .SetSpeakerImage(speaker, isPlayer)
                .SetBackgroundImages(bubbleSprite, cornerSprite);

            Mystic.Chat.Engine.AddChild(messageBubble);

            // Each displayed bubble lets the engine continue at once.
            Config.CanContinue = true;
        }

        public override void DetermineSelectCourse(SortedDictionary<string, BaseCommand> commands) {
                    var tm = Manager.GetCurrentTextMessage();

                    if (tm != null) {
                        var latestUid = tm.GetLatestUid();
            
                        // Selects are handled only once the thread's latest uid is viewable;
                        // otherwise CanContinue is left unchanged.
                        if (CanViewUid(latestUid)) {
                            var uids = new List<string>(tm.DatedUids.Keys);

                            // All dated uids are passed so the shared engine logic can detect an
                            // option already taken.
                            var courseToTake = Mystic.Chat.Engine.DetermineSelectCourse(commands, null, uids, true);
                            if (courseToTake == Constants.CHAT.SELECT_COURSE.MANUAL) ActivateAnswerButton();
                        }
                    }
                }

        public override void LoadCacheIntoEngine() {
            if (PreviousContent != null) {
                // HasCache is cleared before replaying, so the cache is consumed once.
                HasCache = false;

                for (int index = 0; index < PreviousContent.Count; index++) {
                    var content = PreviousContent[index];
                    // The uid prefix is removed from content by reference before any command check
                    // runs.
                    var uid = Basic.ExtractUidFromLine(ref content).Trim();
                    // For plus and minus heart commands, the brackets are stripped and the second
                    // delimited field is the route. Lines with fewer than two fields are skipped.
                    if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.PLUS, true)) {
                        var contentBracketsRemoved = Formatter.RemoveBrackets(content);
                        var contentSplit = contentBracketsRemoved.Split(Constants.CHAT.COMMAND_SYNTAX.DELIMITER);
                        if (contentSplit.Length > 1) {
                            var route = contentSplit[1].Trim();
                            ShowHeartAnimation(true, route, uid,
                                Constants.HEART.PLUS);
                        }
                    }
                    else if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.MINUS, true)) {
                        var contentBracketsRemoved = Formatter.RemoveBrackets(content);
                        var contentSplit = contentBracketsRemoved.Split(Constants.CHAT.COMMAND_SYNTAX.DELIMITER);
                        if (contentSplit.Length > 1) {
                            var route = contentSplit[1].Trim();
                            ShowHeartAnimation(false, route, uid, Constants.HEART.MINUS);
                        }
                    }
                    else if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.IMG, true)) {
                        // Image commands are split on the raw line. Field 0 is the speaker, and
                        // field 2, with brackets removed, is the image name; lines with fewer than
                        // three fields are ignored.
                        var splitPacket = content.Split(Constants.CHAT.COMMAND_SYNTAX.DELIMITER);
                        var speakerText = string.Empty;
                        var imgName = string.Empty;
                        if (splitPacket.Length > 2) {
                            speakerText = splitPacket[0];
                            imgName = Formatter.RemoveBrackets(splitPacket[2].Trim());

                            Storage.Temporary.Arbiter.AddPhoto(imgName);
                            // The photo is queued and then all pending photos are popped and
                            // unlocked for the player before the image bubble is added.
                            Manager.Player.UnlockPhotosAsync(Storage.Temporary.Arbiter.PopPhotos());
                            AddImg(speakerText, imgName, uid, 0);
                        }
                    }
                    else {
                        var speaker = string.Empty;
                        var realText = string.Empty;

                        if (content.Contains(Constants.CHAT.COMMAND_SYNTAX.DELIMITER.ToString())) {
                            var splitColon = Basic.ParseSpeakerAndText(content);
                            speaker = splitColon[0];
                            // Speakers whose name contains "select" in any case are cleared, so
                            // chosen answers render as player bubbles.
                            if (speaker.ToLower().Contains("select")) speaker = string.Empty;
                            realText = splitColon[1].Trim();
                        }
                        else realText = content.Trim();

                        // Cached lines go through the same visibility and bubble logic as live
                        // lines, but never with isSelect.
                        ShowContent(realText, speaker, uid);
                    }
                }
            }
        }

        private void SaveNewSelects(Mystic.Cloud.Save.TextMessage textMessage, string uniqueId) {
            // Only a uid not yet in the dated list is appended, and only then is HasNewSelect
            // raised.
            if (!textMessage.DatedUids.ContainsKey(uniqueId)) {
                textMessage.AppendDatedUidDirectly(uniqueId);
                HasNewSelect = true;
            }
        }
    }
}
