using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mystic.Chat.Command.Foundation;
using Mystic.Chat.Command.Fiddler;
using Mystic.Threading;

namespace Mystic.Chat.Command.Controller
{
    public abstract class General
    {
        public bool HasCache { get; set; }

        public Config Config { get; set; }

        public Engine CommandEngine { get; set; }

        public abstract void ShowContent
        (
            string text,
            string speaker = "",
            string uniqueId = "",
            bool isSelect = false,
            float delayTime = 0.0f
        );

        public abstract void DetermineSelectCourse(SortedDictionary<string, BaseCommand> commands);

        public abstract void LoadCacheIntoEngine();

        public abstract void ContentFinished();

        public abstract bool CanViewUid(string uid);

        public abstract void ChangeBackground(string name);

        public void AddGuest(string guestName)
        {
            if (guestName == "desinger") guestName = "designer";
            if (guestName == "catlovers") guestName = "catlover";
            int guestIndex = Mystic.Config.Arbiter.GetGuestIndexByName(guestName);
            if (guestIndex >= 0) Storage.Temporary.Arbiter.AddGuest(guestIndex);
        }

        public void ShakeBackground()
        {
            Control.UserInterface.ShakeBackground();
        }

        public virtual void ShowHeartAnimation(bool positive, string route, string uniqueId, int type)
        {
            Cloud.Save.Script script = Cloud.Manager.GetCurrentScript();
            if (script != null)
            {
                if (Arbiter.InStoryMode)
                {
                    if (!script.VNHeartsApplied)
                    {
                        Animate.Control.ShowHeartPlus(positive, route);
                        Storage.Temporary.Arbiter.AddHeart(uniqueId, route, type);
                    }
                }
                else
                {
                    if (!script.HeartsApplied)
                    {
                        Animate.Control.ShowHeartPlus(positive, route);
                        Storage.Temporary.Arbiter.AddHeart(uniqueId, route, type);
                    }
                }
            }
        }

        public int ShowInlineAnimation(string animation)
        {
            int animationLength = 0;

            if (animation != null)
            {
                if (animation == Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.ANIMATION_SPEECHLESS) Animate.Control.ShowSpeechless();
                if (animation == Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.ANIMATION_LIGHTNING) Animate.Control.ShowLightning();
                if (animation == Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.ANIMATION_HEART) Animate.Control.ShowHeart();
                if (animation == Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.ANIMATION_ANNOYED) Animate.Control.ShowAnnoyed();
            }

            return animationLength;
        }

        public string InsertRichTextTags(string text)
        {
            string replacedText = text;
            string sizeTempOpen = Mystic.Config.Constants.RICH_TEXT_TAG.SIZE_TEMP_OPEN;

            if (Basic.HasContent(replacedText, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.REGEX.BOLD_OPEN))
            {
                replacedText = RichText.ReplaceBoldTags(replacedText);
            }

            if (Basic.HasContent(replacedText, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.REGEX.LARGE_OPEN))
            {
                replacedText = RichText.ReplaceLargeTags(replacedText, sizeTempOpen);
            }

            if (RichText.HasOpeningAndClosingTags(replacedText, "\\b"))
            {
                replacedText = RichText.ReplaceOpenCloseTags
                (
                    replacedText,
                    "\\b",
                    Mystic.Config.Constants.RICH_TEXT_TAG.BOLD_OPEN,
                    Mystic.Config.Constants.RICH_TEXT_TAG.BOLD_CLOSE
                );
            }

            if (RichText.HasOpeningAndClosingTags(replacedText, "\\l"))
            {
                replacedText = RichText.ReplaceOpenCloseTags
                (
                    replacedText,
                    "\\l",
                    sizeTempOpen,
                    Mystic.Config.Constants.RICH_TEXT_TAG.SIZE_CLOSE
                );
            }

            if (RichText.HasOpeningAndClosingTags(replacedText, "\\u"))
            {
                replacedText = RichText.ReplaceOpenCloseTags
                (
                    replacedText,
                    "\\u",
                    Mystic.Config.Constants.RICH_TEXT_TAG.UNDERLINE_OPEN,
                    Mystic.Config.Constants.RICH_TEXT_TAG.UNDERLINE_CLOSE
                );
            }

            return replacedText;
        }

        public List<string> ExtractFullLineTags(ref string text)
        {
            List<string> tags = new List<string>();

            if (RichText.HasFullLineTag(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.UNDERLINE))
            {
                text = Basic.CompletelyRemoveContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.REGEX.UNDERLINE);
                tags.Add(Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.UNDERLINE);
            }

            if (RichText.HasFullLineTag(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.BOLD))
            {
                text = Basic.CompletelyRemoveContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.REGEX.BOLD);
                tags.Add(Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.BOLD);
            }

