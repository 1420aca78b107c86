/*
 * Maps chat image command keys to photo album image names, one dictionary per album type, with
 * LIST_MAP choosing the dictionary. A lookup takes two steps: LIST_MAP by a
 * Constants.PHOTO_ALBUM.TYPE value, then the chosen map by command key; for example, the JUMIN
 * type and h03 give c12_3. Each map is built once, when its static class is first used, and is
 * then shared for the life of the program.
 */
using System.Collections.Generic;

namespace Mystic.Config.Images
{
	public static class CHAT
	{
		public static class COMMAND
		{
			public static class IMG
			{
				/// <summary>
				/// Each value is read from a nested class's MAP field, and reading it runs that
				/// class's own static initializer first, so no entry here is null whatever order
				/// the classes appear in. The initializer calls Add, so two equal PHOTO_ALBUM.TYPE
				/// values would make it throw and leave the class unusable. readonly fixes only the
				/// reference: entries can still be added or removed at run time.
				/// </summary>
				public static readonly Dictionary<string ,Dictionary<string, string>> LIST_MAP = new Dictionary<string, Dictionary<string, string>>()
				{
                    { Constants.PHOTO_ALBUM.TYPE.JUMIN, JUMIN.MAP },
					{ Constants.PHOTO_ALBUM.TYPE.ZEN, ZEN.MAP },
					{ Constants.PHOTO_ALBUM.TYPE.SEVEN, SEVEN.MAP },
					{ Constants.PHOTO_ALBUM.TYPE.YOOSUNG, YOOSUNG.MAP },
					{ Constants.PHOTO_ALBUM.TYPE.JAEHEE, JAEHEE.MAP },
					{ Constants.PHOTO_ALBUM.TYPE.V, V.MAP },
					{ Constants.PHOTO_ALBUM.TYPE.COMMON, COMMON.MAP }
				};

				public static class COMMON
				{
					/// <summary>
					/// Keys must be unique within one map, because a duplicate makes Add throw when
					/// the class is initialized; values may repeat, as c10 and c28 both give c23_5,
					/// and c36 and c39 both give c22_1. A missing key makes the indexer throw
					/// KeyNotFoundException, while TryGetValue returns false.
					/// </summary>
					public static readonly Dictionary<string, string> MAP = new Dictionary<string, string>()
					{
						{ "c02", "fd_15" },
						{ "c03", "c11_1" },
						{ "c04", "c11_5" },
						{ "c05", "c12_10" },
						{ "c06", "c13_2" },
						{ "c07", "y11_10" },
						{ "c08", "y12_2" },
						{ "c09", "y12_3" },
						{ "c10", "c23_5" },
						{ "c11", "c22_11" },
						{ "c12", "y13_9" },
						{ "c13", "y13_11" },
						{ "c14", "g12_7" },
						{ "c15", "y21_11" },
						{ "c16", "y21_7" },
						{ "c17", "g21_9" },
						{ "c18", "j11_3" },
						{ "c19", "j11_11" },
						{ "c20", "j11_2" },
						{ "c21", "j21_5" },
						{ "c22", "j21_6" },
						{ "c23", "j21_10" },
						{ "c24", "j21_7" },
						{ "c25", "j23_4" },
						{ "c26", "j23_7" },
						{ "c27", "g11_2" },
						{ "c28", "c23_5" },
						{ "c29", "g12_6" },
						{ "c30", "g12_11" },
						{ "c31", "g13_6" },
						{ "c32", "g22_6" },
						{ "c33", "g22_7" },
						{ "c34", "g22_9" },
						{ "c35", "g21_3" },
						{ "c36", "c22_1" },
						{ "c37", "c22_6" },
						{ "c38", "c22_9" },
						{ "c39", "c22_1" },
						{ "c40", "h11_6" },
						{ "c41", "h11_11" },
						{ "c42", "h12_7" },
						{ "c43", "h13_9" },
						{ "c44", "h22_1" },
						{ "c45", "h22_5" },
						{ "c46", "g23_1" },
						{ "c47", "s12_1" },
						{ "c48", "s13_2" },
						{ "c49", "s13_3" },
						{ "c50", "s22_10" },
						{ "c51", "s21_10" },
						{ "cg37", "s21_8_v" },
						{ "u1", "p_0_img" },
						{ "seran05", "u_7_img" }
					};
				}

