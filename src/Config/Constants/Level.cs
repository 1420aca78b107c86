/*
 * Lists level names as plain strings, each value matching its field name in PascalCase (TITLE is
 * "Title"), plus two EXTRA names that repeat LEVELS values. Anything comparing or loading by these
 * names relies on exact spelling and case.
 */
namespace Mystic.Config.Constants
{
    /// <summary>
    /// EXTRA.CHAT_HISTORY and EXTRA.CALL_HISTORY hold the same strings as LEVELS.CHAT_HISTORY and
    /// LEVELS.CALL_HISTORY. They are separate literals, so changing one leaves the other as it was.
    /// </summary>
    public static class EXTRA
    {
        public static readonly string CHAT_HISTORY = "ChatHistory";
        public static readonly string CALL_HISTORY = "CallHistory";
    }

    public static class LEVELS
    {
        /* used for scenario events */
        public static readonly string FAKE_SCENE = "FakeScene";

        public static readonly string TITLE = "Title";
        public static readonly string SETTING = "Setting";
        public static readonly string LOGIN = "Login";
        public static readonly string LOAD_ASSET = "LoadAsset";
        public static readonly string SPLASH = "Splash";
        public static readonly string NAME = "Name";
        public static readonly string TIMEZONE = "TimeZone";
        public static readonly string PROFILE_PHOTO = "ProfilePhoto";
        public static readonly string MAIN_MENU = "MainMenu";
        public static readonly string PHOTO_TYPE = "PhotoType";
        public static readonly string PHOTO_ALBUM = "PhotoAlbum";
        public static readonly string MODE_SELECT = "ModeSelect";
        public static readonly string STORY_SELECT = "StorySelect";
        public static readonly string DAY_LIST = "DayList";
        public static readonly string CHATROOM_LIST = "ChatroomList";
        public static readonly string DIALOGUE = "Dialogue";
        public static readonly string EMAIL_BOX = "EmailBox";
        public static readonly string GUEST_LIST = "GuestList";
        public static readonly string TEXT_MESSAGE_LIST = "TextMessageList";
        public static readonly string TEXT_MESSAGE = "TextMessage";
        public static readonly string VISUAL_NOVEL = "VisualNovel";
        public static readonly string SAVE_STATE_LIST = "SaveStateList";
        public static readonly string SCRIPT_SELECT = "ScriptSelect";

        /* regular chat phone call */
        public static readonly string PHONE_CALL = "PhoneCall";
        public static readonly string CONTACT_LIST = "ContactList";
        public static readonly string CALL_HISTORY = "CallHistory";
        public static readonly string RFA_PARTY = "RfaParty";
        public static readonly string MEMBER_PROFILE = "MemberProfile";
        public static readonly string CHAT_HISTORY = "ChatHistory";

        /* extra chat phone call */
        public static readonly string EXTRA = "Extra";
        public static readonly string EXTRA_DAY_LIST = "ExtraDayList";
        public static readonly string EXTRA_CHATROOM_LIST = "ExtraChatroomList";
        /// <summary>
        /// This value is "ExtraCallHistory", which is distinct from EXTRA.CALL_HISTORY's
        /// "CallHistory".
        /// </summary>
        public static readonly string EXTRA_CALL_HISTORY = "ExtraCallHistory";
        public static readonly string EXTRA_CALL_HISTORY_LIST = "ExtraCallHistoryList";

        /* goody modes */
        public static readonly string AFTER_ENDING = "AfterEnding";
        public static readonly string FREE_TALK = "FreeTalk";

        /* misc */
        public static readonly string LINKS = "Links";
    }
}
