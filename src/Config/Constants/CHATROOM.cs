/*
 * Names the three display states of a chat room item's background as the integers 0 to 2.
 */
namespace Mystic.Config.Constants
{
    public static class CHATROOM
    {
        public static class ROOMITEM_BACKGROUND
        {
            public static readonly int SEEN = 0;
            public static readonly int AVAILABLE = 1;
            public static readonly int LOCKED = 2;
        }
    }
}
