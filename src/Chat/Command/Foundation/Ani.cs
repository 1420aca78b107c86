using System;

using Mystic.Config;

namespace Mystic.Chat.Command.Foundation
{
    public class Ani : BaseCommand
    {
        string type;

        /// <summary>
        /// Type is taken after the delimiter, or from the whole bracket when there is none.
        /// </summary>
        public Ani(string content) : base(content)
        {
            string cleanedContent = Formatter.RemoveBrackets(content);
            string[] contentInfo = cleanedContent.Split(new char[] { Constants.CHAT.COMMAND_SYNTAX.DELIMITER });

            // \ani[type]
            // \ani[: type]
            if (contentInfo.Length > 1)
            {
                type = contentInfo[1].Trim();
            }
            else
            {
                type = contentInfo[0].Trim();
            }
        }

        /// <summary>
        /// Only flash is handled. Any other type does nothing.
        /// </summary>
        public override void Perform()
        {
            // \ani[flash]
            if (type.Equals(Constants.CHAT.COMMAND.ANI.FLASH, StringComparison.OrdinalIgnoreCase))
            {
                Animate.Control.ShowFlash();
            }
        }
    }
}
