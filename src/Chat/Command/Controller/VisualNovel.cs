/*
 * Drives a visual-novel scene: it shows each line in the speaker box with the matching voice and
 * character standings, and records each line in the log window. Inline standing commands are
 * parsed out of every line before it is shown. Dismissals and slide-outs are only staged, then run
 * at the start of the next line or background change. Selects are answered automatically from the
 * script's saved VN selects while any remain; otherwise the choices are shown and playback blocks.
 * When the content ends, a divide scenario loads the fake scene, and any other script runs the
 * engine's finished action. BranchOff can swap in the script for the player's route through
 * Requeue.
 */
using System;
using System.Collections.Generic;
using Mystic.Archive;
using static Mystic.Archive.Stem;
using Mystic.Chat.Command.Fiddler;
using Mystic.Chat.Command.Foundation;
using Mystic.Cloud;
using Mystic.Cloud.Save;
using Mystic.Config;
using Mystic.Control;
using Mystic.Discussion;
using Mystic.Storage.Temporary;
using Mystic.ChatroomList;
using Mystic.SpriteControl;
using Mystic.VisualNovel;
using UnityEngine;
using UnityEngine.SceneManagement;
using Arbiter = Mystic.Storage.Temporary.Arbiter;
using General = Mystic.Chat.Command.Controller.General;
using Chatroom = Mystic.ChatroomList.Chatroom;
using Manager = Mystic.Cloud.Manager;

namespace Mystic.Chat.Command.Controller {
    using Extra = Mystic.Control.Extra;
    public class VisualNovel : General {
        /// <summary>
        /// Position in the script's saved VN selects, advanced by reference inside
        /// AutoRespondToSelect. It starts at 0 in the constructor, and Requeue does not reset it.
        /// </summary>
        private int _currentSelectIndex;

        public VisualNovel(string[] mainQueue, bool showOnStart = false, System.Collections.Specialized.OrderedDictionary bridgeCommands = null,
            Chatroom chatroom = null) {
            this.ShowOnStart = showOnStart;
            this.CommandEngine = new Mystic.Chat.Command.Engine {
                CommandList = new Listing(mainQueue, false, bridgeCommands),
                ParentController = this
            };
            this._currentSelectIndex = 0;

            this.Config = new Config {
                DelayTime = 0.01f,
                CanContinue = true,
            };
            // In extra mode with the chat history scene selected, back returns to the extra
            // chatroom list.
            if (Extra.ExtraMode && Extra.ExtraSelectScene == Constants.EXTRA.CHAT_HISTORY)
                this.Config.GoBackAction = () => { SceneManager.LoadScene(Constants.LEVELS.EXTRA_CHATROOM_LIST); };
            else if (!Extra.ExtraMode && GamePlay.InTestingMode)
                this.Config.GoBackAction = () => { SceneManager.LoadScene(Constants.LEVELS.SCRIPT_SELECT); };
            else this.Config.GoBackAction = () => Level.LoadChatroomListScene(true, true);

            this.Chatroom = chatroom;
        }

        public bool ShowOnStart { get; private set; }

        public Chatroom Chatroom { get; private set; }

        public void Requeue(string[] mainQueue, System.Collections.Specialized.OrderedDictionary bridgeCommands = null) {
            // Replacing the listing discards any remaining commands. The delay and CanContinue are
            // reset so playback resumes with the new queue.
            CommandEngine.CommandList = new Listing(mainQueue, true, bridgeCommands);

            Config.DelayTime = 0.01f;
            Config.CanContinue = true;
        }

        public override void DetermineSelectCourse(SortedDictionary<string, BaseCommand> commands) {
            var scr = Manager.GetCurrentScript();
            var vnSelects = new List<string>();

            var hasVnSelects = false;
            if (scr != null) {
                vnSelects = scr.VNSelects;
                hasVnSelects = scr.HasVnSelects();
            }

            var respondFinished = false;
            // Saved selects are answered automatically until AutoRespondToSelect reports it could
            // not finish; the choices are then shown. A script without saved selects, or no
            // current script, always shows the choices.
            if (hasVnSelects) {
                respondFinished =
                    BaseEngine.AutoRespondToSelect(commands, ref _currentSelectIndex, vnSelects, null);

                if (!respondFinished) {
                    UserInterface.ShowChoices(commands);
                }
            }
            else UserInterface.ShowChoices(commands);

            // Whenever the player must pick, the engine is paused and any skip mode is stopped.
            if (!respondFinished) {
                Config.CanContinue = false;
                Config.IsSkipping = false;
            }
        }

        public override void ChangeBackground(string name) {
            // A background change hides the speaker box, runs staged standing removals and waits
            // before continuing.
            UserInterface.ChangeBackground(name);
            ToggleSpeakerBox(Constants.CHAT.COMMAND.SPEAKER_BOX.HIDE);
            DismissStandings();
            Config.CanContinue = false;
        }

