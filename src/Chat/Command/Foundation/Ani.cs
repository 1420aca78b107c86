using System;

using Mystic.Config;

namespace Mystic.Chat.Command.Foundation
{
    public class Ani : BaseCommand
    {
        string type;

        /// <summary>
        /// Type is set only when the bracket holds a delimiter.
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
