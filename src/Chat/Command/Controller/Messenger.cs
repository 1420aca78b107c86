/*
 * Builds the chat-room view for a running script by turning each command into a bubble and adding
 * it to the chat engine. Text, image, emoticon and icon lines each build a speech bubble, and
 * notices build a notification. Once the engine reports its bubble cap, a popped bubble is reset
 * and reused where its kind allows, or destroyed and replaced with a new prefab. IsChildReused is
 * set by the bubble-fetching helpers and read by the AddChild call that follows, so a fetch and
 * its AddChild must stay paired. Choice sets whose text is in brackets are held in
 * IconSelectCommands until an icon bubble's button shows them, and Config.CanContinue gates
 * tapping forward.
 */
namespace Mystic.Chat.Command.Controller
{
    using UnityEngine;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;

    using UI = UnityEngine.UI;
    using Component = Mystic.Chat.Component;
    using Foundation = Mystic.Chat.Command.Foundation;
    using Fiddler = Mystic.Chat.Command.Fiddler;
    using Constant = Mystic.Config.Constants;
    using Localized = Mystic.Localization;

    using Cloud = Mystic.Cloud;
    using Storage = Mystic.Storage;
    using SpriteControl = Mystic.SpriteControl;
    using Thread = Mystic.Threading;
    using Audio = Mystic.Control.Audio;
    using Level = Mystic.Control.Level;
    using Control = Mystic.Control;

    /// <summary>
    /// Chat controller for the messenger screen. It fills in the General hooks the command engine
    /// calls, and adds its own builders for emoticons, images, icons and notifications.
    /// </summary>
    public class Messenger : General
    {
        // Constructors ===========================================================================

        public Messenger()
        {;}

        /// <summary>
        /// Wires a command engine over the main queue and a chat config, each pointing back to this
        /// controller. Skipping starts off and continuing starts on. The back action reloads the
        /// chatroom list scene, passing true.
        /// </summary>
        public Messenger(string[] mainQueue,  
                         bool calculateDepth = false,
                         OrderedDictionary bridgeCommands = null)
        {
            this.CommandEngine = new Command.Engine
            {
                CommandList = new Command.Listing(mainQueue, calculateDepth, bridgeCommands, true),
                ParentController = this
            };

            this.Config = new Chat.Config
            {
                IsSkipping = false,
                CanContinue = true,
                ParentController = this,
                GoBackAction = () => Level.LoadChatroomListScene(true)
            };
        }

        // Properties =============================================================================

        SortedDictionary<string, Foundation.BaseCommand> IconSelectCommands { get; set; }
        /// <summary>
        /// Written only by GetReusableNpcBubble and GetReusablePlayerBubble. It is true only when
        /// that call reset and returned a popped bubble, and false when a new prefab was made.
        /// AddChild reads it right after the fetch, so no other fetch may run between them.
        /// </summary>
        protected bool IsChildReused { get; set; }

        // Public Methods =========================================================================

        /// <summary> Prepare game into selecting mode. 
        /// If no options available, skip selecting mode. </summary>
        public override void DetermineSelectCourse(SortedDictionary<string, Foundation.BaseCommand> commands)
        {
            // A null current script leaves hasChoices false and defaultChoices empty, so the
            // engine gets an empty list rather than null.
            var currentScript = Cloud.Manager.GetCurrentScript();
            var defaultChoices = new List<string>();
            var hasChoices = false;

            // Check if the select option should be handled alternatively
            var handledSpecially = this.SavedIconCommands(commands);

            // Start updating the chat if there are available options
            if (currentScript != null)
            {
                hasChoices = currentScript.HasSelects();

                // defaultChoices is replaced by the script's own Selects list only when HasSelects
                // reports true.
                if (hasChoices)
                    defaultChoices = currentScript.Selects;
            }

            // Only handle it if we need to
            if (!handledSpecially || hasChoices)
            {
                // The engine is consulted unless the set was saved for an icon and the script has
                // no selects. In that one case nothing else happens here, and the saved commands
                // wait in IconSelectCommands for ShowIcon's button.
                var courseToTake = Chat.Engine.DetermineSelectCourse(commands, defaultChoices, null, hasChoices);

                // Only the MANUAL course arms the answer button. Any other course returned by the
                // engine leaves the button untouched.
                if (courseToTake == Constant.CHAT.SELECT_COURSE.MANUAL)
                    ActivateAnswerButton();
            }
        }

