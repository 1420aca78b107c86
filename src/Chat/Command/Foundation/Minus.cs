/*
 * A chat command that plays the heart-minus animation for the route named after the delimiter,
 * tagged with the unique id.
 */
using Mystic.Chat.Command.Controller;
using Mystic.Config;

namespace Mystic.Chat.Command.Foundation
{
    public class Minus : BaseCommand
    {
        string route;
        string uniqueId;

        public Minus(string content, string uniqueId) : base(content)
        {
            this.uniqueId = uniqueId;

            // \-[pr]
            string cleanedContent = Formatter.RemoveBrackets(content);
            string[] contentInfo = cleanedContent.Split(new char[] { Constants.CHAT.COMMAND_SYNTAX.DELIMITER });

            if (contentInfo.Length > 1)
            {
                route = contentInfo[1].Trim();
            }
        }

        public override void Perform()
        {
            // Without a delimiter the route stays null and nothing is shown.
            if (route != null)
            {
                Controller.Arbiter.Current.ShowHeartAnimation(false, route, uniqueId, Constants.HEART.MINUS);
            }
        }
    }
}