        public override void ShowContent(string text, string speaker = "", string uniqueId = null,
            bool isSelect = false, float delayTime = 0) {

                // Standings staged for removal by the previous line are removed before this line
                // is drawn.
                DismissStandings();
                // A select whose text is wholly in brackets returns here before CanContinue is
                // cleared, so the engine is not paused.
                if (isSelect && Basic.IsContainedInBrackets(text)) return;

                // The box sprite is looked up with the speaker as given, before a null speaker is
                // replaced by an empty string.
                var dialogSprite = Mystic.SpriteControl.VisualNovel.GetBoxBackgroundSprite(speaker);

                speaker = (speaker ?? string.Empty);
                // Inline standing commands are run and removed from the text before the username
                // and rich text are inserted, and full-line tags are taken from the result.
                ApplyStandingCommand(ref text);
                var content = InsertUsernameAndRichText(text);
                var tags = ExtractFullLineTags(ref content);

                // The general voice preference is the default; a speaker name containing a
                // character's substring switches to that character's setting. The checks run in
                // order, so a later match overrides an earlier one.
                var readVoice = PlayerPrefs.GetInt(Constants.SETTING.PREFS.SOUND.OTHER, Constants.SETTING.DEFAULT.SOUND.OTHER);
                if (speaker.Contains("유성") || speaker.Contains("oosung"))
                    readVoice =
                        PlayerPrefs.GetInt(Constants.SETTING.PREFS.SOUND.YOOSUNG, Constants.SETTING.DEFAULT.SOUND.YOOSUNG);
                if (speaker.Contains("제희") || speaker.Contains("aehee"))
                    readVoice =
                        PlayerPrefs.GetInt(Constants.SETTING.PREFS.SOUND.JAEHEE, Constants.SETTING.DEFAULT.SOUND.JAEHEE);
                if (speaker.Contains("주민") || speaker.Contains("umin"))
                    readVoice =
                        PlayerPrefs.GetInt(Constants.SETTING.PREFS.SOUND.JUMIN, Constants.SETTING.DEFAULT.SOUND.JUMIN);
                if (speaker.Contains("zen") || speaker.Contains("ZEN") || speaker.Contains("젠"))
                    readVoice =
                        PlayerPrefs.GetInt(Constants.SETTING.PREFS.SOUND.ZEN, Constants.SETTING.DEFAULT.SOUND.ZEN);
                if (speaker.Contains("707") || speaker.Contains("세영") || speaker.Contains("aeyoung"))
                    readVoice =
                        PlayerPrefs.GetInt(Constants.SETTING.PREFS.SOUND.SEVEN, Constants.SETTING.DEFAULT.SOUND.SEVEN);

                // The voice plays only when the chosen preference is 1.
                if (readVoice == 1)
                    Audio.PlayVoice(uniqueId);

                // Lines left empty after command and tag removal update neither the speaker box
                // nor the log.
                if (content.Trim().Length > 0) {
                    Mystic.VisualNovel.Engine.SpeakerBox
                        .SetActivate(true)
                        .SetPanelImage(dialogSprite)
                        .SetNameText(speaker)
                        .SetContentText(content, tags);

                    Mystic.VisualNovel.Engine.LogWindow.AddChild($"{speaker}: {content}\n\n\n");
                }

                // Every line, shown or not, pauses the engine until the player advances.
                Config.CanContinue = false;
            }

        public override void ContentFinished() {
            // Skipping stops when content ends. Without a player or a current script, the finished
            // action runs directly.
            Config.IsSkipping = false;
            if (Manager.Player != null && Manager.Player.CurrentScript != null) {
                if (IsDivideScenario(Manager.Player.CurrentScript.Name)) {
                    Level.LoadScene(Constants.LEVELS.FAKE_SCENE, true);
                }
                else
                    Mystic.VisualNovel.Engine.RunFinishedAction();
            }
            else
                Mystic.VisualNovel.Engine.RunFinishedAction();
        }


        public bool IsDivideScenario(string currentScriptName) {

            // DIVIDE_SCENARIO_LIST and VISUALNOVEL_MAPPING are read at the same index. An entry
            // matches when the current script name equals the text before its first '_', the
            // section is "0" and the mapping at that index is "v"; for an entry "abc_2", the name
            // must be "abc".
            for (int i = 0; i < Constants.DIVIDE_SCENARIO.DIVIDE_SCENARIO_LIST.Count; i++) {
                if (Manager.Player.CurrentScript.Name ==
                    Constants.DIVIDE_SCENARIO.DIVIDE_SCENARIO_LIST[i].Split('_')[0] &&
                    Manager.Player.CurrentScript.Section == "0" &&
                    Constants.DIVIDE_SCENARIO.VISUALNOVEL_MAPPING[i] == "v") {
                    return true;
                }
            }

            return false;
        }