        /// <summary>
        /// Passes the name straight to the shared user interface, with no check here.
        /// </summary>
        public override void ChangeBackground(string name)
        {
            Control.UserInterface.ChangeBackground(name);
        }

        /// <summary>
        /// Every uid is viewable in the messenger, whatever its value.
        /// </summary>
        public override bool CanViewUid(string uid)
        {
            return true;
        }

        /// <summary>
        /// Puts the input button into answer mode: inputAnswer turns true, the status text and
        /// sprite switch to the answer look (sprite index 2), and the ACTIVE animation trigger
        /// fires. A listener added first undoes all of this on the next tap. The images and text
        /// are only touched when inputImg is set.
        /// </summary>
        public virtual void ActivateAnswerButton()
        {
            var answerButton = Chat.Engine.instance.inputButton;
            var buttonAnim = answerButton.GetComponent<Animator>();

            answerButton.onClick.AddListener(() =>
            {
                buttonAnim.SetTrigger(Constant.ANIM.STATE_HASH.INACTIVE);
                // RemoveAllListeners clears every listener on the button, this one included, so a
                // second tap does nothing until ActivateAnswerButton runs again.
                answerButton.onClick.RemoveAllListeners();
                // Restores the pause state, using the pause label and sprite index 0, mirroring
                // the setup below.
                Chat.Engine.instance.inputAnswer = false;

                if (Chat.Engine.instance.inputImg != null)
                {
                    Chat.Engine.instance.alphaMaskImage.gameObject.SetActive(false);
                    Chat.Engine.instance.pauseIcon.gameObject.SetActive(false);
                    Chat.Engine.instance.inputStatusText.text = Localized.Translation.Get("chat.button_pause");
                    Chat.Engine.instance.inputImg.sprite = Chat.Engine.instance.inputButtonImg[0];
                }
            });

            Chat.Engine.instance.inputAnswer = true;

            if (Chat.Engine.instance.inputImg != null)
            {
                Chat.Engine.instance.inputStatusText.text = Localized.Translation.Get("chat.button_answer"); 
                Chat.Engine.instance.alphaMaskImage.gameObject.SetActive(true);
                Chat.Engine.instance.pauseIcon.gameObject.SetActive(true);
                Chat.Engine.instance.inputImg.sprite = Chat.Engine.instance.inputButtonImg[2];
            }

            buttonAnim.SetTrigger(Constant.ANIM.STATE_HASH.ACTIVE);
        }

        /// <summary>
        /// When inState is true the name is added to the comma-separated title; otherwise it is
        /// removed. Example: an empty title plus "A" becomes ", A", which the leading-comma trim
        /// turns into "A". Adding "B" then gives "A, B".
        /// </summary>
        public virtual void UpdateChatroomTitle(string name, bool inState)
        {
            if (inState)
            {
                // Contains is a substring test, so a name that already appears inside a longer
                // name counts as present and is not added.
                if (!Chat.Engine.instance.chatroomTitle.text.Contains(name))
                    Chat.Engine.instance.chatroomTitle.text += ", " + name;
            }
            else
            {
                // The title is split on ", " and only entries equal to the name are dropped, so no
                // stray separator is left and other names stay whole.
                var separator = ", ";
                // StringSplitOptions.None keeps empty pieces, so "A, B" minus "A" splits into
                // ["A","B"] and rejoins as "B".
                var titleParts = new List<string>(Chat.Engine.instance.chatroomTitle.text.Split(new[] { separator }, System.StringSplitOptions.None));
                titleParts.RemoveAll(part => part == name);
                Chat.Engine.instance.chatroomTitle.text = string.Join(separator, titleParts.ToArray());
            }

            // A title that starts with ", " has those two characters cut off, so ", B" ends up
            // as "B".
            if (Chat.Engine.instance.chatroomTitle.text.Length > 0 &&
                Chat.Engine.instance.chatroomTitle.text[0] == ',')
            {
                Chat.Engine.instance.chatroomTitle.text = Chat.Engine.instance.chatroomTitle.text.Remove(0, 2);
            }
        }

