using System;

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
            // Only the first character is read, so "\dl[12]" gives 1 second. A missing delimiter
            // throws.
            string secondsData = contentInfo[1].Trim().Substring(0, 1);
            timeToDelay = Convert.ToInt32(secondsData);
        }

        public override void Perform()
        {
            Arbiter.Current.Config.CalculateCommandTime(timeToDelay, 0);
            // Story mode schedules its own controller too. It unblocks it and sets its next
            // command to now plus the delay.
            if (Arbiter.InStoryMode)
            {
                Arbiter.VisualNovelController.Config.CanContinue = true;
                Arbiter.VisualNovelController.Config.CommandTime = UnityEngine.Time.time + timeToDelay;
            }
        }
    }
}
