/*
 * Holds the three chat command controllers in static slots and picks the active one through
 * Current.
 */
using Mystic.Cloud.Save;

namespace Mystic.Chat.Command.Controller
{
    public class Arbiter
    {
        public static bool InStoryMode
        {
            get;
            set;
        }

        public static General Current
        {
            get
            {
                // Story mode returns the visual novel controller even if it is null. Otherwise a
                // set messenger controller wins, and the fallback is the phone controller, which
                // may also be null.
                if (InStoryMode)
                {
                    return VisualNovelController;
                }
                else if (MessengerController != null)
                {
                    return MessengerController;
                }
                else
                {
                    return PhoneController;
                }
            }
        }

        public static Messenger MessengerController
        {
            get;
            set;
        }

        public static VisualNovel VisualNovelController
        {
            get;
            set;
        }

        public static Phone PhoneController
        {
            get;
            set;
        }
    }
}