        /// <summary>
        /// Any type other than HACKER passes false to EnableHackerBg. Either way, continuing is
        /// blocked and a two-second delayed step is queued.
        /// </summary>
        public void ApplyPhoneBg(int type)
        {
            bool hackingBg = false;

            if (type == Constant.PHONE_BG.HACKER)
            {   
                hackingBg = true;          
            }

            Chat.Engine.EnableHackerBg(hackingBg);

            // Disable "tap to continue" for a dramatic glory
            Arbiter.MessengerController.Config.CanContinue = false;
            // The coroutine is queued onto the main thread, where the Unity timing and UI calls in
            // DelayPerform have to run.
            Thread.MainThread.EnqueueCoroutine(DelayPerform(2));
        }

        /// <summary>
        /// WaitForSeconds follows scaled game time, so a changed Time.timeScale stretches or
        /// shortens the wait.
        /// </summary>
        private IEnumerator DelayPerform(int seconds)
        {
            yield return new WaitForSeconds(seconds);

            // Finally, reset it so the user can continue
            Arbiter.MessengerController.Config.CanContinue = true;

            // Runs after every ApplyPhoneBg call, whatever type selected the background.
            Chat.Engine.EndHacking();
        }

        public void AddEmoticon(string npcName, 
                                string emoticonName,
                                string uniqueId = "",
                                float delayTime = 0f)
        {
            // A speaker name containing one of the listed markers is swapped for a one-letter
            // code, testing in order so the first match wins. Names that match nothing pass
            // through unchanged. The sprites, sound folder and speaker fields below all use this
            // swapped value.
            if (npcName.Contains("Jumin") || npcName.Contains("한주민"))
            {
                npcName = "h";
            }
            else if (npcName.Contains("ZEN") || npcName.Contains("젠"))
            {
                npcName = "g";
            }
            else if (npcName.Contains("707"))
            {
                npcName = "s";
            }
            else if (npcName.Contains("Yoosung★") || npcName.Contains("유성★"))
            {
                npcName = "y";
            }
            else if (npcName.Contains("Jaehee") || npcName.Contains("강제희"))
            {
                npcName = "j";
            }

            // Also sets IsChildReused, which the AddChild call at the end of this method depends
            // on.
            var npcBubble = GetReusableNpcBubble();
            var speechComponent = npcBubble.GetComponent<Component.SpeechBubble>();

            // Check if server has the asset bundle first
            RuntimeAnimatorController emoticonController = SpriteControl.General.ResolveEmoticonAnimatorController(npcName, emoticonName);

            // Background-related
            var bubbleSprite = SpriteControl.Chat.GetSpeechBubbleSprite(npcName);
            // The sound lookup folder is built from the same value. An unmatched speaker "X" gives
            // "Sound/EmoticonSound/X/".
            var cornerSprite = SpriteControl.Chat.GetSpeechCornerSprite(npcName);

            // Sound-related
            Control.Audio.StartSfx(emoticonName, false, "Sound/EmoticonSound/" + npcName + "/", true);

            // Assign the variables
            speechComponent.SetSpeakerName(npcName)
                           .SetSpeakerImage(npcName)
                           .SetBackgroundImages(bubbleSprite, cornerSprite)
                           .SetImgButtonAnimatoController(emoticonController)
                           .SetImgButtonDimensions(Constant.CHAT.COMMAND.EMOTICON.WIDTH, 
                                                   Constant.CHAT.COMMAND.EMOTICON.HEIGHT);

            // Finally, display the speech bubble
            Chat.Engine.AddChild(npcBubble, this.IsChildReused);
        }

