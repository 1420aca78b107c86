/*
 * Holds the Loggly input address and the tag strings for logged events, grouped into hourglass
 * spending, in-app purchases and notices. Each tag begins with its group name and a dot, so the
 * groups stay apart even though all of them are plain strings.
 */
namespace Mystic.Config.Constants
{
	public static class LOGGLY
	{
		/// <summary>
		/// Ends with the tag segment and a slash, so appending one of the tags below gives a full
		/// input address; BASE_URL followed by hourglass.skip_day ends in /tag/hourglass.skip_day.
		/// </summary>
		public static readonly string BASE_URL = "http://logs-01.loggly.com/inputs/YOUR_LOGGLY_TOKEN/tag/";

		public static class ACTION
		{
			/// <summary>
			/// Several of these tags share their subject with a price in HOURGLASS_COST, such as
			/// MAKE_PHONECALL with PHONE.MAKE_CALL and LOAD_SAVE_STATE with SAVE_STATE.LOAD.
			/// </summary>
			public static class HOURGLASS
			{
				public static readonly string SKIP_DAY = "hourglass.skip_day";
				public static readonly string OPEN_CHATROOM = "hourglass.open_chatroom";
				public static readonly string CHAT_BUBBLE_RANDOM = "hourglass.chat_bubble_random";
				public static readonly string MAKE_PHONECALL = "hourglass.make_phonecall";
				public static readonly string UNLOCK_AFTER_ENDING = "hourglass.unlock_after_ending";
				public static readonly string UNLOCK_SECRET_EPISODE = "hourglass.unlock_secret_episode";
				public static readonly string LOAD_SAVE_STATE = "hourglass.load_save_state";
				public static readonly string UNLOCK_SAVE_SLOT = "hourglass.unlock_save_slot";
				public static readonly string VIEW_GUEST = "hourglass.view_guest";
			}

			public static class IN_APP
			{
				public static readonly string PURCHASED_HOURGLASSES = "in_app.purchased_hourglasses";
				public static readonly string PURCHASED_CALLING_CARD  = "in_app.purchased_calling_card";
				public static readonly string PURCHASED_MAX_SPEED = "in_app.purchased_max_speed";
			}
		}

		/// <summary>
		/// Some values differ from their field names: TRY_UPDATE_HG holds
		/// notice.try_update_hourglass and SAVE_SCENE holds notice.scene_save, so logs are searched
		/// by the value, not the field name.
		/// </summary>
		public static class NOTICE
		{
			public static readonly string BUY_START = "notice.buy_start";
			public static readonly string BUY_SUCCESS = "notice.buy_success";
			public static readonly string TRY_UPDATE_HG = "notice.try_update_hourglass";
			public static readonly string HEART_USE = "notice.heart_use";
			public static readonly string HEART_SAVE = "notice.heart_save";
			public static readonly string GUEST_VIEW = "notice.guest_view";
			public static readonly string LOAD_FAIL = "notice.load_fail";
			public static readonly string SAVE_SCENE = "notice.scene_save";
			public static readonly string LOAD_SCENE = "notice.scene_load";
			public static readonly string OVERWRITE_SCENE = "notice.scene_overwrite(prevData)";
			public static readonly string LOGOUT_ACCOUNT = "notice.enter_chatroom_logout_account";
			public static readonly string TIME_ZONE = "notice.timezone";
			public static readonly string PARTY_VIEW = "notice.party";
			public static readonly string GAME_OVER_SUCCESS = "notice.gameover_success";
			public static readonly string SPACESHIP_INDEMNIFICATION = "notice.spaceship_indemnification";
			public static readonly string SPACESHIP_TIME_MODIFICATION = "notice.spaceship_time_modification";
			public static readonly string SPACESHIP_INDEMNIFICATION_DUPLICATION = "notice.spaceship_indemnification_duplication";
			public static readonly string MAX_SPEED_EVENT_UNLOCK = "notice.max_speed_event_unlock";
			public static readonly string START_OVER = "notice.start_over";
		}
	}
}
