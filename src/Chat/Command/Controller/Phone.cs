/*
 * Runs one phone call inside the chat command engine: it plays each line's voice, shows it as a
 * subtitle, records which select options were taken and saves the call once the script ends. The
 * constructor builds the command engine over the call's main queue and stamps the cloud record
 * with the local game time, except in replays. Both cloud records are created lazily on first
 * access and mutated as lines play. Selects are cached in memory by ShowContent and
 * DetermineSelectCourse, and are written only by ContentFinished through SaveCall. Replays skip
 * saving, the date stamp and answer/missed marking, and they pause on each answered select instead
 * of continuing at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Mystic.Animate;
using Mystic.Archive;
using static Mystic.Archive.Stem;
using Mystic.Chat.Command.Fiddler;
using Mystic.Chat.Command.Foundation;
using Mystic.Cloud;
using Mystic.Cloud.Save;
using Mystic.Config;
using Mystic.Control;
using Mystic.Discussion;
using Mystic.Phone;
using Mystic.Storage;
using Mystic.Threading;
using Mystic.TimeZone;
using UnityEngine;
using Arbiter = Mystic.Storage.Temporary.Arbiter;
using General = Mystic.Chat.Command.Controller.General;

namespace Mystic.Chat.Command.Controller {
    public class Phone : General {
        /// <summary>
        /// Lazily built by ExistingOrDefaultLtData the first time CloudLifeTimePhone is read.
        /// </summary>
        private LifeTimePhone _cloudLifeTimePhone;
        private Mystic.Cloud.Save.PhoneCall _cloudPhoneCall;
        private Mystic.Phone.PhoneCall _phoneCall;
        /// <summary>
        /// Set once the automatic first-select choice has been made, so later selects go through
        /// the previous-answer or manual branches.
        /// </summary>
        private bool _isFirstSelectAnswered;
        /// <summary>
        /// Guards ContentFinished so the save runs at most once per controller.
        /// </summary>
        private bool _isSaved;

        public Phone(string[] mainQueue, Mystic.Phone.PhoneCall phoneCall, Mystic.Cloud.Save.PhoneCall cloudPhoneCall, bool isReplay) {
            this._phoneCall = phoneCall;
            this._cloudPhoneCall = cloudPhoneCall;
            this.IsReplay = isReplay;

            // The hour is 12-hour ("hh") with an AM/PM designator ("tt"), and any '/' in the
            // formatted result becomes '-'. Reading CloudPhoneCall here creates the record if none
            // was passed in.
            var lgTime = Tracker.GetLocalGameTime(true).ToString("yyyy-MM-dd hh:mm:ss tt")
                .Replace('/', '-');
            if (!isReplay) CloudPhoneCall.DateTime = lgTime;

            this.CommandEngine = new Engine {
                CommandList = new Listing(mainQueue),
                ParentController = this
            };

            // CanContinue starts true so the engine begins advancing without waiting for input.
            this.Config = new Config {
                DelayTime = 0.01f,
                CanContinue = true,
                GoBackAction = () => Level.LoadChatroomListScene()
            };
        }

        public bool IsReplay { get; set; }

        public virtual Mystic.Cloud.Save.PhoneCall CloudPhoneCall {
            get {
                // The lazy record is stored through the setter and seeded with the call's script
                // and section, so later reads return the same instance.
                return _cloudPhoneCall ?? (CloudPhoneCall = new Mystic.Cloud.Save.PhoneCall {
                    Script = _phoneCall.Script,
                    Section = _phoneCall.Section
                });

            }
            set { _cloudPhoneCall = value; }
        }

        public virtual LifeTimePhone CloudLifeTimePhone {
            get { return _cloudLifeTimePhone ?? (_cloudLifeTimePhone = ExistingOrDefaultLtData()); }
            set { _cloudLifeTimePhone = value; }
        }

        public override void ShowContent(string text, string speaker, string uniqueId, bool isSelect,
            float delayTime = 0) {
            // The subtitle colour is reset on every line because replayed selects turn it gray.
            Mystic.Phone.Engine.SubtitleText.color = Color.white;
            if (isSelect) {
                float len;
                // The voice length is not used for selects; timing comes from GoNextCommand or
                // DelayUpdate instead.
                Audio.PlayPhoneVoice(uniqueId, out len);

                // cache answered select - cloud will save only when ending
                if (!CloudLifeTimePhone.Selects.Contains(uniqueId))
                    CloudLifeTimePhone.Selects.Add(uniqueId);

                if (!CloudPhoneCall.Selects.Contains(uniqueId))
                    CloudPhoneCall.Selects.Add(uniqueId);

                // In a replay the chosen line is shown in gray, and the engine resumes one second
                // later through DelayUpdate. Outside a replay the select text is not displayed,
                // and playback continues at once.
                if (IsReplay) {
                    Mystic.Phone.Engine.SubtitleText.color = Color.gray;
                    var line = InsertUsernameAndRichText(text);
                    MainThread.EnqueueCoroutine(DelayUpdate(1));
                    Mystic.Phone.Engine.SubtitleText.text = line;
                } else
                    GoNextCommand();
            }
            else {
                var cleanText = InsertUsernameAndRichText(text);
                float sayTime;
                Audio.PlayPhoneVoice(uniqueId, out sayTime);
                // Voices shorter than 0.1 seconds, or missing, fall back to a delay computed from
                // the cleaned text length.
                if (sayTime < 0.1) sayTime = Config.CalcTextDelay(cleanText.Length);

                Config.QuickPhoneFix(sayTime);
                Mystic.Phone.Engine.SubtitleText.text = cleanText;
            }
        }

        public override void DetermineSelectCourse(SortedDictionary<string, BaseCommand> commands) {
            // SingleOrDefault throws if more than one option's UniqueId is already recorded; every
            // value is cast to Select, so all commands must be Select instances.
            var selectAlreadyAnswered =
                commands.SingleOrDefault(x => CloudPhoneCall.Selects.Contains(((Select) x.Value).UniqueId));
            // No match yields the default pair (null key and value), so equality with a new
            // default pair means no option of this select was taken before.
            var hasNoPreviousAnswers = selectAlreadyAnswered.Equals(new KeyValuePair<string, BaseCommand>());

            if (!_isFirstSelectAnswered && !IsReplay) {
                // select choice based on call type. incoming: first, outgoing: last
                if (_phoneCall is IncomingCall) {
                    var option = commands.First();
                    var uid = ((Select) option.Value).UniqueId;

                    CommandEngine.CommandList.PushCommandQueueOn(option.Value.SubCommands);
                    if (hasNoPreviousAnswers) // refrain duplication
                    {
                        CloudLifeTimePhone.Selects.Add(uid);
                        CloudPhoneCall.AddSelectOption(uid);
                    }
                    Config.CanContinue = _isFirstSelectAnswered = true;
                }
                else {
                    // Any call that is not an IncomingCall is treated as an OutgoingCall here.
                    var callInfo = _phoneCall as OutgoingCall;
                    if (callInfo.CallbackStatus == CallbackStatus.Normal) {
                        var option = commands.Last();
                        var uid = ((Select) option.Value).UniqueId;

                        CommandEngine.CommandList.PushCommandQueueOn(option.Value.SubCommands);
                        if (hasNoPreviousAnswers) // refrain duplication
                        {
                            CloudLifeTimePhone.Selects.Add(uid);
                            CloudPhoneCall.AddSelectOption(uid);
                        }
                        Config.CanContinue = _isFirstSelectAnswered = true;
                    }
                    else {
                        // otherwise pause for selection
                        Config.CanContinue = _isFirstSelectAnswered = false;
                        UserInterface.ShowChoices(commands);
                    }
                }
            }
            else if (!hasNoPreviousAnswers &&
                     !Control.Extra.ExtraMode)
            {
                CommandEngine.CommandList.PushCommandQueueOn(selectAlreadyAnswered.Value.SubCommands);
                selectAlreadyAnswered.Value.Perform();
            }
            else {
                Config.CanContinue = false; // when waiting for user to press an option
                UserInterface.ShowChoices(commands);
            }
        }

        public override void ContentFinished() {
            // The call is terminated from SaveCall's callback. Replays and repeat calls terminate
            // immediately instead.
            if (!IsReplay && !_isSaved) {
                UserInterface.ShowAndGetSoftLoadingView(Localization.Translation.Get("loading.save_data"));
                _phoneCall.SaveCall(CloudPhoneCall, CloudLifeTimePhone,
                    () => {
                        _phoneCall.TerminateCall();
                    });
                _isSaved = true;
            }
            else _phoneCall.TerminateCall();

            // The phone voice bundle is unloaded in both branches.
            AssetBundleManager.Unload(AssetBundleManager.BundleType.PhoneVoice);
        }

        public override void LoadCacheIntoEngine() {
        }

        public override bool CanViewUid(string uid) {
            return true;
        }

        public override void ChangeBackground(string name) {
        }

        public void MarkCallAsAnswered() {
            // Only incoming calls that are not replays clear the Missed flag.
            if (_phoneCall is IncomingCall && !IsReplay) {
                CloudPhoneCall.Missed = false;
            }
        }

        public void MarkCallAsMissed() {
            // The lifetime selects are cleared even during a replay, but the Missed flag is set
            // only outside replays.
            CloudLifeTimePhone.Selects.Clear();
            if (!IsReplay)
                CloudPhoneCall.Missed = true;
        }

        public void GoNextCommand() {
            // Resets the quick-advance delay to zero and lets the engine move to the next command.
            Config.QuickPhoneFix(0);
            Config.CanContinue = true;
        }

        /// <summary>
        /// Always returns a LTPhone.
        /// A copy of the existing LTPhone with the current section added, or a new LTPhone seeded with the section.
        /// </summary>
        /// <returns>LTPhone seeded with section</returns>
        LifeTimePhone ExistingOrDefaultLtData() {
            // Reading CloudPhoneCall here creates that record if needed; the id is used only when
            // a new lifetime record is built.
            var lifeTimeId = CloudPhoneCall.GetLifeTimeId();

            var ltPhoneCall = Manager.Player.LTCallHistory;
            // The current section is added to the player's own LTCallHistory before the deep copy,
            // so the stored history gains the section as well as the returned copy.
            if (ltPhoneCall != null && ltPhoneCall.SID != null) {
                ltPhoneCall.Sections.Add(_phoneCall.Section);
                ltPhoneCall = ltPhoneCall.DeepCopy();
            }
            else {
                ltPhoneCall = new LifeTimePhone {
                    SID = lifeTimeId,
                    CreatedBy = Manager.Player.User.ID
                };
                ltPhoneCall.Sections.Add(_phoneCall.Section);
            }

            return ltPhoneCall;
        }

        /// <summary>
        /// This coroutine, queued through MainThread in replays, re-enables continuation after the
        /// given number of seconds.
        /// </summary>
        IEnumerator DelayUpdate(float delay) {
            yield return new WaitForSeconds(delay);
            Config.CanContinue = true;
        }
    }
}
