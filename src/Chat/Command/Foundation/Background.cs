/*
 * A chat command that changes the scene background. Perform sets the command time, fades in,
 * records the image in the photo collection and swaps the background. The coroutine variant stops
 * the flow and, in the VisualNovel scene, fades out first. It then does the same swap and resumes
 * after waiting.
 */
using System.Collections;

using Mystic.Chat.Command.Controller;
using Mystic.Config;
using Mystic.Threading;

using UnityEngine;
using Arbiter = Mystic.Chat.Command.Controller.Arbiter;

namespace Mystic.Chat.Command.Foundation
{
    public class Background : BaseCommand
    {
        string name;

        public Background(string content) : base(content)
        {
            string cleanedContent = Formatter.RemoveBrackets(content);
            string[] contentInfo = cleanedContent.Split(new char[] { Constants.CHAT.COMMAND_SYNTAX.DELIMITER });

            // \bg[name]
            // \bg[name: nam]
            if (contentInfo.Length > 1)
            {
                name = contentInfo[1].Trim();
            }
        }

        public override void Perform()
        {
            // A line without the delimiter leaves name null, and then the command does nothing.
            if (name != null)
            {
                General controller = Arbiter.Current;
                controller.Config.CalculateCommandTime(2, 0, 1, true);

                Animate.Control.FadeIn();

                // add background photo to collection
                Storage.Temporary.Arbiter.AddPhoto(name);
                controller.ChangeBackground(name);
            }
        }

        IEnumerator DelayPerform(int seconds)
        {
            General controller = Arbiter.Current;
            // Stopping the flow keeps the engine from running further commands until the coroutine
            // sets CanContinue back after the second wait.
            controller.Config.CanContinue = false;

            // fade out then fade in, change image in the middle
            if (Application.loadedLevelName == "VisualNovel")
            {
                Animate.Control.FadeOut();
                yield return new WaitForSeconds(seconds);
            }

            controller.Config.CalculateCommandTime(4f, 0, 1f, true);
            Animate.Control.FadeIn();

            // add background photo to collection
            Storage.Temporary.Arbiter.AddPhoto(name);
            controller.ChangeBackground(name);

            yield return new WaitForSeconds(seconds);
            controller.Config.CanContinue = true;
            yield return null;
        }
    }
}
