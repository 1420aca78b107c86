/*
 * Holds fixed data read as it stands: parallel string arrays pairing bundle names before and after
 * a swap, and hourglass prices for paid actions grouped by screen.
 */
namespace Mystic.Config.Constants
{
	public static class EXTRA_BUNDLE_NAME_SWAP
	{
		/// <summary>
		/// Eighteen names in the same order as BEFORE_SWAP2 and AFTER_SWAP; the entries at one
		/// index share a prefix, so the three arrays pair by position and must be extended or
		/// reordered together.
		/// </summary>
		public static readonly string[] BEFORE_SWAP1 =
		{
			"y3b_v",
			"y2rb_v",
			"j1b_v",
			"j1rb_v",
			"j2b_v",
			"g1b_v",
			"g1rb_v",
			"g2b_v",
			"g3b_v",
			"g2rb_v",
			"h2b_v",
			"h3b_v",
			"h2rb_v",
			"s1b_v",
			"s1rb_v",
			"s2b_v",
			"s3b_v",
			"s2rb_v"
		};

		/// <summary>
		/// Each entry is the BEFORE_SWAP1 entry at that index with _-1 before the final _v, and
		/// AFTER_SWAP puts a number there instead: y3b_v, y3b_-1_v, y3b_10_v.
		/// </summary>
		public static readonly string[] BEFORE_SWAP2 =
		{
			"y3b_-1_v",
			"y2rb_-1_v",
			"j1b_-1_v",
			"j1rb_-1_v",
			"j2b_-1_v",
			"g1b_-1_v",
			"g1rb_-1_v",
			"g2b_-1_v",
			"g3b_-1_v",
			"g2rb_-1_v",
			"h2b_-1_v",
			"h3b_-1_v",
			"h2rb_-1_v",
			"s1b_-1_v",
			"s1rb_-1_v",
			"s2b_-1_v",
			"s3b_-1_v",
			"s2rb_-1_v"
		};

		public static readonly string[] AFTER_SWAP =
		{
			"y3b_10_v",
			"y2rb_0_v",
			"j1b_11_v",
			"j1rb_0_v",
			"j2b_10_v",
			"g1b_10_v",
			"g1rb_10_v",
			"g2b_7_v",
			"g3b_7_v",
			"g2rb_7_v",
			"h2b_8_v",
			"h3b_9_v",
			"h2rb_9_v",
			"s1b_10_v",
			"s1rb_9_v",
			"s2b_4_v",
			"s3b_5_v",
			"s2rb_5_v"
		};

		/// <summary>
		/// The voice arrays pair the same way with their AFTER_ arrays, with no _-1 form, and each
		/// index carries the same number as AFTER_SWAP: yp3b_v pairs with yp3b_10_v.
		/// </summary>
		public static readonly string[] BEFORE_VOICE_P_SWAP =
		{
			"yp3b_v",
			"yp2rb_v",
			"jp1b_v",
			"jp1rb_v",
			"jp2b_v",
			"gp1b_v",
			"gp1rb_v",
			"gp2b_v",
			"gp3b_v",
			"gp2rb_v",
			"hp2b_v",
			"hp3b_v",
			"hp2rb_v",
			"sp1b_v",
			"sp1rb_v",
			"sp2b_v",
			"sp3b_v",
			"sp2rb_v"
		};

		public static readonly string[] AFTER_VOICE_P_SWAP =
		{
			"yp3b_10_v",
			"yp2rb_0_v",
			"jp1b_11_v",
			"jp1rb_0_v",
			"jp2b_10_v",
			"gp1b_10_v",
			"gp1rb_10_v",
			"gp2b_7_v",
			"gp3b_7_v",
			"gp2rb_7_v",
			"hp2b_8_v",
			"hp3b_9_v",
			"hp2rb_9_v",
			"sp1b_10_v",
			"sp1rb_9_v",
			"sp2b_4_v",
			"sp3b_5_v",
			"sp2rb_5_v"
		};

		public static readonly string[] BEFORE_VOICE_A_SWAP =
		{
			"ya3b_v",
			"ya2rb_v",
			"ja1b_v",
			"ja1rb_v",
			"ja2b_v",
			"ga1b_v",
			"ga1rb_v",
			"ga2b_v",
			"ga3b_v",
			"ga2rb_v",
			"ha2b_v",
			"ha3b_v",
			"ha2rb_v",
			"sa1b_v",
			"sa1rb_v",
			"sa2b_v",
			"sa3b_v",
			"sa2rb_v"
		};

		public static readonly string[] AFTER_VOICE_A_SWAP =
		{
			"ya3b_10_v",
			"ya2rb_0_v",
			"ja1b_11_v",
			"ja1rb_0_v",
			"ja2b_10_v",
			"ga1b_10_v",
			"ga1rb_10_v",
			"ga2b_7_v",
			"ga3b_7_v",
			"ga2rb_7_v",
			"ha2b_8_v",
			"ha3b_9_v",
			"ha2rb_9_v",
			"sa1b_10_v",
			"sa1rb_9_v",
			"sa2b_4_v",
			"sa3b_5_v",
			"sa2rb_5_v"
		};
	}
	/// <summary>
	/// Prices are static readonly rather than const, so other assemblies read the current value at
	/// run time instead of a copy fixed when they were compiled.
	/// </summary>
	public static class HOURGLASS_COST
	{
		public static class CHAT
		{
			public static readonly int FORCE_PARTICIPATE = 5;
			public static readonly int SKIP_DAY_FIRST = 20;
			public static readonly int SKIP_DAY_COMMON = 30;
			public static readonly int SKIP_DAY_ROUTE = 50;
			public static readonly int CHAT_SPEED = 50;
		}

		public static class PHONE
		{
			public static readonly int MAKE_CALL = 5;
		}

		public static class SAVE_STATE
		{
			public static readonly int UNLOCK_SLOT = 50;
			public static readonly int LOAD = 5;
		}

		public static class STORY_SELECT
		{
			public static readonly int UNLOCK_DEEP = 80;
		}

		public static class AFTER_ENDING
		{
			public static readonly int UNLOCK_AFTER_ENDING = 20;
			public static readonly int UNLOCK_SECRET_EPISODE = 10;
		}
	}
}
