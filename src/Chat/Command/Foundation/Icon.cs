/*
 * A chat command that shows an icon of a given type for a speaker in the messenger, tagged with
 * the unique id.
 */
using System;

using Mystic.Chat.Command.Controller;
using Mystic.Config;

namespace Mystic.Chat.Command.Foundation
{
    public class Icon : BaseCommand
    {
        string type = string.Empty;
        string speaker = string.Empty;
        string uniqueId = string.Empty;

        public Icon(string content, string uniqueId) : base(content)
        {
            this.uniqueId = uniqueId;

            string[] contentInfo = content.Split(new char[] { Constants.CHAT.COMMAND_SYNTAX.DELIMITER });

            // \icon[a:Icon-type]
            if (contentInfo.Length > 1)
            {
                speaker = contentInfo[0].Trim();
                // The type comes from the third piece of the split line, with the brackets
                // removed.
                type = Formatter.RemoveBrackets(contentInfo[2].Trim()); // Icon-type
            }
        }

        public override void Perform()
        {
            Messenger controller = Controller.Arbiter.MessengerController;

            // When no messenger controller exists the command does nothing.
            if (controller != null)
            {
                controller.ShowIcon(type, speaker, uniqueId);
            }
        }
    }
}
