/*
 * A chat command that posts a speaker's photo into the messenger and adds it to the photo
 * collection, after removing any inline delay multiplier from the line.
 */
using Mystic.Chat.Command.Controller;
using Mystic.Config;
using Arbiter = Mystic.Chat.Command.Controller.Arbiter;

namespace Mystic.Chat.Command.Foundation
{
    public class Img : BaseCommand
    {
        float delayMultiplier;
        string speaker = string.Empty;
        string uniqueId = string.Empty;
        string identifier = string.Empty;

        public Img(string content, string uniqueId = "") : base(content)
        {
            this.uniqueId = uniqueId;

            General controller = Arbiter.Current;
            delayMultiplier = controller.ExtractDelayMultiplier(ref content);

            string[] contentInfo = content.Split(new char[] { Constants.CHAT.COMMAND_SYNTAX.DELIMITER });

            // \img[a: photo]
            if (contentInfo.Length > 1)
            {
                // The speaker is taken untrimmed, unlike the identifier.
                speaker = contentInfo[0];
                identifier = Formatter.RemoveBrackets(contentInfo[2].Trim());
            }
        }

        public override void Perform()
        {
            // add photo to collection
            Messenger controller = Arbiter.MessengerController;
            Storage.Temporary.Arbiter.AddPhoto(identifier);

            // Display time uses a 3 second base scaled by the extracted multiplier and is passed
            // on as the image delay.
            float delay = controller.Config.CalculateCommandTime(3f, 0, delayMultiplier);
            controller.AddImg(speaker, identifier, uniqueId, delay);
        }
    }
}
