/*
 * A chat command that shows an emoticon for an NPC in the messenger. The constructor strips the
 * inline delay and animation markers from the line before reading the name and the emoticon.
 * Perform plays any inline animation first. When that animation reports a duration, the flow is
 * blocked and the emoticon is added after a main-thread coroutine waits it out.
 */
using System;
using System.Collections;

using Mystic.Chat.Command.Controller;
using Mystic.Config;
using Mystic.Threading;

using UnityEngine;
using Arbiter = Mystic.Chat.Command.Controller.Arbiter;

namespace Mystic.Chat.Command.Foundation
{
    public class Emoticon : BaseCommand
    {
        string npcName = string.Empty;
        string uniqueId = string.Empty;
        string emoticonName = string.Empty;
        float delayMultiplier;
        string inlineAnimation;

        public Emoticon(string content, string uniqueId = "") : base(content)
        {
            this.uniqueId = uniqueId;

            General controller = Arbiter.Current;
            // Extraction edits the local copy, so the markers are gone before splitting, while
            // Content keeps the original line.
            delayMultiplier = controller.ExtractDelayMultiplier(ref content);
            inlineAnimation = controller.ExtractInlineAnimation(ref content);

            string cleanedContent = Formatter.RemoveBrackets(content);
            string[] contentInfo = cleanedContent.Split(new char[] { Constants.CHAT.COMMAND_SYNTAX.DELIMITER });

            // \emo[a: kawaii]
            if (contentInfo.Length > 0)
            {
                npcName = contentInfo[0].Trim();
                emoticonName = contentInfo[2].Trim();

                // special npc case
                if (npcName == "o")
                {
                    npcName = "s";
                }
            }
        }

        public override void Perform()
        {
            Messenger controller = Arbiter.MessengerController;
            int delayTimer = controller.ShowInlineAnimation(inlineAnimation);
            // A positive timer means the animation needs time; CanContinue is cleared so the
            // engine waits, and DelayPerform restores it after the emoticon is added.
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

            General controller = Arbiter.MessengerController;
            controller.Config.CanContinue = true;
        }

        void FinishPerform()
        {
            Messenger controller = Arbiter.MessengerController;
            // Display time is computed from a 2 second base and the extracted multiplier, and the
            // same value is passed on as the emoticon's delay.
            float delay = controller.Config.CalculateCommandTime(2f, 0, delayMultiplier);
            controller.AddEmoticon(npcName, emoticonName, uniqueId, delay);
        }
    }
}
