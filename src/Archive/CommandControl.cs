/*
 * Tests raw script lines for command syntax using the START, CLOSE, COMMENT and visual novel
 * comment markers from Config.Constants.CHAT.COMMAND_SYNTAX. IsSelfClosingCommand builds on
 * IsCommand, and the tag and comment checks test for their marker at position 0.
 */
using System;

namespace Mystic.Archive
{
	public class CommandControl
	{
		public static bool IsCommand(string content, string command, bool useBrackets = false)
		{
			// The match is case-insensitive and can sit anywhere in the line, so a command name
			// inside ordinary text also counts unless brackets are required.
			var contentCommandIndex = content.IndexOf(command, StringComparison.OrdinalIgnoreCase);
            var isCommand = contentCommandIndex != -1;

            bool isValid = true;
            // This only checks that START appears somewhere in the line, not that it comes before
            // the command.
            if (useBrackets)
            {
				var contentBracketIndex = content.IndexOf(Config.Constants.CHAT.COMMAND_SYNTAX.START);
				isValid = contentBracketIndex != -1;
			}

            return isValid && isCommand;
        }

		public static bool IsSelfClosingCommand(string content)
        {
			var isSelfClosingCommand = false;
			foreach (var command in Config.Constants.CHAT.COMMAND_SYNTAX.SELF_CLOSING_COMMANDS)
			{
				// The loop stops at the first listed command that matches.
				if (IsCommand(content, command, true)) 
				{
					isSelfClosingCommand = true;
					break;
				}
			}
			return isSelfClosingCommand;
		}

		public static bool IsOpeningTag(string content)
		{
			return content.IndexOf(Config.Constants.CHAT.COMMAND_SYNTAX.START) == 0;
		}

		public static bool IsClosingTag(string content)
		{
			return content.IndexOf(Config.Constants.CHAT.COMMAND_SYNTAX.CLOSE) == 0;
		}

		public static bool IsComment(string content)
		{
			return content.IndexOf(Config.Constants.CHAT.COMMAND_SYNTAX.COMMENT) == 0;
		}

		public static bool IsVNComment(string content)
        {
			return content.IndexOf(Config.Constants.CHAT.COMMAND_SYNTAX.VISUAL_NOVEL_COMMENT, StringComparison.InvariantCultureIgnoreCase) == 0;
		}
    }
}
