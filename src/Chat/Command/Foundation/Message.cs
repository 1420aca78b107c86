/*
 * A chat command that shows a line of dialogue. Lines starting with the command start character
 * are kept whole. Other lines have their inline delay, shake and animation markers extracted
 * before the speaker is split from the text. Performing plays any inline animation, blocking the
 * flow while a coroutine waits for it. Then it shows the text with a delay sized from the next
 * command's text and can shake the background.
 */
using System.Collections;

using Mystic.Chat.Command.Controller;
using Mystic.Chat.Command.Fiddler;
using Mystic.Config;
using Mystic.Threading;

using UnityEngine;
using Arbiter = Mystic.Chat.Command.Controller.Arbiter;

namespace Mystic.Chat.Command.Foundation
{
    public class Message : BaseCommand
    {
        string text;
        string speaker;
        string uniqueId;
        float delayMultiplier;
        bool isShakeExtracted;
        string inlineAnimation;

        public Message(string content, string uid = null) : base(content)
        {
            uniqueId = uid;

            // Only a start character at index 0 takes this branch; markers are not extracted here,
            // so speaker stays null and the multiplier stays zero.
            if (content.IndexOf(Constants.CHAT.COMMAND_SYNTAX.START) == 0)
            {
                // case '(' condition
                text = content.Trim();
            }
            else
            {
                General controller = Arbiter.Current;
                delayMultiplier = controller.ExtractDelayMultiplier(ref content);
                isShakeExtracted = controller.ExtractInlineShake(ref content);
                inlineAnimation = controller.ExtractInlineAnimation(ref content);

                if (content.Contains(Constants.CHAT.COMMAND_SYNTAX.DELIMITER.ToString()))
                {
                    string[] contentInfo = Basic.ParseSpeakerAndText(content);
                    speaker = contentInfo[0];
                    text = contentInfo[1].Trim();
                    // CharacterCount is set only when a speaker was split off; the other branches
                    // leave it at 0.
                    CharacterCount = text.Length;
                }
                else
                {
                    text = content.Trim();
                }
            }
        }

        public int CharacterCount { get; private set; }

        public override void Perform()
        {
            General controller = Arbiter.Current;
            int delayTimer = controller.ShowInlineAnimation(inlineAnimation);
            if (delayTimer > 0)
            {
                controller.Config.CanContinue = false;
                MainThread.EnqueueCoroutine(DelayPerform(delayTimer));
            }
            else
            {
                FinishPerform();
            }
        }

        IEnumerator DelayPerform(int seconds)
        {
            yield return new WaitForSeconds(seconds);
            FinishPerform();

            General controller = Arbiter.Current;
            controller.Config.CanContinue = true;
        }

        void FinishPerform()
        {
            General controller = Arbiter.Current;
            // The delay is sized from the next command's text length, not this one's, and a count
            // of 0 falls back to the default count.
            int characterCount = controller.CommandEngine.CommandList.GetNextCommandTextCount();
            if (characterCount == 0)
            {
                characterCount = Constants.CHAT.DELAY.DEFAULT_COUNT;
            }

            float delay = controller.Config.CalculateCommandTime(0f, characterCount, delayMultiplier, false, speaker);

            // prevent displaying empty bubble, if the desire to do so is there, then could announce a small text such as keep reading
            if (text.Length > 0)
            {
                controller.ShowContent(text, speaker, uniqueId, false, delay);
            }

            // The shake runs after the content step, even when the text was empty and nothing was
            // shown.
            if (isShakeExtracted)
            {
                controller.ShakeBackground();
            }
        }
    }
}
