/*
 * Parses a sound effect command into an identifier and an optional type. Perform then starts a
 * looping sound, ends one, or plays one once.
 */
using Mystic.Config;

namespace Mystic.Chat.Command.Foundation
{
	public class Sfx : BaseCommand
	{
		private bool isShakeExtracted;

		public string identifier;
		public string type;

		public Sfx(string content) : base(content)
		{
			string clean = Formatter.RemoveBrackets(content);
			// The inline shake marker is taken out of clean before splitting, so it never becomes
			// a field. The returned flag makes Perform shake the background after the sound.
			this.isShakeExtracted = Controller.Arbiter.Current.ExtractInlineShake(ref clean);
			string[] parts = clean.Split(Constants.CHAT.COMMAND_SYNTAX.DELIMITER);

			// Three fields give identifier and type, and two give the identifier only, which
			// Perform plays once. Any other count leaves both null.
			if (parts.Length == 3)
			{
				this.identifier = parts[1].Trim();
				this.type = parts[2].Trim();
			}
			else if (parts.Length == 2)
			{
				this.identifier = parts[1].Trim();
			}
		}

		public override void Perform()
		{ 
			// Start or stop?
			if (type != null)
			{	
				// A type that matches neither start nor end, ignoring case, plays nothing.
				if (type.Equals(Constants.CHAT.COMMAND.AUDIO.START, System.StringComparison.InvariantCultureIgnoreCase))
				{
					Control.Audio.StartSfx(this.identifier, true);
				}
				else if (type.Equals(Constants.CHAT.COMMAND.AUDIO.END, System.StringComparison.InvariantCultureIgnoreCase))
				{
					Control.Audio.EndSfx(this.identifier);
				}
			}
			// Oneshot
			else
			{
				Control.Audio.StartSfx(this.identifier);
			}

			if (isShakeExtracted)
			{
				Controller.Arbiter.Current.ShakeBackground();
			}
		}
	}
}