        /// <summary>
        /// Builds an NPC bubble holding a resolved image, sized to the IMG constants, with the
        /// speaker's bubble and corner sprites. Tapping the image opens a viewing modal.
        /// </summary>
        public void AddImg(string speaker,
                           string imgName,
                           string uniqueId = "",
                           float delayTime = 0f)
        {
            var npcBubble = GetReusableNpcBubble();
            var speechComponent = npcBubble.GetComponent<Component.SpeechBubble>();

            // Check if server has the asset bundle first
            var imgSprite = SpriteControl.General.ResolveImgCommandImage(imgName);

            // Background-related
            var bubbleSprite = SpriteControl.Chat.GetSpeechBubbleSprite(speaker);
            var cornerSprite = SpriteControl.Chat.GetSpeechCornerSprite(speaker);

            // Assign the variables
            speechComponent.SetSpeakerName(speaker)
                           .SetSpeakerImage(speaker)
                           .SetBackgroundImages(bubbleSprite, cornerSprite)
                           .SetImgButtonImage(imgSprite)
                           .SetImgButtonDimensions(Constant.CHAT.COMMAND.IMG.WIDTH, 
                                                   Constant.CHAT.COMMAND.IMG.HEIGHT)
                           .SetImgButtonAction(() =>
                           {
                               // The chat pauses while the modal is open, and only the modal's
                               // close callback clears the pause.
                               this.Config.IsPaused = true;
                               Control.UserInterface.ShowViewImageModal(imgSprite, false, () =>
                               {
                                   this.Config.IsPaused = false;
                               });
                           });

            // Finally, display the speech bubble
            Chat.Engine.AddChild(npcBubble, this.IsChildReused);
        }

        /// <summary>
        /// Speaker text goes through a fixed order of extractions before it becomes a bubble. A
        /// select line in brackets is treated as an option set and gets no bubble, but still
        /// re-enables continuing.
        /// </summary>
        public override void ShowContent(string text, 
                                         string speaker = "", 
                                         string uniqueId = "",
                                         bool isSelect = false, 
                                         float delayTime = 0f)
        {
            // Do not attempt to show *ALL* options. Just display em!
            var beingTreatedAsOptions = isSelect && Fiddler.Basic.IsContainedInBrackets(text);

            if (!beingTreatedAsOptions)
            {
                // Runs on the raw text before username and rich-text insertion, so bubble markers
                // are stripped first. It can also roll for an hourglass.
                var bubbleType = ExtractInlineBubbleType(ref text);
                var modifiedText = InsertUsernameAndRichText(text);
                var fullLineTags = ExtractFullLineTags(ref modifiedText); // Must happen before inline fonts.
                var fontName = ExtractInlineFontName(ref modifiedText); // Must happen after full line tags.
                // A null, empty or all-whitespace speaker means the player: "  " selects a player
                // bubble, while any visible character selects an NPC bubble.
                var isPlayer = (speaker ?? string.Empty).Trim().Length == 0;

                var bubble = isPlayer ? GetReusablePlayerBubble() : GetReusableNpcBubble();
                var component = bubble.GetComponent<Component.SpeechBubble>();

                // Background-related
                var bubbleSprite = SpriteControl.Chat.GetSpeechBubbleSprite(speaker);
                var cornerSprite = SpriteControl.Chat.GetSpeechCornerSprite(speaker);

                // Assign the variables
                component.SetText(modifiedText, fontName, bubbleType, fullLineTags)
                         .SetSpeakerName(speaker)
                         .SetSpeakerImage(speaker, isPlayer);
                
                // Apply the bubble type if necessary. Otherwise, default to standard.
                if (bubbleType != null)
                {
                    // Special bubble types hide the "new" marker image before SetBubbleType styles
                    // the bubble.
                    if (component.newImage != null)
                        component.newImage.gameObject.SetActive(false);

                    component.SetBubbleType(modifiedText, speaker, bubbleType);
                }
                else
                {
                    // Without a bubble marker, the speaker's standard bubble and corner sprites
                    // are used.
                    component.SetBackgroundImages(bubbleSprite, cornerSprite);
                }

                // Perform the necessary delay hide of either "new" or "NEW"
                component.DelayedNewHide();

                // Finally, display the speech bubble
                Chat.Engine.AddChild(bubble, this.IsChildReused);
            }

            // Runs on both paths, so an option line also lets the user continue.
            this.Config.CanContinue = true;
        }