        public override void LoadCacheIntoEngine() {
        }

        public override bool CanViewUid(string uid) {
            return true; // no real limitations as of yet
        }

        public void BranchOff() {
            // Without a chatroom there are no branches and the queue is left unchanged.
            if (Chatroom == null) return;

            var storyBranches = Chatroom.StoryBranches;
            var currentRoute = Manager.Player.CurrentSaveState.Route;

            Mystic.Archive.Script script = null;
            if (storyBranches != null && storyBranches.Length > 0) {
                foreach (var branch in storyBranches) {
                    // The first branch whose route equals the player's current route, ignoring
                    // case, is used. If none matches, nothing is requeued.
                    if (currentRoute.Equals(branch.Route, StringComparison.CurrentCultureIgnoreCase)) {
                        script = branch.ArchiveScript;
                        break;
                    }
                }
            }

            if (script != null) {
                // The script's sections are parsed before the section text and its bridge commands
                // are read for the chatroom's section.
                VisualNovelManager.ParseScriptSections(script);

                Requeue(VisualNovelManager.ReadScriptAtSection(Chatroom.Section),
                    VisualNovelManager.ReadBridgeCommandsAtSection(script, Chatroom.Section));
            }
        }

        public void ToggleSpeakerBox(string state) {
            Mystic.VisualNovel.Engine.ToggleSpeakerBox(state);
        }

        public void ApplyStandingCommand(ref string text) {
            // ParseInlineInfo removes the inline commands from text by reference and returns each
            // one as a key/value map.
            var standingCommandInfos = Basic.ParseInlineInfo(ref text);

            foreach (var standingCommand in standingCommandInfos) {
                var command = standingCommand["command"];
                // Entries with an empty command are ignored. Only "command" and "id0" are read
                // without a key check; missing id1, body, face or position become empty strings.
                if (!string.IsNullOrEmpty(command)) {
                    var id0 = standingCommand["id0"];
                    var id1 = !standingCommand.ContainsKey("id1") ? string.Empty : standingCommand["id1"];
                    var body = !standingCommand.ContainsKey("body") ? string.Empty : standingCommand["body"];
                    var face = !standingCommand.ContainsKey("face") ? string.Empty : standingCommand["face"];
                    var position = !standingCommand.ContainsKey("position") ? string.Empty : standingCommand["position"];
                    // Command names are compared ignoring case. Show, expression, speaker-box,
                    // swap and move act at once, dismissals and slide-outs are only staged, and
                    // unknown commands do nothing.
                    if (command.Equals(Constants.CHAT.COMMAND_SYNTAX.SHOW_STANDING,
                        StringComparison.InvariantCultureIgnoreCase))
                        Mystic.VisualNovel.Engine.StandingContainer.ShowImageAtPosition(id0, body, face, position);
                    else if (command.Equals(Constants.CHAT.COMMAND_SYNTAX.EXPRESS_STANDING,
                        StringComparison.InvariantCultureIgnoreCase))
                        Mystic.VisualNovel.Engine.StandingContainer.UpdateStandingExpression(id0, body, face);
                    else if (command.Equals(Constants.CHAT.COMMAND_SYNTAX.DISMISS_STANDING,
                        StringComparison.InvariantCultureIgnoreCase))
                        Mystic.VisualNovel.Engine.StandingContainer
                            .StageDismissal(id0)
                            .StageDismissal(id1);
                    else if (command.Equals(Constants.CHAT.COMMAND_SYNTAX.SPEAKER_BOX,
                        StringComparison.InvariantCultureIgnoreCase))
                        ToggleSpeakerBox(id0);
                    else if (command.Equals(Constants.CHAT.COMMAND_SYNTAX.SWAP,
                        StringComparison.InvariantCultureIgnoreCase))
                        Mystic.VisualNovel.Engine.StandingContainer.SwapImage(id0, id1, body, face);
                    else if (command.Equals(Constants.CHAT.COMMAND_SYNTAX.MOVE,
                        StringComparison.InvariantCultureIgnoreCase))
                        Mystic.VisualNovel.Engine.StandingContainer.Slide(id0, position);
                    else if (command.Equals(Constants.CHAT.COMMAND_SYNTAX.SLIDE_OUT,
                        StringComparison.InvariantCultureIgnoreCase))
                        Mystic.VisualNovel.Engine.StandingContainer.StageSlideOut(id0, position);
                }
            }
        }

        public void DismissStandings() {
            // Staged dismissals run before staged slide-outs.
            Mystic.VisualNovel.Engine.StandingContainer.ExecuteDismissals()
                .ExecuteSlideOuts();
        }
    }
}