            if (RichText.HasFullLineTag(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.LARGE))
            {
                text = Basic.CompletelyRemoveContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.REGEX.LARGE);
                tags.Add(Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.LARGE);
            }

            return tags;
        }

        public string InsertUsernameAndRichText(string text)
        {
            return Basic.InsertUsername(InsertRichTextTags(text));
        }

        public float ExtractDelayMultiplier(ref string text)
        {
            float delayMultiplier = 1.0f;

            if (Basic.HasContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.REGEX.LONG_LONG_DELAY))
            {
                delayMultiplier = Mystic.Config.Constants.CHAT.SPEECH.MULTIPLIER.LONG_LONG_DELAY;
                text = Basic.CompletelyRemoveContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.REGEX.LONG_LONG_DELAY);
            } else if (Basic.HasContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.REGEX.LONG_DELAY))
            {
                delayMultiplier = Mystic.Config.Constants.CHAT.SPEECH.MULTIPLIER.LONG_DELAY;
                text = Basic.CompletelyRemoveContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.REGEX.LONG_DELAY);
            } else if (Basic.HasContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.REGEX.SHORT_DELAY))
            {
                delayMultiplier = Mystic.Config.Constants.CHAT.SPEECH.MULTIPLIER.SHORT_DELAY;
                text = Basic.CompletelyRemoveContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.REGEX.SHORT_DELAY);
            }

            if (Basic.HasContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.REGEX.LONG_LONG_DELAY))
            {
                delayMultiplier = Mystic.Config.Constants.CHAT.SPEECH.MULTIPLIER.LONG_LONG_DELAY;
                text = Basic.CompletelyRemoveContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.REGEX.LONG_LONG_DELAY);
            } else if (Basic.HasContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.REGEX.LONG_DELAY))
            {
                delayMultiplier = Mystic.Config.Constants.CHAT.SPEECH.MULTIPLIER.LONG_DELAY;
                text = Basic.CompletelyRemoveContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.REGEX.LONG_DELAY);
            } else if (Basic.HasContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.REGEX.SHORT_DELAY))
            {
                delayMultiplier = Mystic.Config.Constants.CHAT.SPEECH.MULTIPLIER.SHORT_DELAY;
                text = Basic.CompletelyRemoveContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.REGEX.SHORT_DELAY);
            }

            return delayMultiplier;
        }

        public bool ExtractInlineShake(ref string text)
        {
            bool shake = false;

            if (Basic.HasContent(text, @"\\s(?= |$)"))
            {
                text = Basic.CompletelyRemoveContent(text, @"\\s(?= |$)");
                shake = true;
            }

            return shake;
        }

        public string ExtractInlineAnimation(ref string text)
        {
            string animation = null;

            if (Basic.HasContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.REGEX.ANIMATION_SPEECHLESS))
            {
                animation = Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.ANIMATION_SPEECHLESS;
                text = Basic.CompletelyRemoveContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.REGEX.ANIMATION_SPEECHLESS);
            }

            if (Basic.HasContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.REGEX.ANIMATION_LIGHTNING))
            {
                animation = Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.ANIMATION_LIGHTNING;
                text = Basic.CompletelyRemoveContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.REGEX.ANIMATION_LIGHTNING);
            }

            if (Basic.HasContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.REGEX.ANIMATION_HEART))
            {
                animation = Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.ANIMATION_HEART;
                text = Basic.CompletelyRemoveContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.REGEX.ANIMATION_HEART);
            }

            if (Basic.HasContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.REGEX.ANIMATION_ANNOYED))
            {
                animation = Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.ANIMATION_ANNOYED;
                text = Basic.CompletelyRemoveContent(text, Mystic.Config.Constants.CHAT.COMMAND_SYNTAX.SHORT.REGEX.ANIMATION_ANNOYED);
            }

            return animation;
        }

        public void StartGameOver(string endingImage, float timeDelay, string route, string npcNmae, string endType)
        {
            #if !TRIAL
            string gameOverImagePath = Mystic.Config.Constants.ASSET_BUNDLE.DIRECTORY.BG_TEXTURE + "/" + endingImage;

            Control.UserInterface.DisplayGameOver(endingImage);

            MainThread.EnqueueCoroutine
            (
                AssetBundleManager.LoadBundle
                (
                    gameOverImagePath,
                    AssetBundleManager.BundleType.BG,
                    () =>
                    {
                        Cloud.Manager.Player.UpdateEnding
                        (
                            route,
                            npcNmae,
                            endType,
                            () =>
                            {
                                Cloud.Manager.Player.UnlockPhotosAsync(Storage.Temporary.Arbiter.PopPhotos());

                                Cloud.Manager.Player.ResetProgress
                                (
                                    () =>
                                    {
                                        if (route != null && endType != null)
                                        {
                                            Control.Loggly.LogNotice
                                            (
                                                Mystic.Config.Constants.LOGGLY.NOTICE.GAME_OVER_SUCCESS,
                                                String.Format("<end game> route : {0}, endType : {1}", route, endType)
                                            );
                                        }

                                        Control.Level.LoadModeSelect();
                                    }
                                );
                            },
                            () =>
                            {
                                StartGameOver(endingImage, timeDelay, route, npcNmae, endType);
                            }
                        );
                    }
                )
            );
            #endif
        }

        public IEnumerator StartGoodEndingMovie(string movieName)
        {
            if (Control.Extra.ExtraMode)
            {
                yield return Handheld.PlayFullScreenMovie(movieName, Color.black, FullScreenMovieControlMode.CancelOnInput);
            } else
            {
                yield return Handheld.PlayFullScreenMovie(movieName, Color.black, FullScreenMovieControlMode.Hidden);
            }
            yield return new WaitForSeconds(0);
        }
    }
}
