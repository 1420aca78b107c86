/*
 * A chat command that holds the script for a whole number of seconds parsed from its bracket.
 */
using System;
using System.Linq;

using Mystic.Chat.Command.Controller;
using Mystic.Config;
using Arbiter = Mystic.Chat.Command.Controller.Arbiter;

namespace Mystic.Chat.Command.Foundation
{
    public class Delay : BaseCommand
    {
        int timeToDelay;

        public Delay(string content) : base(content)
        {
            // \dl[##]
            // \dl[Num]
            string[] contentInfo = content.Split(new char[] { Constants.CHAT.COMMAND_SYNTAX.DELIMITER });
            // The leading digits are read, so "\dl[12]" gives 12 seconds. A missing delimiter
            // throws.
            string secondsData = new string(contentInfo[1].Trim().TakeWhile(char.IsDigit).ToArray());
            // Non-digit text right after the delimiter leaves an empty string, which
            // Convert.ToInt32 rejects with an exception.
            timeToDelay = Convert.ToInt32(secondsData);
        }

        public override void Perform()
        {
            Arbiter.Current.Config.CalculateCommandTime(timeToDelay, 0);
            // In story mode the visual novel controller is also unblocked and its command time set
            // directly to now plus the delay; for example, a 12 second delay at time 100 makes it
            // ready at 112.
            if (Arbiter.InStoryMode)
            {
                Arbiter.VisualNovelController.Config.CanContinue = true;
                Arbiter.VisualNovelController.Config.CommandTime = UnityEngine.Time.time + timeToDelay;
            }
        }
    }
}
