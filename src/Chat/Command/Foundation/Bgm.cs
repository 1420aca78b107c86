/*
 * A chat command that starts or stops background music, using the name after the delimiter in its
 * bracket.
 */
using Mystic.Config;

namespace Mystic.Chat.Command.Foundation
{
    public class Bgm : BaseCommand
    {
        string name;

        public Bgm(string content) : base(content)
        {
            string cleanedContent = Formatter.RemoveBrackets(content);
            string[] contentInfo = cleanedContent.Split(new char[] { Constants.CHAT.COMMAND_SYNTAX.DELIMITER });

            // \bgm[song_name]
            // \bgm[: song_name]
            if (contentInfo.Length > 1)
            {
                name = contentInfo[1].Trim();
            }
        }

        public override void Perform()
        {
            // Without a delimiter the name stays null and nothing plays; "off" in any casing stops
            // the music, and any other name is played.
            if (name != null)
            {
                // \bgm[off]
                if (name.ToLower() == "off")
                {
                    Control.Audio.StopBgm(true);
                }
                else
                {
                    Control.Audio.PlayBgm(name, false);
                }
            }
        }
    }
}