        /// <summary>
        /// Notifications are never taken from the pool. They always come as a new prefab instance,
        /// so AddChild is told false.
        /// </summary>
        public void AddNotification(string text)
        {
            var bubble = this.PopStackAndGetNotification();
            var component = bubble.GetComponent<Component.Notice>();

            component.SetText(text);
            Chat.Engine.AddChild(bubble, false);
        }

        /// <summary>
        /// Branches between a scene load and the finish button, after the queued text messages are
        /// handed to the unlock system.
        /// </summary>
        public override void ContentFinished()
        {
            // Most importantly, trigger the text message unlocker system.
            // It is important for this command to be called after all the other text message scripts
            // are ready to be unlocked. It indicates to the 'TextMessageScriptSystem' that 
            // there is nothing left to unlock.
            Cloud.SubManager.TextMessageScriptSystem.UnlockTextMessages(Storage.Temporary.Arbiter.PopTextMessages());

            // With no player loaded, the finish button is shown and the divide check is skipped.
            if (Cloud.Manager.Player != null && IsDivideScenario(Cloud.Manager.Player.CurrentScript.Name))
                Level.LoadScene(Constant.LEVELS.FAKE_SCENE);
            else
                Chat.Engine.ActivateFinishButton();
        }

        /// <summary>
        /// Returns true when the player's current script name equals the part before the first '_'
        /// of any list entry, and its section is "0". An entry "abc_2" matches script "abc" in
        /// section "0". An entry without '_' is compared whole.
        /// </summary>
        public bool IsDivideScenario(string currentScriptName)
        {
            for (int i = 0; i < Constant.DIVIDE_SCENARIO.DIVIDE_SCENARIO_LIST.Count; i++)
            {
                if (Cloud.Manager.Player.CurrentScript.Name == Constant.DIVIDE_SCENARIO.DIVIDE_SCENARIO_LIST[i].Split('_')[0])
                {
                    if (Cloud.Manager.Player.CurrentScript.Section == "0")
                        return true;
                }
            }
            return false;
        }

        /// <summary> Simply does nothing.
        /// </summary>
        public override void LoadCacheIntoEngine()
        {
            // Intentionally empty; the messenger keeps no cache to load.
            ;
        }

        /// <summary>
        /// Hands control to the chat engine's visual-novel view.
        /// </summary>
        public void VisualNovelStart()
        {
            Chat.Engine.ShowVisualNovel();
        }

        /// <summary> Show the icon and wait for the user to pick an option.
        /// </summary>
        public void ShowIcon(string type,
                             string speaker,
                             string uniqueId)
        {
            // Reads IconSelectCommands when the button is tapped, not now. The choices shown are
            // whatever SavedIconCommands last stored, and that can be null.
            var npcBubble = GetReusableNpcBubble();
            var speechComponent = npcBubble.GetComponent<Component.SpeechBubble>();

            var imgSprite = SpriteControl.Chat.GetIconSprite(type);

            // Assign the variables
            speechComponent.SetSpeakerName(speaker)
                           .SetSpeakerImage(speaker)
                           .SetImgButtonImage(imgSprite)
                           .SetImgButtonDimensions(Constant.CHAT.COMMAND.ICON.WIDTH,
                                                   Constant.CHAT.COMMAND.ICON.HEIGHT)
                           .SetIconButtonAction(() =>
                           {
                               Control.UserInterface.ShowChoices(IconSelectCommands);
                           })
                           .EnableIconFlashing();

            // Finally, display the speech bubble
            Chat.Engine.AddChild(npcBubble, false);
        }

