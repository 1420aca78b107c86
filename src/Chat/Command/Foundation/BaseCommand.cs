/*
 * Common base for chat script commands: it stores the raw line, an optional queue of sub-commands
 * and a nesting depth counted from tab characters.
 */
using System.Collections.Generic;
using System.Linq;

namespace Mystic.Chat.Command.Foundation
{
    public abstract class BaseCommand
    {
        public abstract void Perform();

        public BaseCommand()
        {
        }

        public BaseCommand(string content)
        {
            Content = content;
        }

        public string Content { get; protected set; }
        public Queue<string> SubCommands { get; set; }
        public uint Depth()
        {
            const char tabChar = '\t';
            // Depth is the number of tab characters anywhere in the content, with a minimum of 1,
            // so lines with zero or one tab both report depth 1.
            uint tabCount = (uint)Content.Count((ch) => ch == tabChar);
            tabCount = tabCount <= 0 ? 1 : tabCount;

            return tabCount;
        }

        public override string ToString()
        {
            return Content;
        }
    }
}