				public static class JUMIN
				{
					/// <summary>
					/// Every character map, like V with c01, sends its first command to p_1_img,
					/// while COMMON sends u1 to p_0_img. Several keys here share one image, as
					/// cg27, cg27_1 and cg33 all give h21_5_v, and jumin_bad gives h3b_9_v, the
					/// same string as an entry of EXTRA_BUNDLE_NAME_SWAP.AFTER_SWAP.
					/// </summary>
					public static readonly Dictionary<string, string> MAP = new Dictionary<string, string>()
					{
						{ "h01", "p_1_img" },
						{ "h02", "fd_5" },
						{ "h03", "c12_3" },
						{ "h04", "c11_6" },
						{ "h05", "fd_14" },
						{ "h06", "c13_11" },
						{ "h07", "y22_1" },
						{ "h08", "y22_8" },
						{ "h09", "c23_9" },
						{ "h10", "g11_4_img" },
						{ "h11", "g12_10" },
						{ "h12", "c22_7" },
						{ "h13", "c22_5" },
						{ "h14", "c23_3" },
						{ "h15", "h11_4" },
						{ "h16", "h13_8" },
						{ "h17", "h21_6" },
						{ "cg10", "j23_10_v" },
						{ "cg23", "h11_9_v"},
						{ "cg24", "h13_4_v"},
						{ "cg33", "h21_5_v"},
						{ "cg25", "h13_10_v"},
						{ "cg26", "h21_2_v"},
						{ "cg27", "h21_5_v"},
						{ "cg27_1", "h21_5_v"},
						{ "cg28", "h21_8_v"},
						{ "cg29", "h21_11_v"},
						{ "cg30", "h22_2_v"},
						{ "cg31", "hge_0_v_img"},
						{ "cg32", "hae_0_img"},
						{ "jaehee_bad", "j3b_8_v"},
						{ "jumin_bad", "h3b_9_v"},
						{ "jumin_normal_end", "hne_0_v_img"}
					};
				}

				public static class ZEN
				{
					/// <summary>
					/// Keys with a _1 suffix give the same image as their base key, for example
					/// cg17 and cg17_1 both give g13_9_v; g26 maps to itself, and gen_bad holds
					/// g3b_7_v, which also appears in AFTER_SWAP.
					/// </summary>
					public static readonly Dictionary<string, string> MAP = new Dictionary<string, string>()
					{
						{ "g01", "p_1_img" },
						{ "g02", "fd_10" },
						{ "g03", "c11_9" },
						{ "g04", "fd_17" },
						{ "g05", "c11_2" },
						{ "g06", "c11_2" },
						{ "g07", "c11_7" },
						{ "g08", "c11_9" },
						{ "g09", "h21_2" },
						{ "g10", "c12_5" },
						{ "g11", "h12_5" },
						{ "g12", "c12_10" },
						{ "g13", "c12_11" },
						{ "g14", "c13_7" },
						{ "g15", "g12_4" },
						{ "g16", "y12_4" },
						{ "g17", "g21_7" },
						{ "g18", "j13_2" },
						{ "g19", "g11_2" },
						{ "g20", "g11_10" },
						{ "g21", "g12_4" },
						{ "g22", "g12_9" },
						{ "g23", "g22_10" },
						{ "g24", "g21_2" },
						{ "g25", "s11_7" },
						{ "g26", "g26" },
						{ "cg15", "g13_3_v" },
						{ "cg16", "g13_5_v" },
						{ "cg17", "g13_9_v" },
						{ "cg17_1", "g13_9_v" },
						{ "cg18", "g21_6_v" },
						{ "cg19", "g22_2_v" },
						{ "cg19_1", "g22_2_v" },
						{ "cg20", "g22_5_v" },
						{ "cg20_1", "g22_5_v" },
						{ "cg21", "g23_7_v" },
						{ "cg22", "g23_10_v" },
						{ "cg22_1", "g23_10_v" },
						{ "cg46", "gge_0_v_img" },
						{ "cg47", "gge_0_v_img" },
						{ "cg48", "gae_0_img" },
						{ "cg48_1", "gae_0_img" },
						{ "gen_bad", "g3b_7_v" },
						{ "gen_normal_end", "gne_0_v_img" },
					};
				}

				public static class SEVEN
				{
					/// <summary>
					/// Holds seran01 to seran04 while seran05 sits in COMMON, so the album type
					/// chosen in LIST_MAP decides whether such a key is found; seven_bad holds
					/// s2b_4_v, which also appears in AFTER_SWAP.
					/// </summary>
					public static readonly Dictionary<string, string> MAP = new Dictionary<string, string>()
					{
						{ "s01", "p_1_img" },
						{ "s02", "c23_5" },
						{ "s03", "c23_7" },
						{ "s04", "fd_11" },
						{ "s05", "c23_3" },
						{ "s06", "c13_11" },
						{ "s07", "g21_5" },
						{ "s08", "y13_1" },
						{ "s09", "y22_2" },
						{ "s10", "c21_4" },
						{ "s11", "j21_1" },
						{ "s12", "c21_4" },
						{ "s13", "c21_6" },
						{ "s14", "c21_9" },
						{ "s15", "c22_3" },
						{ "s16", "c23_2" },
						{ "s17", "s11_4" },
						{ "s18", "s12_3" },
						{ "s19", "s23_5" },
						{ "cg34", "s13_9_v" },
						{ "cg35", "s21_3_v" },
						{ "cg36", "s21_8_v" },
						{ "cg38", "s22_1_v" },
						{ "cg39", "s22_2_v" },
						{ "cg40", "s22_4_v" },
						{ "cg40_1", "s22_4_v" },
						{ "cg41", "s22_4_v" },
						{ "cg42_2", "s22_7_v" },
						{ "cg44", "s23_2_v" },
						{ "cg49", "sge_0_v_img" },
						{ "cg49_1", "sge_0_v_img" },
						{ "cg50", "sae_0_img" },
						{ "seven_bad", "s2b_4_v" },
						{ "seven_normal_end", "sne_0_v_img" },
						{ "secret05", "v_6_img" },
						{ "secret05_1", "v_6_img" },
						{ "seran01", "u_3_img" },
						{ "seran02", "u_5_img" },
						{ "seran03", "u_6_img" },
						{ "seran03_1", "u_6_img" },
						{ "seran04", "u_6_img" }
					};
				}

