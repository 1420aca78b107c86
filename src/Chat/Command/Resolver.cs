/*
 * Maps one script line to a command object by testing command kinds in a fixed order and returning
 * the first match. The order matters where matches overlap: select end is tested before select,
 * and comments and closing tags come after every command kind. Several state-changing kinds become
 * Empty in extra mode, fade in always becomes Empty, and a line matching nothing becomes a
 * Message.
 */
using Mystic.Chat.Command.Foundation;
using Mystic.Chat.Command.Fiddler;
using Mystic.Archive;
using Mystic.Config;
using Mystic.Control;

namespace Mystic.Chat.Command
{
	using Extra = Mystic.Control.Extra;
	public static class Resolver
	{
		/// <summary>
		/// Listing passes the line after ExtractUidFromLine has cut the uid off. The uid goes only
		/// to constructors that take one.
		/// </summary>
		public static BaseCommand Resolve(string content, string uniqueId = null)
		{
			// Comments and closing tags don't need uniqueId.
			if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.SELECT_END, false))
			{
				return new SelectEnd(content);
			}

			if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.SELECT, false))
			{
				return new Select(content, uniqueId);
			}

			if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.NOTIFICATION, false))
			{
				return new Notification(content);
			}

			// Time set command
			if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.TIME, true))
			{
				return new TimeSetting(content);
			}

			// Branch command
			if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.BRANCH, true))
			{
				// In extra mode, Branch, Plus, Minus, Msg, Add and GameOver lines resolve to
				// Empty, so they are read without effect.
				if(!Extra.ExtraMode) return new Branch(content);
				return new Empty();
			}

			// Bgm command
			if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.BGM, true))
			{
				return new Bgm(content);
			}

			// PhoneBackground command
			if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.PHONE_BG, true))
			{
				return new PhoneBg(content);
			}

			// Background command
			if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.BACKGROUND, true))
			{
				return new Background(content);
			}

			// Time delay command
			if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.DELAY, true))
			{
				return new Delay(content);
			}

			// Plus command
			if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.PLUS, true))
			{
				if(!Extra.ExtraMode) return new Plus(content, uniqueId);
				return new Empty();
			}

			// Minus command
			if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.MINUS, true))
			{
				if(!Extra.ExtraMode) return new Minus(content, uniqueId);
				return new Empty();
			}

			// Img command
			if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.IMG, true))
			{
				return new Img(content, uniqueId);
			}

			// Msg  command
			if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.MSG, true))
			{
				if(!Extra.ExtraMode) return new TextMessage(content);
				return new Empty();
			}

			// Emoticon command
			if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.EMOTICON, true))
			{
				return new Emoticon(content, uniqueId);
			}

			// Portrait command
			if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.ICON, true))
			{
				return new Icon(content, uniqueId);
			}

			// Add command
			if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.ADD, true))
			{
				if(!Extra.ExtraMode) return new Add(content);
				return new Empty();
			}

			// Visual Novel start command
			if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.VN_START, true))
			{
				// Only the uid is passed, and VnStart finds its section lines through the
				// messenger by that uid.
				return new VnStart(uniqueId);
			}

			// Visual Novel end command
			if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.VN_END, true))
			{
				return new VnEnd();
			}

			// Sfx command
			if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.SFX, true))
			{
				return new Sfx(content);
			}

			// Ani command
			if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.ANI, true))
			{
				return new Ani(content);
			}

			// Fade out command
			if (CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.FADE_OUT, true))
			{
				return new FadeOut();
			}

			// Fade in command (Disabled)
			if(CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.FADE_IN, true))
			{
				return new Empty();
			}

			// Game over command
			if(CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.GAME_OVER, true))
			{
				if(!Extra.ExtraMode) return new GameOver(content);
				return new Empty();
			}

			// Play good ending movie command
			if(CommandControl.IsCommand(content, Constants.CHAT.COMMAND_SYNTAX.PLAY_GOODENDING_MOVIE, true))
			{
				// PlayGoodEndingMovie reads its ending type from the second field while being
				// constructed.
				return new PlayGoodEndingMovie(content);
			}

			// Checked last, so a line matching a command kind is treated as that command first.
			if (CommandControl.IsComment(content) || CommandControl.IsClosingTag(content))
			{
				return new Empty();
			}

			// The voice stops whenever a line falls through to Message, including when Listing
			// only peeks at the next line to count its text.
			Control.Audio.StopVoice();
			return new Message(content, uniqueId);
		}
	}
}