        /// <summary>
        /// All four markers are checked in turn and each one found is removed, so the last match
        /// decides the result. Text with both the NANUM_MYEONGJO and HANNA markers loses both and
        /// returns the HANNA file. No match returns null and leaves the text unchanged.
        /// </summary>
        public string ExtractInlineFontName(ref string text)
        {
            string result = null;

            if (Fiddler.Basic.HasContent(text, Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.FONT_NANUM_MYEONGJO))
            {
                text = Fiddler.Basic.CompletelyRemoveContent(text, 
                                                             Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.FONT_NANUM_MYEONGJO);

                result = Constant.TMP_FONT.FILE.NANUM_MYEONGJO;
            }

            if (Fiddler.Basic.HasContent(text, Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.FONT_NANUM_PEN))
            {
                text = Fiddler.Basic.CompletelyRemoveContent(text, 
                                                             Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.FONT_NANUM_PEN);

                result = Constant.TMP_FONT.FILE.MISAENG;
            }

            if (Fiddler.Basic.HasContent(text, Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.FONT_HANNA))
            {
                text = Fiddler.Basic.CompletelyRemoveContent(text, 
                                                             Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.FONT_HANNA);

                result = Constant.TMP_FONT.FILE.HANNA;
            }

            if (Fiddler.Basic.HasContent(text, Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.FONT_SEOUL_NAMSAN))
            {
                text = Fiddler.Basic.CompletelyRemoveContent(text, 
                                                             Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.FONT_SEOUL_NAMSAN);

                result = Constant.TMP_FONT.FILE.SEOUL_NAMSAN;
            }

            return result;
        }

