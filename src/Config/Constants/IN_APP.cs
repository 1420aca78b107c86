/*
 * Lists the store product identifiers for in-app purchases: one chat speed unlock, five hourglass
 * packs and six calling cards. Each is an exact string in a shared reverse-domain form, so editing
 * one makes it name a different product.
 */
namespace Mystic.Config.Constants
{
    public static class IN_APP
    {
        public static class MAX_CHAT_SPEED
        {
            public static readonly string IDENTIFIER = "com.bellato.mystic_messenger.max_chat_speed";
        }

        public static class HOURGLASS
        {
            /// <summary>
            /// The number inside each identifier matches its field name, rising 30, 100, 300, 1000
            /// and 2000; these are separate from the hourglass prices in HOURGLASS_COST.
            /// </summary>
            public static class IDENTIFIER
            {
                public static readonly string THIRTY_HOURGLASS = "com.bellato.mystic_messenger.30hourglasses";
                public static readonly string ONE_HUNDRED_HOURGLASS = "com.bellato.mystic_messenger.100hourglasses";
                public static readonly string THREE_HUNDRED_HOURGLASS = "com.bellato.mystic_messenger.300hourglasses";
                public static readonly string ONE_THOUSAND_HOURGLASS = "com.bellato.mystic_messenger.1000hourglasses";
                public static readonly string TWO_THOUSAND_HOURGLASS = "com.bellato.mystic_messenger.2000hourglasses";
            }
        }

        public static class CALLING_CARD
        {
            public static class IDENTIFIER
            {
                /// <summary>
                /// EVERYONE_CALLING_CARD is a product of its own, listed alongside the five
                /// per-character cards.
                /// </summary>
                public static readonly string EVERYONE_CALLING_CARD = "com.bellato.mystic_messenger.everyone_calling_card";
                public static readonly string JUMIN_CALLING_CARD = "com.bellato.mystic_messenger.jumin_calling_card";
                public static readonly string ZEN_CALLING_CARD = "com.bellato.mystic_messenger.zen_calling_card";
                public static readonly string SEVEN_CALLING_CARD = "com.bellato.mystic_messenger.707_calling_card";
                public static readonly string YOOSUNG_CALLING_CARD = "com.bellato.mystic_messenger.yoosung_calling_card";
                public static readonly string JAEHEE_CALLING_CARD = "com.bellato.mystic_messenger.jaehee_calling_card";
            }
        }
    }
}
