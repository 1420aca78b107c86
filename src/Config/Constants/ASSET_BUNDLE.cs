/*
 * Holds fixed lookup data only: relative folder paths, language suffixes, name lists and three
 * dictionaries keyed by name, with no methods and no logic. VOICE_SCENARIO_BUNBLES,
 * VOICE_PHONE_BUNBLES and CG_BUNBLES all use the strings in VOICE_BUNBLE_NAMES as keys, so one key
 * such as ZEN_ROUTE selects the matching list in each dictionary that has it. Every collection is
 * built once, by the static initializer, when any field of ASSET_BUNDLE is first touched. Nothing
 * changes afterwards unless a caller edits a collection.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Mystic.Config.Constants
{
	/// <summary>
	/// Every value is a static readonly field, read at run time rather than inlined like a const,
	/// so none of these strings can serve as a switch case label or attribute argument. readonly
	/// fixes only the reference: the lists and dictionaries can still be changed with Add or
	/// Remove, and any such change is seen by all code for the rest of the process.
	/// </summary>
	public static class ASSET_BUNDLE
	{
		/// <summary>
		/// Plain name lists with no logic of their own; nothing in ASSET_BUNDLE reads them, so
		/// their effect depends entirely on the code that checks names against them.
		/// </summary>
		public static class BUNDLE_RULES
		{
			/// <summary>
			/// The single entry is stored exactly as written, space included. Default string
			/// equality, as used by List&lt;string&gt;.Contains, is ordinal and case-sensitive, so
			/// only that exact spelling and case would match it.
			/// </summary>
			public static readonly List<string> IGNORE_SECTION = new List<string>
			{
				"empty thing"
			};

			/// <summary>
			/// Several entries are prefixes of names stored elsewhere in this class, such as "jae"
			/// beside "jae_0" in AFTER_ENDINGS and "v" beside "v_1" in V_SECRET_ENDINGS. A
			/// whole-string test such as Contains("jae_0") returns false here, so whether such
			/// names count as listed depends on how the caller compares them.
			/// </summary>
			public static readonly List<string> IGNORE_VN = new List<string>
			{
				"p",
				"p_new",
				"se",
				"u",
				"v",
				"gae",
				"hae",
				"jae",
				"sae",
				"yae",
				"se1",
				"se2"
			};
		}

		/// <summary>
		/// These strings are the shared keys of the three dictionaries below, including the image
		/// dictionary CG_BUNBLES. Changing a value renames that group in every dictionary at once.
		/// Code that passes the literal text instead of the constant would then stop finding it.
		/// </summary>
		public static class VOICE_BUNBLE_NAMES
		{
			/// <summary>
			/// Key of five scenario names in VOICE_SCENARIO_BUNBLES and of their five "_img"
			/// counterparts in CG_BUNBLES. VOICE_PHONE_BUNBLES has no entry under it.
			/// </summary>
			public static readonly string AFTER_ENDINGS = "after_endings";

			/// <summary>
			/// Used as a key only in VOICE_SCENARIO_BUNBLES. Indexing VOICE_PHONE_BUNBLES or
			/// CG_BUNBLES with it throws KeyNotFoundException.
			/// </summary>
			public static readonly string V_SECRET_ENDINGS = "v_secret_ending";

			/// <summary>
			/// Like V_SECRET_ENDINGS, this is a key only in VOICE_SCENARIO_BUNBLES, where it holds
			/// "u_1" through "u_7".
			/// </summary>
			public static readonly string U_SECRET_ENDINGS = "u_secret_ending";

			/// <summary>
			/// Used only in VOICE_SCENARIO_BUNBLES. Its list holds exactly two names per route
			/// letter, a "ge" form and an "ne" form, each ending in "_0_v"; for example "hge_0_v"
			/// and "hne_0_v".
			/// </summary>
			public static readonly string PARTY_DAY_ENDINGS = "party_day_endings";

			/// <summary>
			/// The five route keys appear in all three dictionaries. Every name stored under
			/// JUMIN_ROUTE begins with "h", as those under ZEN_ROUTE begin with "g", SEVEN_ROUTE
			/// with "s", YOOSUNG_ROUTE with "y" and JAEHEE_ROUTE with "j".
			/// </summary>
			public static readonly string JUMIN_ROUTE = "jumin_route";

			public static readonly string ZEN_ROUTE = "zen_route";

			public static readonly string SEVEN_ROUTE = "seven_route";

			public static readonly string YOOSUNG_ROUTE = "yoosung_route";

			public static readonly string JAEHEE_ROUTE = "jaehee_route";
		}

		/// <summary>
		/// Relative folder paths using forward slashes and no leading slash.
		/// </summary>
		public static class DIRECTORY
		{
			public static readonly string BGM = "Audio/Bgm";

			public static readonly string VN_VOICE = "Audio/Scenario";

			public static readonly string PHONE_VOICE = "Audio/Phone";

			/// <summary>
			/// FREE_TALK is the only path in this class that ends with "/". Joining it to a name
			/// with another "/" would double the separator, while the other paths need one added.
			/// </summary>
			public static readonly string FREE_TALK = "Audio/Freetalk/";

			public static readonly string BG_TEXTURE = "Texture/Background";

			public static readonly string CG_TEXTURE = "Texture/CinematicGraphic";

			public static readonly string PROFILE_TEXTURE = "Texture/MemberProfile";
		}

		/// <summary>
		/// These paths sit directly on ASSET_BUNDLE rather than in DIRECTORY, so callers read them
		/// as ASSET_BUNDLE.GUEST, ASSET_BUNDLE.SFX and so on.
		/// </summary>
		public static readonly string GUEST = "Texture/guest";

		public static readonly string SFX = "Audio/sfx";

		public static readonly string PARTY_VOICES = "Audio/partyvoice";

		/// <summary>
		/// All seven text paths share the "Text/" prefix and, like the DIRECTORY entries, have no
		/// trailing slash.
		/// </summary>
		public static readonly string TEXT_BRIDGE = "Text/bridgefile";

		public static readonly string TEXT_PARTY = "Text/party";

		public static readonly string TEXT_PHONE = "Text/phone";

		public static readonly string TEXT_PROFILE = "Text/profile";

		public static readonly string TEXT_SCENARIO = "Text/scenario";

		public static readonly string TEXT_MESSAGES = "Text/text";

		public static readonly string TEXT_FREETALK = "Text/freetalk";

		/// <summary>
		/// Both suffixes begin with an underscore, so plain concatenation gives a finished name:
		/// TEXT_SCENARIO + LANGUAGE_KO yields "Text/scenario_ko". Only these two languages are
		/// defined here.
		/// </summary>
		public static readonly string LANGUAGE_KO = "_ko";

		public static readonly string LANGUAGE_EN = "_en";

		/// <summary>
		/// Of V_SECRET_ENDINGS this lists v_2, v_3, v_4, v_6 and v_7 but not v_1 or v_5, and of
		/// U_SECRET_ENDINGS u_2, u_3, u_5, u_6 and u_7 but not u_1 or u_4. Every after-ending and
		/// party-day name here except "yge_1_v" has a counterpart in CG_BUNBLES with "_img"
		/// appended; for example "hge_0_v" maps to "hge_0_v_img" under JUMIN_ROUTE. "p" and "p_new"
		/// also appear in IGNORE_VN.
		/// </summary>
		public static readonly List<string> NEED_IMG = new List<string>
		{
			"p",
			"p_0",
			"p_1",
			"p_new",
			"jne_0_v",
			"jge_0_v",
			"jae_0",
			"hne_0_v",
			"hge_0_v",
			"hae_0",
			"gne_0_v",
			"gge_0_v",
			"gae_0",
			"sne_0_v",
			"sge_0_v",
			"sae_0",
			"yne_0_v",
			"yge_0_v",
			"yge_1_v",
			"yae_0",
			"v_2",
			"v_3",
			"v_4",
			"v_6",
			"v_7",
			"u_2",
			"u_3",
			"u_5",
			"u_6",
			"u_7"
		};

		/// <summary>
		/// The collection initializer calls Add for each pair, so a repeated key throws
		/// ArgumentException while the type initializes. That surfaces as
		/// TypeInitializationException on the first access to any ASSET_BUNDLE field. All nine keys
		/// are present, with 5, 7, 7 and 10 names in the ending groups and 27, 16, 22, 10 and 11 in
		/// the five routes. Every route name ends in "_v".
		/// </summary>
		public static readonly Dictionary<string, List<string>> VOICE_SCENARIO_BUNBLES = new Dictionary<string, List<string>>
		{
			{
				VOICE_BUNBLE_NAMES.AFTER_ENDINGS,
				new List<string>
				{
					"hae_0",
					"gae_0",
					"sae_0",
					"yae_0",
					"jae_0"
				}
			},
			{
				VOICE_BUNBLE_NAMES.V_SECRET_ENDINGS,
				new List<string>
				{
					"v_1",
					"v_2",
					"v_3",
					"v_4",
					"v_5",
					"v_6",
					"v_7"
				}
			},
			{
				VOICE_BUNBLE_NAMES.U_SECRET_ENDINGS,
				new List<string>
				{
					"u_1",
					"u_2",
					"u_3",
					"u_4",
					"u_5",
					"u_6",
					"u_7"
				}
			},
			{
				VOICE_BUNBLE_NAMES.PARTY_DAY_ENDINGS,
				new List<string>
				{
					"hge_0_v",
					"hne_0_v",
					"gge_0_v",
					"gne_0_v",
					"sge_0_v",
					"sne_0_v",
					"yge_0_v",
					"yne_0_v",
					"jge_0_v",
					"jne_0_v"
				}
			},
			{
				VOICE_BUNBLE_NAMES.JUMIN_ROUTE,
				new List<string>
				{
					"ha2b_8_v",
					"ha2rb_9_v",
					"ha3b_9_v",
					"hp1b_3_v",
					"hp1rb_3_v",
					"hp11_3_v",
					"hp11_9_v",
					"hp12_3_v",
					"hp12_5_v",
					"hp12_6_v",
					"hp12_9_v",
					"hp13_1_v",
					"hp13_3_v",
					"hp13_4_v",
					"hp13_6_v",
					"hp13_8_v",
					"hp13_10_v",
					"hp21_2_v",
					"hp21_3_v",
					"hp21_5_v",
					"hp22_5_v",
					"hp22_6_v",
					"hp23_1_v",
					"hp23_6_v",
					"hp23_7_v",
					"hp23_9_v",
					"hp23_10_v"
				}
			},
			{
				VOICE_BUNBLE_NAMES.ZEN_ROUTE,
				new List<string>
				{
					"ga2rb_7_v",
					"ga3b_7_v",
					"gp1b_9_v",
					"gp1b_10_v",
					"gp1rb_9_v",
					"gp1rb_10_v",
					"gp2b_5_v",
					"gp2b_6_v",
					"gp2b_7_v",
					"gp13_3_v",
					"gp13_10_v",
					"gp21_3_v",
					"gp21_4_v",
					"gp21_6_v",
					"gp21_8_v",
					"gp21_11_v"
				}
			},
			{
				VOICE_BUNBLE_NAMES.SEVEN_ROUTE,
				new List<string>
				{
					"sa1b_9_v",
					"sa1b_10_v",
					"sa1rb_9_v",
					"sa2rb_5_v",
					"sa3b_5_v",
					"sp2b_5_v",
					"sp11_1_v",
					"sp12_3_v",
					"sp12_7_v",
					"sp12_10_v",
					"sp13_4_v",
					"sp13_5_v",
					"sp13_7_v",
					"sp21_6_v",
					"sp21_10_v",
					"sp21_11_v",
					"sp22_4_v",
					"sp22_11_v",
					"sp23_2_v",
					"sp23_6_v",
					"sp23_9_v",
					"sp23_11_v"
				}
			},
			{
				VOICE_BUNBLE_NAMES.YOOSUNG_ROUTE,
				new List<string>
				{
					"ya2rb_0_v",
					"yp1b_10_v",
					"yp1b_11_v",
					"yp1rb_7_v",
					"yp2b_10_v",
					"yp3b_5_v",
					"yp3b_6_v",
					"yp22_3_v",
					"yp22_8_v",
					"yp23_9_v"
				}
			},
			{
				VOICE_BUNBLE_NAMES.JAEHEE_ROUTE,
				new List<string>
				{
					"ja1rb_0_v",
					"jp1b_9_v",
					"jp1b_10_v",
					"jp1b_11_v",
					"jp2b_9_v",
					"jp2b_10_v",
					"jp2rb_8_v",
					"jp3b_8_v",
					"jp11_4_v",
					"jp12_9_v",
					"jp23_11_v"
				}
			}
		};

		/// <summary>
		/// Only the five route keys exist here. Indexing with AFTER_ENDINGS or a secret or
		/// party-day key throws KeyNotFoundException, so code looping over every VOICE_BUNBLE_NAMES
		/// value needs TryGetValue or ContainsKey. Each name has one shape: the route letter,
		/// digits or "b" plus a digit, then "c" or "r", two underscore-separated numbers, and a
		/// final letter from h, g, s, y or j, as in "h11c_3_6_h".
		/// </summary>
		public static readonly Dictionary<string, List<string>> VOICE_PHONE_BUNBLES = new Dictionary<string, List<string>>
		{
			{
				VOICE_BUNBLE_NAMES.JUMIN_ROUTE,
				new List<string>
				{
					"h11c_3_6_h",
					"h11c_4_7_j",
					"h11c_5_8_g",
					"h11c_7_9_h",
					"h11c_8_10_s",
					"h11c_9_11_y",
					"h11c_10_11_h",
					"h11r_3_5_y",
					"h11r_4_6_h",
					"h11r_7_9_g",
					"h11r_8_9_h",
					"h11r_11_11_h",
					"h12c_2_4_j",
					"h12c_3_5_y",
					"h12c_4_6_h",
					"h12c_5_8_g",
					"h12c_9_11_h",
					"h12c_9_11_j",
					"h12c_9_11_s",
					"h12r_3_4_h",
					"h12r_5_8_s",
					"h12r_6_8_j",
					"h12r_7_9_h",
					"h12r_8_10_g",
					"h13c_3_5_j",
					"h13c_4_6_h",
					"h13c_4_6_y",
					"h13c_5_8_g",
					"h13c_8_10_y",
					"h13c_9_11_j",
					"h13c_10_11_g",
					"h13r_1_2_g",
					"h13r_3_4_h",
					"h13r_5_8_s",
					"h13r_6_8_h",
					"h13r_7_8_j",
					"h21c_1_2_h",
					"h21c_2_4_g",
					"h21c_3_5_j",
					"h21c_6_7_h",
					"h21c_6_8_y",
					"h21c_8_11_g",
					"h21c_8_11_j",
					"h21c_9_10_h",
					"h21c_10_11_s",
					"h21r_3_4_h",
					"h21r_6_7_h",
					"h21r_11_11_g",
					"h22c_1_2_j",
					"h22c_2_3_h",
					"h22c_3_4_s",
					"h22c_4_5_h",
					"h22c_5_7_g",
					"h22c_6_8_j",
					"h22c_6_9_h",
					"h22c_8_11_y",
					"h22r_3_4_h",
					"h22r_4_4_y",
					"h22r_6_8_h",
					"h22r_9_11_s",
					"h23c_1_2_h",
					"h23c_1_11_s",
					"h23c_3_5_h",
					"h23c_5_8_g",
					"h23c_6_8_h",
					"h23c_10_11_h",
					"h23r_3_5_y",
					"h23r_5_7_h",
					"h23r_8_8_h",
					"h23r_10_11_h",
					"h24r_1_1_h"
				}
			},
			{
				VOICE_BUNBLE_NAMES.ZEN_ROUTE,
				new List<string>
				{
					"g11c_1_4_g",
					"g11c_5_7_g",
					"g11c_6_9_h",
					"g11c_8_11_g",
					"g11c_8_11_y",
					"g11c_9_11_j",
					"g11r_3_5_s",
					"g11r_4_6_g",
					"g11r_7_8_g",
					"g11r_9_11_g",
					"g11r_10_11_y",
					"g12c_1_3_g",
					"g12c_3_8_j",
					"g12c_3_11_h",
					"g12c_6_8_g",
					"g12c_8_11_g",
					"g12c_8_11_y",
					"g12r_4_6_y",
					"g12r_5_7_g",
					"g12r_8_10_g",
					"g12r_9_11_h",
					"g13c_1_2_g",
					"g13c_3_4_g",
					"g13c_4_9_y",
					"g13c_5_5_g",
					"g13c_6_8_h",
					"g13c_6_8_j",
					"g13c_9_11_g",
					"g13r_3_4_g",
					"g13r_5_8_s",
					"g13r_6_8_h",
					"g13r_7_10_j",
					"g13r_10_11_g",
					"g21c_1_2_g",
					"g21c_1_2_j",
					"g21c_3_4_g",
					"g21c_5_7_g",
					"g21c_5_8_h",
					"g21c_8_11_y",
					"g21c_10_11_g",
					"g21r_3_4_g",
					"g21r_5_7_g",
					"g21r_6_8_y",
					"g21r_9_11_h",
					"g21r_10_11_g",
					"g22c_1_6_y",
					"g22c_1_7_j",
					"g22c_7_9_g",
					"g22c_8_11_h",
					"g22c_10_11_g",
					"g22r_3_4_g",
					"g22r_4_7_h",
					"g22r_8_10_g",
					"g22r_9_11_j",
					"g22r_11_11_g",
					"g23c_2_5_s",
					"g23c_2_6_h",
					"g23c_3_6_g",
					"g23c_3_6_j",
					"g23c_4_6_y",
					"g23c_8_11_g",
					"g23c_9_11_y",
					"g23c_10_11_h",
					"g23c_10_11_j",
					"g23r_1_2_g",
					"g23r_3_5_y",
					"g23r_4_6_g",
					"g23r_8_10_j",
					"g23r_9_10_h",
					"g23r_11_11_g",
					"g24r_1_1_g",
					"gb2c_6_6_g",
					"gb2r_6_7_j"
				}
			},
			{
				VOICE_BUNBLE_NAMES.SEVEN_ROUTE,
				new List<string>
				{
					"s11c_1_4_s",
					"s11c_1_11_j",
					"s11c_5_7_s",
					"s11c_8_9_s",
					"s11c_8_9_y",
					"s11c_10_11_s",
					"s11r_3_4_s",
					"s11r_4_6_h",
					"s11r_5_7_s",
					"s11r_8_10_s",
					"s11r_9_11_y",
					"s12c_1_2_s",
					"s12c_3_5_s",
					"s12c_5_7_j",
					"s12c_6_8_s",
					"s12c_6_8_y",
					"s12c_9_11_s",
					"s12r_3_5_g",
					"s12r_4_6_s",
					"s12r_8_9_s",
					"s12r_9_11_h",
					"s12r_10_11_s",
					"s13c_1_2_s",
					"s13c_2_9_g",
					"s13c_3_5_h",
					"s13c_3_5_s",
					"s13c_6_6_s",
					"s13c_7_8_s",
					"s13c_9_10_y",
					"s13c_9_11_j",
					"s13c_10_11_s",
					"s13r_4_4_s",
					"s13r_5_5_s",
					"s13r_6_8_h",
					"s13r_7_8_s",
					"s21c_1_2_g",
					"s21c_1_3_s",
					"s21c_3_6_y",
					"s21c_5_6_s",
					"s21c_7_7_s",
					"s21c_8_11_s",
					"s21c_9_11_h",
					"s21r_3_5_j",
					"s21r_4_4_y",
					"s21r_6_7_s",
					"s21r_7_9_g",
					"s21r_9_11_y",
					"s22c_1_1_s",
					"s22c_1_7_h",
					"s22c_4_6_s",
					"s22c_4_7_y",
					"s22c_7_8_s",
					"s22c_9_10_g",
					"s22c_9_11_s",
					"s22r_5_5_s",
					"s22r_6_7_j",
					"s22r_9_11_y",
					"s22r_10_11_s",
					"s22r_11_11_g",
					"s23c_1_1_s",
					"s23c_1_3_g",
					"s23c_2_2_s",
					"s23c_3_5_h",
					"s23c_3_5_j",
					"s23c_3_5_y",
					"s23c_4_4_s",
					"s23c_4_5_g",
					"s23c_6_7_g",
					"s23c_6_8_h",
					"s23c_6_8_j",
					"s23c_6_8_y",
					"s23c_9_11_s",
					"s23c_10_11_g",
					"s23c_10_11_h",
					"s23c_10_11_j",
					"s23c_11_11_y",
					"s23r_3_3_h",
					"s23r_11_11_g",
					"s24c_1_1_g",
					"s24c_1_1_h",
					"s24c_1_1_j",
					"s24c_1_1_s",
					"s24c_1_1_y",
					"s24r_1_1_s",
					"sb1r_9_9_s"
				}
			},
			{
				VOICE_BUNBLE_NAMES.YOOSUNG_ROUTE,
				new List<string>
				{
					"y11c_1_2_y",
					"y11c_1_3_g",
					"y11c_2_7_h",
					"y11c_3_5_y",
					"y11c_6_8_y",
					"y11c_7_10_g",
					"y11c_9_11_j",
					"y11c_10_11_y",
					"y11r_3_5_y",
					"y11r_6_8_y",
					"y11r_8_11_g",
					"y11r_9_11_y",
					"y12c_2_4_y",
					"y12c_3_6_h",
					"y12c_5_7_j",
					"y12c_5_8_y",
					"y12c_7_8_g",
					"y12c_9_10_y",
					"y12r_2_5_s",
					"y12r_3_4_y",
					"y12r_5_8_y",
					"y12r_9_11_y",
					"y12r_11_11_g",
					"y13c_1_3_h",
					"y13c_3_3_y",
					"y13c_4_6_y",
					"y13c_7_8_y",
					"y13c_9_11_j",
					"y13c_9_11_s",
					"y13c_9_11_y",
					"y13c_10_11_h",
					"y13r_1_2_y",
					"y13r_3_6_y",
					"y13r_5_5_h",
					"y13r_6_7_g",
					"y13r_9_9_y",
					"y13r_11_11_s",
					"y21c_1_2_y",
					"y21c_3_5_y",
					"y21c_3_7_j",
					"y21c_4_9_g",
					"y21c_6_7_y",
					"y21c_8_11_y",
					"y21c_10_11_h",
					"y21r_3_5_j",
					"y21r_4_6_y",
					"y21r_6_8_s",
					"y21r_8_9_h",
					"y22c_1_2_y",
					"y22c_3_4_y",
					"y22c_4_6_g",
					"y22c_5_7_y",
					"y22c_6_9_j",
					"y22c_6_9_s",
					"y22c_8_9_y",
					"y22r_1_2_y",
					"y22r_3_4_g",
					"y22r_4_5_y",
					"y22r_7_9_y",
					"y23c_1_3_g",
					"y23c_1_3_y",
					"y23c_1_6_h",
					"y23c_4_4_y",
					"y23c_5_5_s",
					"y23c_8_10_y",
					"y23c_9_10_j",
					"y23r_1_3_y",
					"y23r_4_4_y",
					"y23r_7_9_y",
					"y23r_8_12_s",
					"y23r_9_9_g",
					"y24r_1_1_y",
					"yb1c_7_9_y",
					"yb1c_10_11_h",
					"yb1c_10_11_y",
					"yb1c_11_11_s",
					"yb1r_8_9_y",
					"yb1r_9_10_h",
					"yb1r_10_11_y",
					"yb1r_11_11_s",
					"yb2r_10_10_h"
				}
			},
			{
				VOICE_BUNBLE_NAMES.JAEHEE_ROUTE,
				new List<string>
				{
					"j11c_1_2_j",
					"j11c_3_6_j",
					"j11c_4_7_g",
					"j11c_5_7_y",
					"j11c_6_9_h",
					"j11c_7_9_j",
					"j11r_3_7_s",
					"j11r_4_6_j",
					"j11r_6_9_h",
					"j11r_8_9_j",
					"j11r_10_11_j",
					"j12c_1_2_j",
					"j12c_2_6_g",
					"j12c_3_6_h",
					"j12c_3_6_j",
					"j12c_4_6_y",
					"j12c_7_9_j",
					"j12c_9_11_y",
					"j12c_10_11_j",
					"j12r_3_5_g",
					"j12r_4_5_j",
					"j12r_6_7_j",
					"j12r_7_9_s",
					"j12r_8_9_j",
					"j12r_11_11_j",
					"j13c_1_2_j",
					"j13c_2_3_y",
					"j13c_3_5_h",
					"j13c_4_6_j",
					"j13c_7_8_j",
					"j13c_7_11_g",
					"j13c_10_11_j",
					"j13r_2_3_j",
					"j13r_5_6_j",
					"j13r_6_8_s",
					"j13r_7_9_h",
					"j13r_8_9_j",
					"j13r_10_11_g",
					"j21c_1_2_j",
					"j21c_4_5_g",
					"j21c_4_6_h",
					"j21c_5_7_j",
					"j21c_8_9_j",
					"j21c_8_10_y",
					"j21c_10_11_j",
					"j21r_3_5_s",
					"j21r_4_4_j",
					"j21r_5_7_y",
					"j21r_7_8_g",
					"j21r_10_11_g",
					"j22c_2_2_j",
					"j22c_3_6_h",
					"j22c_4_4_g",
					"j22c_4_4_j",
					"j22c_8_9_y",
					"j22c_9_11_j",
					"j22r_1_7_s",
					"j22r_3_4_j",
					"j22r_5_8_g",
					"j22r_7_9_h",
					"j22r_9_11_j",
					"j23c_1_3_j",
					"j23c_3_4_h",
					"j23c_4_6_j",
					"j23c_4_8_g",
					"j23c_5_8_y",
					"j23c_7_9_j",
					"j23c_9_11_h",
					"j23c_10_11_j",
					"j23r_2_3_j",
					"j23r_4_5_j",
					"j23r_5_6_h",
					"j23r_7_9_g",
					"j23r_9_11_j",
					"j23r_11_11_s",
					"j24r_1_1_j",
					"jb1r_9_9_j",
					"jb2r_9_9_h"
				}
			}
		};

		/// <summary>
		/// Six keys: AFTER_ENDINGS plus the five routes; the secret and party-day keys are absent.
		/// One name can sit under two keys: "hae_0_img" is stored under both AFTER_ENDINGS and
		/// JUMIN_ROUTE, as are the other four after-ending images under their routes. Code that
		/// merges several groups can therefore meet the same name twice. Bare names and "_img"
		/// forms are separate entries, as "g11_4" and "g11_4_img" show.
		/// </summary>
		public static readonly Dictionary<string, List<string>> CG_BUNBLES = new Dictionary<string, List<string>>
		{
			{
				VOICE_BUNBLE_NAMES.AFTER_ENDINGS,
				new List<string>
				{
					"hae_0_img",
					"gae_0_img",
					"sae_0_img",
					"yae_0_img",
					"jae_0_img"
				}
			},
			{
				VOICE_BUNBLE_NAMES.JUMIN_ROUTE,
				new List<string>
				{
					"h2b_8_v",
					"h3b_9_v",
					"h11_3",
					"h11_4",
					"h11_6",
					"h11_9_v",
					"h11_11",
					"h12_3",
					"h12_5",
					"h12_7",
					"h13_4_v",
					"h13_8",
					"h13_9",
					"h13_10_v",
					"h21_2_v",
					"h21_2",
					"h21_5_v",
					"h21_6",
					"h21_8_v",
					"h21_11_v",
					"h22_1",
					"h22_2_v",
					"h22_5",
					"h23_3",
					"hae_0_img",
					"hge_0_v_img",
					"hne_0_v_img"
				}
			},
			{
				VOICE_BUNBLE_NAMES.ZEN_ROUTE,
				new List<string>
				{
					"g2b_5_v",
					"g3b_7_v",
					"g11_2",
					"g11_4_img",
					"g11_4",
					"g11_10",
					"g12_4",
					"g12_6",
					"g12_7",
					"g12_9",
					"g12_10",
					"g12_11",
					"g13_2",
					"g13_3_v_img",
					"g13_3_v",
					"g13_5_v",
					"g13_5",
					"g13_6",
					"g13_9_v",
					"g13_10",
					"g21_1_v",
					"g21_2",
					"g21_3",
					"g21_4",
					"g21_5",
					"g21_6_v",
					"g21_7",
					"g21_9",
					"g22_2_v",
					"g22_5_v",
					"g22_6",
					"g22_7",
					"g22_9",
					"g22_10",
					"g23_1",
					"g23_2",
					"g23_7_v",
					"g23_10_v",
					"g26",
					"gae_0_img",
					"gge_0_v_img",
					"gne_0_v_img"
				}
			},
			{
				VOICE_BUNBLE_NAMES.SEVEN_ROUTE,
				new List<string>
				{
					"s1b_9_v",
					"s2b_4_v",
					"s11_1_v",
					"s11_3",
					"s11_4",
					"s11_7",
					"s12_1",
					"s12_3",
					"s12_9",
					"s13_2",
					"s13_3",
					"s13_9_v",
					"s21_3_v",
					"s21_6",
					"s21_8_v",
					"s21_8",
					"s21_10",
					"s22_1_v",
					"s22_2_v",
					"s22_4_v",
					"s22_7_v",
					"s22_8",
					"s22_9_v",
					"s22_10",
					"s23_2_v",
					"s23_5_v",
					"s23_5",
					"sae_0_img",
					"sge_0_v_img",
					"sne_0_v_img"
				}
			},
			{
				VOICE_BUNBLE_NAMES.YOOSUNG_ROUTE,
				new List<string>
				{
					"y1b_9",
					"y3b_6_v",
					"y11_1",
					"y11_3",
					"y11_5",
					"y11_6",
					"y11_7",
					"y11_10",
					"y11_11",
					"y12_2",
					"y12_3",
					"y12_4",
					"y12_6",
					"y12_11",
					"y13_1",
					"y13_5",
					"y13_6",
					"y13_9",
					"y13_10",
					"y13_11",
					"y21_3",
					"y21_7",
					"y21_9_v",
					"y21_9",
					"y21_11",
					"y22_1_v",
					"y22_1",
					"y22_2",
					"y22_8",
					"y23_7",
					"y23_9_v",
					"yae_0_img",
					"yge_0_v_img",
					"yne_0_v_img"
				}
			},
			{
				VOICE_BUNBLE_NAMES.JAEHEE_ROUTE,
				new List<string>
				{
					"j3b_8_v",
					"j11_2",
					"j11_3",
					"j11_5",
					"j11_9",
					"j11_11",
					"j12_7",
					"j12_11",
					"j13_2",
					"j13_3_v",
					"j13_4",
					"j13_7_v",
					"j13_9",
					"j13_11",
					"j21_1",
					"j21_2",
					"j21_3",
					"j21_5",
					"j21_6",
					"j21_7",
					"j21_8_v",
					"j21_10",
					"j22_2",
					"j22_5",
					"j22_8",
					"j22_10",
					"j23_4",
					"j23_6",
					"j23_7",
					"j23_10_v",
					"jae_0_img",
					"jge_0_v_img",
					"jne_0_v_img"
				}
			}
		};
	}
}