        /// <summary>
        /// Checks run in a fixed order: big variants first, then plain ones, then DREAM. The first
        /// match returns at once, so only that one marker is removed from the text. Each match
        /// except DREAM first rolls for an hourglass at its listed chance. No match returns null,
        /// and ShowContent then uses the standard backgrounds.
        /// </summary>
        public string ExtractInlineBubbleType(ref string text)
        {
            // Do not put the 'spiky' test before the 'big spiky'. I know it's confusing. But trust me, DO NOT.
            if (Fiddler.Basic.HasContent(text, Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.BUBBLE_BIG_SPIKE))
            {
                AddHourGlassIfPossible(Constant.CHAT.PROBABILITY.ONE_IN_200);

                text = Fiddler.Basic.CompletelyRemoveContent(text, 
                                                             Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.BUBBLE_BIG_SPIKE);

                return Constant.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_BIG_SPIKY;
            }

            if (Fiddler.Basic.HasContent(text, Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.BUBBLE_BIG_LOVE))
            {
                AddHourGlassIfPossible(Constant.CHAT.PROBABILITY.THREE_IN_10);

                text = Fiddler.Basic.CompletelyRemoveContent(text, 
                                                             Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.BUBBLE_BIG_LOVE);

                return Constant.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_BIG_LOVE;
            }

            if (Fiddler.Basic.HasContent(text, Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.BUBBLE_BIG_BUBBLY))
            {
                AddHourGlassIfPossible(Constant.CHAT.PROBABILITY.ONE_IN_200);

                text = Fiddler.Basic.CompletelyRemoveContent(text, 
                                                             Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.BUBBLE_BIG_BUBBLY);

                return Constant.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_BIG_BUBBLY;
            }

            if (Fiddler.Basic.HasContent(text, Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.BUBBLE_BIG_FANCY))
            {
                AddHourGlassIfPossible(Constant.CHAT.PROBABILITY.ONE_IN_10);

                text = Fiddler.Basic.CompletelyRemoveContent(text, 
                                                             Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.BUBBLE_BIG_FANCY);

                return Constant.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_BIG_FANCY;
            }

            if (Fiddler.Basic.HasContent(text, Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.BUBBLE_SPIKY))
            {
                AddHourGlassIfPossible(Constant.CHAT.PROBABILITY.ONE_IN_200);

                text = Fiddler.Basic.CompletelyRemoveContent(text, 
                                                             Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.BUBBLE_SPIKY);

                return Constant.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_SPIKY;
            }

            if (Fiddler.Basic.HasContent(text, Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.BUBBLE_LOVE))
            {
                AddHourGlassIfPossible(Constant.CHAT.PROBABILITY.THREE_IN_10);

                text = Fiddler.Basic.CompletelyRemoveContent(text, 
                                                             Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.BUBBLE_LOVE);

                return Constant.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_LOVE;
            }

            if (Fiddler.Basic.HasContent(text, Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.BUBBLE_BUBBLY))
            {
                AddHourGlassIfPossible(Constant.CHAT.PROBABILITY.ONE_IN_200);

                text = Fiddler.Basic.CompletelyRemoveContent(text, 
                                                             Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.BUBBLE_BUBBLY);

                return Constant.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_BUBBLY;
            }

            if (Fiddler.Basic.HasContent(text, Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.BUBBLE_FANCY))
            {
                AddHourGlassIfPossible(Constant.CHAT.PROBABILITY.ONE_IN_10);

                text = Fiddler.Basic.CompletelyRemoveContent(text, 
                                                             Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.BUBBLE_FANCY);

                return Constant.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_FANCY;
            }

            if (Fiddler.Basic.HasContent(text, Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.BUBBLE_MOO))
            {
                AddHourGlassIfPossible(Constant.CHAT.PROBABILITY.ONE_IN_200);

                text = Fiddler.Basic.CompletelyRemoveContent(text, 
                                                             Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.BUBBLE_MOO);

                return Constant.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_MOO;
            }

            // DREAM is the only bubble type that never rolls for an hourglass.
            if (Fiddler.Basic.HasContent(text, Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.BUBBLE_DREAM))
            {
                text = Fiddler.Basic.CompletelyRemoveContent(text, 
                                                             Constant.CHAT.COMMAND_SYNTAX.SHORT.REGEX.BUBBLE_DREAM);
                return Constant.CHAT.COMMAND_SYNTAX.SHORT.BUBBLE_DREAM;
            }

            return null;
        }

        /// <summary>
        /// Looks the uid up in the command listing built by the constructor.
        /// </summary>
        public string[] GetVnCommands(string uid)
        {
            return CommandEngine.CommandList.GetVnCommandsByUid(uid);
        }

        // Private Methods ========================================================================

        GameObject GetReusableNpcBubble()
        {
            // Cleared first, so every path except a successful reuse reports false.
            this.IsChildReused = false;

            var instantiateResource = false; // #tryingtoavoidmemoryclash
            GameObject npcBubble = null;

            // Below the cap, nothing is popped and a new NPC prefab is always made.
            if (Chat.Engine.MaxBubblesReached())
            {
                npcBubble = Chat.Engine.PopChatBubble(); // pop it off!

                var speechComponent = npcBubble.GetComponent<Component.SpeechBubble>();

                // Notice and player bubbles cannot be reset as NPC speech, so the popped object is
                // destroyed and replaced.
                if (npcBubble.GetComponent<Component.Notice>() != null ||
                    npcBubble.GetComponent<Component.PlayerSpeech>() != null)
                {
                    Object.Destroy(npcBubble);
                    instantiateResource = true;
                }
                else if (speechComponent != null && speechComponent.bubbleText.outlineWidth > 0.1f) // Font has outline? Skip object-pooling.
                {
                    // Bubbles whose text outline width is above 0.1 are not pooled either; they
                    // are destroyed and rebuilt from the prefab.
                    instantiateResource = true;
                    Object.Destroy(npcBubble);
                }
            }
            else
            {
                instantiateResource = true;
            }

            // Cannot get via pooling? then create a new one.
            if (instantiateResource)
                return Object.Instantiate<GameObject>(Resources.Load<GameObject>("Prefabs/Chat/NpcSpeech"));

            // Reached only when a popped NPC bubble passed both checks above.
            this.IsChildReused = true;

            return ResetNpcBubble(npcBubble);
        }

