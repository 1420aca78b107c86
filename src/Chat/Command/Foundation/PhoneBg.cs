/*
 * A chat command that changes the phone background. It looks up a lower-cased name in a constant
 * map of image indexes and applies the mapped value through the messenger controller.
 */
using System.Collections.Generic;

using Mystic.Chat.Command.Controller;
using Mystic.Config;

namespace Mystic.Chat.Command.Foundation
{
    public class PhoneBg : BaseCommand
    {
        string name;

        public PhoneBg(string content) : base(content)
        {
            // \phonebg[thumbnail]
            string cleanedContent = Formatter.RemoveBrackets(content);
            string[] contentInfo = cleanedContent.Split(new char[] { Constants.CHAT.COMMAND_SYNTAX.DELIMITER });

            if (contentInfo.Length > 1)
            {
                // Invariant lower-casing makes the map lookup independent of the script's casing
                // and of the device locale.
                name = contentInfo[1].Trim().ToLowerInvariant();
            }
        }

        public override void Perform()
        {
            if (name != null)
            {
                Dictionary<string, int> phoneImages = Constants.PHONE_BG.MAP;
                // Names missing from the map are ignored without any effect.
                if (phoneImages.ContainsKey(name))
                {
                    // retrieves asset from phone controller based on background name
                    Messenger controller = Controller.Arbiter.MessengerController;
                    controller.ApplyPhoneBg(phoneImages[name]);
                }
            }
        }
    }
}
