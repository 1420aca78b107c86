/*
 * A chat command that adds a named guest to the current controller, reading the name after the
 * delimiter in the first bracket.
 */
using System;

using Mystic.Chat.Command.Controller;
using Mystic.Config;

namespace Mystic.Chat.Command.Foundation
{
    public class Add : BaseCommand
    {
        string name;

        public Add(string content) : base(content)
        {
            // Only text up to the first ']' is parsed, so anything after the closing bracket is
            // ignored.
            string command = content.Substring(0, content.IndexOf(']') + 1);
            string cleanedContent = Formatter.RemoveBrackets(command);
            string[] contentInfo = cleanedContent.Split(new char[] { Constants.CHAT.COMMAND_SYNTAX.DELIMITER });

            // \add[a: cus]
            if (contentInfo.Length > 1)
            {
                name = contentInfo[1].Trim();
            }
        }

        public override void Perform()
        {
            string speaker = name.ToLower();
            Controller.Arbiter.Current.AddGuest(speaker);
        }
    }
}