        GameObject GetReusablePlayerBubble()
        {
            // Same pattern as the NPC fetch. A popped bubble is kept only when it already has a
            // PlayerSpeech component; anything else is destroyed.
            this.IsChildReused = false;

            var instantiateResource = false; // #tryingtoavoidmemoryclash
            GameObject playerBubble = null;

            if (Chat.Engine.MaxBubblesReached())
            {
                playerBubble = Chat.Engine.PopChatBubble(); // pop it off!

                if (playerBubble.GetComponent<Component.PlayerSpeech>() == null)
                {
                    Object.Destroy(playerBubble);
                    instantiateResource = true;
                }    
            }
            else
            {
                instantiateResource = true;
            }

            // Cannot get via pooling? then create a new one.
            if (instantiateResource)
                return Object.Instantiate<GameObject>(Resources.Load<GameObject>("Prefabs/Chat/PlayerSpeech"));

            // Set true only on the reuse path, just before ResetPlayerBubble clears the old
            // settings.
            this.IsChildReused = true;

            return ResetPlayerBubble(playerBubble);
        }

        /// <summary>
        /// At the cap, one bubble is popped and destroyed so the count stays within the limit. A
        /// new notification is then made in every case.
        /// </summary>
        GameObject PopStackAndGetNotification()
        {
            if (Chat.Engine.MaxBubblesReached())
            {
                var bubbleStacked = Chat.Engine.PopChatBubble();

                Object.Destroy(bubbleStacked); // Finally, destroy it for no reason.
            }

            return Object.Instantiate<GameObject>(Resources.Load<GameObject>("Prefabs/Chat/Notification"));            
        }
       
        private bool SavedIconCommands(SortedDictionary<string, Foundation.BaseCommand> commands)
        {
            // Cleared on every call, so an earlier icon set never carries over to a set without
            // bracketed text.
            this.IconSelectCommands = null;
            var designatedIcon = false;

            // If any one select's text is in brackets, the whole dictionary is saved. Of three
            // commands with one in brackets, all three are stored and true is returned.
            foreach (var command in commands)
            {
                var select = command.Value as Foundation.Select;
                
                if (Fiddler.Basic.IsContainedInBrackets(select.Text))
                    designatedIcon = true;
            }

            if (designatedIcon)
                this.IconSelectCommands = commands;

            return designatedIcon;
        }

        private void AddHourGlassIfPossible(double ratio)
        {
            // The && chain short-circuits, so the random roll happens only for a script not yet
            // seen. Extra mode blocks the reward even when the roll succeeds.
            if (!Cloud.Manager.HasSeenCurrentScript() &&
                Probability.ChanceIsMet(ratio) && 
                !Control.Extra.ExtraMode)
            {
                // Each success adds exactly one to the temporary hourglass count and plays the
                // engine's hourglass pop.
                Storage.Temporary.Arbiter.HourGlassCount++;
                Chat.Engine.HourglassPop();
            }
        }

        /// <summary>
        /// Clears the NPC-specific settings left on a popped bubble before it is filled again.
        /// </summary>
        GameObject ResetNpcBubble(GameObject npcBubble)
        {
            npcBubble.GetComponent<Component.SpeechBubble>().ResetNpcSettings();
            return npcBubble;
        }

        /// <summary>
        /// The player counterpart, calling ResetPlayerSettings on the same SpeechBubble component
        /// type.
        /// </summary>
        GameObject ResetPlayerBubble(GameObject playerBubble)
        {
            playerBubble.GetComponent<Component.SpeechBubble>().ResetPlayerSettings();
            return playerBubble;
        }
    }
}
