/*
 * A chat command that announces a character entering or leaving the chat room. The constructor
 * reads the type and a lower-cased name from the delimited line. Perform plays a sound, picks the
 * translated announcement and inserts the translated name. It then updates the room title and the
 * command time.
 */
using Mystic.Chat.Command.Controller;
using Mystic.Cloud;
using Mystic.Config;
using Mystic.Localization;

namespace Mystic.Chat.Command.Foundation
{
    public class Notification : BaseCommand
    {
        string type;
        string name;

        public Notification(string content) : base(content)
        {
            string[] contentInfo = content.Split(new char[] { Constants.CHAT.COMMAND_SYNTAX.DELIMITER });

            // \ntf[Entered: chr], always using English
            // \ntf[Left: chr]
            type = contentInfo[1].Trim();

            // convert to lower case so it can be looked up
            // \ntf[Entered: Chr], always using English
            name = (contentInfo[2].Trim()).ToLower();
        }

        public override void Perform()
        {
            string announcement = string.Empty;
            float delay = 0;
            bool isIn = true;

            // Matching is case-sensitive: only In and Out act, and any other value leaves the
            // announcement empty, so nothing happens.
            switch (type)
            {
                case "In":
                    Control.Audio.StartSfx(Constants.AUDIO.SFX.PAD_SOFT_ON, false, null, false, null, false);
                    announcement = Translation.Get("chat.n_entered_chatroom");

                    // Entering sets a 1 second command time, while leaving uses 0.5 seconds.
                    delay = 1f;
                    break;
                case "Out":
                    Control.Audio.StartSfx(Constants.AUDIO.SFX.PAD_SOFT_OFF, false, null, false, null, false);
                    announcement = Translation.Get("chat.n_left_chatroom");

                    delay = 0.5f;
                    isIn = false;
                    break;
            }

            if (announcement.Length > 0)
            {
                string translatedName = Translation.Get("name." + name);

                if (translatedName.Length == 0)
                {
                    // default to player's name when
                    // name key is not present in current language
                    translatedName = Manager.GetPlayerName();
                }

                Messenger controller = Controller.Arbiter.MessengerController;
                if (controller != null)
                {
                    // The translated announcement is used as a format string with the name as its
                    // argument.
                    controller.AddNotification(string.Format(announcement, translatedName));
                    controller.Config.CalculateCommandTime(delay);
                    controller.UpdateChatroomTitle(translatedName, isIn);
                }
            }
        }
    }
}