				public static class YOOSUNG
				{
					/// <summary>
					/// Several commands share one image, as y18, y19 and y20 all give y21_3, so a
					/// value alone does not identify the command that produced it.
					/// </summary>
					public static readonly Dictionary<string, string> MAP = new Dictionary<string, string>()
					{
						{ "y01", "p_1_img" },
						{ "y02", "fd_4" },
						{ "y03", "c11_3" },
						{ "y04", "c12_2" },
						{ "y05", "c23_8" },
						{ "y06", "c12_5" },
						{ "y07", "c12_8" },
						{ "y08", "c13_4" },
						{ "y09", "c13_9" },
						{ "y10", "y11_1" },
						{ "y11", "y11_3" },
						{ "y12", "y11_11" },
						{ "y13", "y11_11" },
						{ "y14", "y11_6" },
						{ "y15",  "y11_6" },
						{ "y16", "j22_10" },
						{ "y17", "y13_10" },
						{ "y18", "y21_3" },
						{ "y19", "y21_3" },
						{ "y20", "y21_3" },
						{ "y21", "y23_7" },
						{ "y22", "j13_4" },
						{ "y23", "c21_5" },
						{ "y24", "s12_9" },
						{ "cg03", "y22_1_v" },
						{ "cg05", "yge_1_v_img" },
						{ "cg06", "yge_1_v_img" },
						{ "cg14", "yae_0_img" },
						{ "yoosung_bad", "y3b_6_v" },
						{ "yoosung_normal_end", "yne_0_v_img" }
					};
				}

				public static class JAEHEE
				{
					/// <summary>
					/// Entry order in the initializer has no effect on lookups, so listing cg09_1
					/// before cg09 changes nothing; both give j21_8_v.
					/// </summary>
					public static readonly Dictionary<string, string> MAP = new Dictionary<string, string>()
					{
						{ "j01", "p_1_img" },
						{ "j02", "fd_14" },
						{ "j03", "c13_3" },
						{ "j04", "c13_6" },
						{ "j05", "y13_6" },
						{ "j06", "j11_9" },
						{ "j07", "j12_11" },
						{ "j08", "j13_11" },
						{ "j09", "j21_3" },
						{ "j10", "j22_5" },
						{ "j11", "j23_6" },
						{ "j12", "j13_9" },
						{ "j13", "j21_10" },
						{ "cg07", "j13_7_v" },
						{ "cg08", "j13_3_v" },
						{ "cg09_1", "j21_8_v" },
						{ "cg09", "j21_8_v" },
						{ "cg11", "jge_0_v_img" },
						{ "cg12", "jge_0_v_img" },
						{ "cg13", "jae_0_img" },
						{ "jaehee_normal_end", "jne_0_v_img" }
					};
				}

				public static class V
				{
					/// <summary>
					/// Apart from c01, the keys here are cg and secret commands, so cg keys are
					/// split across maps by album type rather than by number; secret02_1,
					/// secret02_2 and secret03 give v_3_img, and secret06, secret07, secret07_1 and
					/// secret_final give v_7_img.
					/// </summary>
					public static readonly Dictionary<string, string> MAP = new Dictionary<string, string>()
					{
						{ "c01", "p_1_img" },
						{ "cg01", "y21_9_v" },
						{ "cg02", "y21_9_v" },
						{ "cg04", "y23_9_v" },
						{ "cg43", "s22_9_v" },
						{ "secret01", "v_2_img" },
						{ "secret02_1", "v_3_img" },
						{ "secret02_2", "v_3_img" },
						{ "secret03", "v_3_img" },
						{ "secret04", "v_4_img" },
						{ "secret06", "v_7_img" },
						{ "secret07_1", "v_7_img" },
						{ "secret07", "v_7_img" },
						{ "secret_final", "v_7_img" }
					};
				}
			}
		}
	}
}
