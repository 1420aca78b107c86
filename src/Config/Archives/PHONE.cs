/*
 * Holds three read-only lookup tables and one string value in a static class with no methods, so
 * every rule about them is kept by the data and by the code that reads it. NORMAL_SECTIONS and
 * LATE_SECTIONS map a slot key to a list of "start_end_letter" strings. UP_PATTERN maps a slot
 * key, then a letter, then a "start_end" text to a status word. The three tables share slot keys
 * and letters but hold different key sets: "gb2" and "yb1" are in LATE_SECTIONS but not
 * NORMAL_SECTIONS, and "g24" is absent from LATE_SECTIONS. All fields are built once, on the
 * class's first use.
 */
using System.Collections.Generic;

namespace Mystic.Config.Archives
{
	/// <summary>
	/// Every field is built by collection initializers, which call Add for each entry. A duplicate
	/// key in any Dictionary throws ArgumentException while the type initializes, and the caller
	/// sees a TypeInitializationException on the first touch of PHONE. After that the class stays
	/// unusable for the rest of the run. readonly fixes only the field references. The dictionaries
	/// and lists stay mutable, so any reader that edits them changes the data for every later
	/// reader.
	/// </summary>
	public static class PHONE
	{
		/// <summary>
		/// Because this is static readonly and not const, other assemblies read its value at run
		/// time instead of copying it in at compile time.
		/// </summary>
		public static readonly string ANSWERING_MACHINE = "up";

		/// <summary>
		/// Each list entry packs two numbers and a letter joined by underscores. For example,
		/// "7_9_g" under "c11" splits into 7, 9 and "g", and "3_3_g" under "c13" is a range of a
		/// single number. One key may repeat a letter with different ranges: "g11" has g at 4_6,
		/// 7_8 and 9_11. Ranges of different letters may overlap, such as "6_12_j" and "8_10_s"
		/// under "c13". Most ranges end by 11, but "fd" reaches 16 and "c13" and "y23" reach 12, so
		/// readers must not assume a fixed upper bound. Indexing an absent key such as "gb2" throws
		/// KeyNotFoundException; TryGetValue returns false instead.
		/// </summary>
		public static readonly Dictionary<string, List<string>> NORMAL_SECTIONS = new Dictionary<string, List<string>>()
		{
			{ "c11", new List<string>() { "5_6_j", "7_9_g", "10_11_y" } },
			{ "c12", new List<string>() { "3_4_g", "5_9_s", "10_11_h" } },
			{ "c13", new List<string>() { "3_3_g", "4_5_y", "6_12_j", "8_10_s" } },
			{ "c21", new List<string>() { "4_6_g", "6_7_h", "7_9_y", "8_10_s", "9_11_j" } },
			{ "c22", new List<string>() { "3_4_g", "4_6_h", "6_8_s", "9_11_j", "10_11_s" } },
			{ "c23", new List<string>() { "3_4_h", "4_6_g", "6_7_h", "8_10_s", "9_11_y" } },

			{ "fd", new List<string>() { "1_5_s", "7_11_j", "10_11_y", "12_14_h", "15_16_g" } },
			{ "g11", new List<string>() { "3_5_s", "4_6_g", "7_8_g", "9_11_g", "10_11_y" } },
			{ "g12", new List<string>() { "4_6_y", "5_7_g", "8_10_g", "9_11_h" } },
			{ "g13", new List<string>() { "3_4_g", "5_8_s", "6_8_h", "7_10_j", "10_11_g" } },
			{ "g21", new List<string>() { "3_4_g", "5_7_g", "6_8_y", "9_11_h", "10_11_g" } },
			{ "g22", new List<string>() { "3_4_g", "4_7_h", "8_10_g", "9_11_j", "11_11_g" } },
			{ "g23", new List<string>() { "1_2_g", "3_5_y", "4_6_g", "8_10_j", "9_10_h", "11_11_g" } },
			{ "g24", new List<string>() { "1_1_g" } },

			{ "h11", new List<string>() { "3_5_y", "4_6_h", "7_9_g", "8_9_h", "11_11_h" } },
			{ "h12", new List<string>() { "3_4_h", "5_8_s", "6_8_j", "7_9_h", "8_10_g" } },
			{ "h13", new List<string>() { "1_2_g", "3_4_h", "5_8_s", "6_8_h", "7_8_j" } },
			{ "h21", new List<string>() { "3_4_h", "6_7_h", "11_11_g" } },
			{ "h22", new List<string>() { "3_4_h", "4_4_y", "6_8_h", "9_11_s" } },
			{ "h23", new List<string>() { "3_5_y", "5_7_h", "8_8_h", "10_11_h" } },
			{ "h24", new List<string>() { "1_1_h" } },

			{ "j11", new List<string>() { "3_7_s", "4_6_j", "6_9_h", "8_9_j", "10_11_j" } },
			{ "j12", new List<string>() { "3_5_g", "4_5_j", "6_7_j", "7_9_s", "8_9_j", "11_11_j" } },
			{ "j13", new List<string>() { "2_3_j", "5_6_j", "6_8_s", "7_9_h", "8_9_j", "10_11_g" } },
			{ "j21", new List<string>() { "3_5_s", "4_4_j", "5_7_y", "7_8_g", "10_11_g" } },
			{ "j22", new List<string>() { "1_7_s", "3_4_j", "5_8_g", "7_9_h", "9_11_j" } },
			{ "j23", new List<string>() { "2_3_j", "4_5_j", "5_6_h", "7_9_g", "9_11_j", "11_11_s" } },
			{ "j24", new List<string>() { "1_1_j" } },

			{ "s11", new List<string>() { "3_4_s", "4_6_h", "5_7_s", "8_10_s", "9_11_y" } },
			{ "s12", new List<string>() { "3_5_g", "4_6_s", "8_9_s", "9_11_h", "10_11_s" } },
			{ "s13", new List<string>() { "4_4_s", "5_5_s", "6_8_h", "7_8_s" } },
			{ "s21", new List<string>() { "3_5_j", "4_4_y", "6_7_s", "7_9_g", "9_11_y" } },
			{ "s22", new List<string>() { "5_5_s", "6_7_j", "9_11_y", "10_11_s", "11_11_g" } },
			{ "s23", new List<string>() { "3_3_h", "11_11_g" } },
			{ "s24", new List<string>() { "1_1_s" } },

			{ "y11", new List<string>() { "3_5_y", "6_8_y", "8_11_g", "9_11_y" } },
			{ "y12", new List<string>() { "2_5_s", "3_4_y", "5_8_y", "9_11_y", "11_11_g" } },
			{ "y13", new List<string>() { "1_2_y", "3_6_y", "5_5_h", "6_7_g", "9_9_y", "11_11_s" } },
			{ "y21", new List<string>() { "3_5_j", "4_6_y", "6_8_s", "8_9_h" } },
			{ "y22", new List<string>() { "1_2_y", "3_4_g", "4_5_y", "7_9_y" } },
			{ "y23", new List<string>() { "1_3_y", "4_4_y", "7_9_y", "8_12_s", "9_9_g" } },
			{ "y24", new List<string>() { "1_1_y" } }
		};


		/// <summary>
		/// Uses the same "start_end_letter" format as NORMAL_SECTIONS, but the lists are longer and
		/// repeat letters more often. Under "s24" all five letters appear at "1_1", while
		/// NORMAL_SECTIONS lists only "1_1_s" there. "fd" reaches 17, as in "12_17_j", one past its
		/// top value in NORMAL_SECTIONS. The key set differs from NORMAL_SECTIONS: it adds "gb2"
		/// and "yb1" and lacks "g24", "h24", "j24" and "y24". A caller that takes a key from one
		/// table and looks it up here must handle a missing entry.
		/// </summary>
		public static readonly Dictionary<string, List<string>> LATE_SECTIONS = new Dictionary<string, List<string>>()
		{
			{ "c11", new List<string>() { "1_1_y", "1_2_g", "1_3_h", "1_3_j", "3_7_y", "4_7_h", "4_8_g", "5_7_j", "8_11_h", "8_11_y", "9_10_g", "9_11_j" } },
			{ "c12", new List<string>() { "1_2_h", "1_2_j", "3_4_y", "3_6_j", "5_6_g", "6_6_y", "7_11_y", "7_8_j", "8_11_h", "9_10_g", "9_11_j" } },
			{ "c13", new List<string>() { "2_3_y", "3_4_j", "3_5_h", "4_6_g", "5_6_y", "6_9_j", "7_9_h", "7_10_y", "9_11_g", "11_12_y", "11_12_j" } },
			{ "c21", new List<string>() { "1_2_h", "1_2_g", "1_1_y", "1_2_j", "4_7_y", "4_8_h", "6_9_g", "8_11_j", "9_11_h", "10_11_g" } },
			{ "c22", new List<string>() { "1_3_h", "3_7_g", "3_7_s", "4_6_j", "6_8_y", "7_8_g", "8_11_h" } },
			{ "c23", new List<string>() { "3_5_j", "4_6_y", "6_7_h", "6_11_g", "6_10_s", "9_11_h", "9_11_j" } },
			{ "fd", new List<string>() { "1_4_h", "1_2_g", "1_3_y", "5_11_h", "5_14_g", "5_9_y", "5_11_j", "12_15_y", "12_17_j", "13_17_h", "15_17_g", "16_17_y" } },
			{ "g11", new List<string>() { "1_4_g", "5_7_g", "6_9_h", "8_11_g", "8_11_y", "9_11_j" } },
			{ "g12", new List<string>() { "1_3_g", "3_11_h", "3_8_j", "6_8_g", "8_11_y", "8_11_g" } },
			{ "g13", new List<string>() { "1_2_g", "3_4_g", "4_9_y", "5_5_g", "6_8_h", "6_8_j", "9_11_g" } },
			{ "g21", new List<string>() { "1_2_j", "1_2_g", "3_4_g", "5_7_g", "5_8_h", "8_11_y", "10_11_g" } },
			{ "g22", new List<string>() { "1_6_y", "1_7_j", "7_9_g", "8_11_h", "10_11_g" } },
			{ "g23", new List<string>() { "2_6_h", "2_5_s", "3_6_g", "3_6_j", "4_6_y", "8_11_g", "9_11_y", "10_11_h", "10_11_j" } },
			{ "gb2", new List<string>() { "6_6_g" } },
			{ "h11", new List<string>() { "3_6_h", "4_7_j", "5_8_g", "7_9_h", "8_10_s", "9_11_y", "10_11_h" } },
			{ "h12", new List<string>() { "2_4_j", "3_5_y", "4_6_h", "5_8_g", "9_11_h", "9_11_s", "9_11_j" } },
			{ "h13", new List<string>() { "3_5_j", "4_6_h", "4_6_y", "5_8_g", "8_10_y", "9_11_j", "10_11_g" } },
			{ "h21", new List<string>() { "1_2_h", "2_4_g", "3_5_j", "6_8_y", "6_7_h", "8_11_g", "8_11_j", "9_10_h", "10_11_s" } },
			{ "h22", new List<string>() { "1_2_j", "2_3_h", "3_4_s", "4_5_h", "5_7_g", "6_9_h", "6_8_j", "8_11_y" } },
			{ "h23", new List<string>() { "1_2_h", "1_11_s", "3_5_h", "5_8_g", "6_8_h", "10_11_h" } },
			{ "j11", new List<string>() { "1_2_j", "3_6_j", "4_7_g", "5_7_y", "6_9_h", "7_9_j" } },
			{ "j12", new List<string>() { "1_2_j", "2_6_g", "3_6_h", "3_6_j", "4_6_y", "7_9_j", "9_11_y", "10_11_j" } },
			{ "j13", new List<string>() { "1_2_j", "2_3_y", "3_5_h", "4_6_j", "7_8_j", "7_11_g", "10_11_j" } },
			{ "j21", new List<string>() { "1_2_j", "4_5_g", "4_6_h", "5_7_j", "8_10_y", "8_9_j", "10_11_j" } },
			{ "j22", new List<string>() { "2_2_j", "3_6_h", "4_4_g", "4_4_j", "8_9_y", "9_11_j" } },
			{ "j23", new List<string>() { "1_3_j", "3_4_h", "4_6_j", "4_8_g", "5_8_y", "7_9_j", "9_11_h", "10_11_j" } },
			{ "s11", new List<string>() { "1_4_s", "1_11_j", "5_7_s", "8_9_s", "8_9_y", "10_11_s" } },
			{ "s12", new List<string>() { "1_2_s", "3_5_s", "5_7_j", "6_8_s", "6_8_y", "9_11_s" } },
			{ "s13", new List<string>() { "1_2_s", "2_9_g", "3_5_h", "3_5_s", "6_6_s", "7_8_s", "9_10_y", "9_11_j", "10_11_s" } },
			{ "s21", new List<string>() { "1_2_g", "1_3_s", "3_6_y", "5_6_s", "7_7_s", "8_11_s", "9_11_h" } },
			{ "s22", new List<string>() { "1_1_s", "1_7_h", "4_6_s", "4_7_y", "7_8_s", "9_10_g", "9_11_s" } },
			{ "s23", new List<string>() { "1_3_g", "1_1_s", "2_2_s", "3_5_h", "3_5_y", "3_5_j", "4_5_g", "4_4_s", "6_8_h", "6_7_g", "6_8_y", "6_8_j", "9_11_s", "10_11_h", "10_11_g", "10_11_j", "11_11_y" } },
			{ "s24", new List<string>() { "1_1_h", "1_1_g", "1_1_s", "1_1_y", "1_1_j" } },
			{ "y11", new List<string>() { "1_2_y", "1_3_g", "2_7_h", "3_5_y", "6_8_y", "7_10_j", "9_11_j", "10_11_y" } },
			{ "y12", new List<string>() { "2_4_y", "3_6_h", "5_8_y", "5_7_j", "7_8_g", "9_10_y" } },
			{ "y13", new List<string>() { "1_3_h", "3_3_y", "4_6_y", "7_8_y", "9_11_y", "9_11_s", "9_11_j", "10_11_h" } },
			{ "y21", new List<string>() { "1_2_y", "3_5_y", "3_7_j", "4_9_g", "6_7_y", "8_11_y", "10_11_h" } },
			{ "y22", new List<string>() { "1_2_y", "3_4_y", "4_6_g", "5_7_y", "6_9_s", "6_9_j", "8_9_y" } },
			{ "y23", new List<string>() { "1_3_y", "1_3_g", "1_6_h", "4_4_y", "5_5_s", "8_10_y", "9_10_j" } },
			{ "yb1", new List<string>() { "7_9_y", "10_11_y", "10_11_h", "11_11_s" } }
		};


		/// <summary>
		/// Has three levels: slot key, then letter, then a "start_end" text mapped to a status
		/// word. For most slot keys, each letter's ranges start at 1 and rise. For example, "c12"
		/// with "h" runs 1_2, 3_3, 4_5, 6_11, so the number 5 falls in "4_5" and yields
		/// "call_remote". Keys containing "b" cover only a narrow window: "jb1" covers only 9_11
		/// and "hb1" only 3_3. The inner keys are text, so finding the range that holds a number
		/// means scanning and parsing every key. Dictionary enumeration order is not part of its
		/// contract, so a scan should not depend on it.
		/// </summary>
		public static readonly Dictionary<string, Dictionary<string, Dictionary<string, string>>> UP_PATTERN = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>()
		{
			{ "fd",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_4", "jumin_rest" },
					{ "5_12", "jumin_work" },
					{ "13_17", "jumin_work_off" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "zen_exercise" },
					{ "3_4", "zen_sleep" },
					{ "5_14", "zen_work" },
					{ "15_17", "zen_exercise" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_17", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_3", "yoosung_game" },
					{ "4_4", "call_absent" },
					{ "5_9", "yoosung_school" },
					{ "10_11", "call_absent" },
					{ "12_15", "yoosung_game" },
					{ "16_17", "yoosung_sleep" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_4", "jaehee_work_off" },
					{ "5_11", "jaehee_work" },
					{ "12_17", "jaehee_work_off" }
				  }
				},
			  }
			},
			{ "c11",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_3", "jumin_rest" },
					{ "4_7", "jumin_work" },
					{ "8_11", "jumin_rest" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "zen_exercise" },
					{ "3_3", "zen_sleep" },
					{ "4_8", "zen_work" },
					{ "9_11", "zen_exercise" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "yoosung_game" },
					{ "2_2", "yoosung_sleep" },
					{ "3_7", "yoosung_school" },
					{ "8_11", "yoosung_game" }
				  }
				},
				{ "j",
			    new Dictionary<string, string>()
			    {
				  { "1_3", "jaehee_work_off" },
				  { "4_7", "jaehee_work" },
			 	  { "8_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "c12",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_3", "jumin_work" },
					{ "4_5", "call_remote" },
					{ "6_11", "jumin_work" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "zen_sleep" },
					{ "3_6", "zen_exercise" },
					{ "7_7", "zen_work" },
					{ "8_10", "zen_exercise" },
					{ "11_11", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "yoosung_game" },
					{ "2_4", "yoosung_school" },
					{ "5_5", "yoosung_game" },
					{ "6_6", "yoosung_school" },
					{ "7_11", "yoosung_game" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_8", "jaehee_work" },
					{ "9_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "c13",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "call_remote" },
					{ "3_5", "jumin_rest" },
					{ "6_6", "call_remote" },
					{ "7_9", "jumin_work" },
					{ "10_12", "jumin_rest" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_3", "zen_sleep" },
					{ "4_6", "zen_work" },
					{ "7_11", "zen_exercise" },
					{ "12_12", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_12", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "yoosung_game" },
					{ "2_3", "yoosung_sleep" },
					{ "4_4", "yoosung_game" },
					{ "5_10", "yoosung_school" },
					{ "11_12", "yoosung_game" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_8", "jaehee_work" },
					{ "9_12", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "y11",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "zen_sleep:jumin_rest" },
					{ "2_7", "jumin_work" },
					{ "8_11", "jumin_rest" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_3", "zen_sleep" },
					{ "4_6", "zen_exercise" },
					{ "7_11", "zen_work" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "yoosung_game" },
					{ "3_9", "yoosung_school" },
					{ "10_11", "yoosung_sleep" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "jaehee_work_off" },
					{ "2_8", "jaehee_work" },
					{ "9_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "y12",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_7", "jumin_work" },
					{ "8_11", "call_remote" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_3", "zen_sleep" },
					{ "4_6", "zen_exercise" },
					{ "7_8", "zen_work" },
					{ "9_10", "zen_exercise" },
					{ "11_11", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "yoosung_sleep" },
					{ "3_8", "yoosung_school" },
					{ "9_11", "yoosung_sleep" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_9", "jaehee_work" },
					{ "10_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "y13",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_3", "jumin_work" },
					{ "4_5", "call_remote" },
					{ "6_7", "jumin_work" },
					{ "8_11", "jumin_rest" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "zen_sleep" },
					{ "3_7", "zen_work" },
					{ "8_11", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "yoosung_sleep" },
					{ "3_6", "yoosung_school" },
					{ "7_11", "call_absent" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_8", "jaehee_work" },
					{ "9_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "yb1",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "7_7", "jumin_work" },
					{ "8_11", "jumin_rest" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "7_7", "zen_work" },
					{ "8_11", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "7_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "7_11", "call_absent" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "7_8", "jaehee_work" },
					{ "9_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "y21",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_9", "jumin_work" },
					{ "10_11", "jumin_rest" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "zen_sleep" },
					{ "3_5", "zen_exercise" },
					{ "6_10", "zen_work" },
					{ "11_11", "call_absent" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "yoosung_sleep" },
					{ "3_7", "yoosung_school" },
					{ "8_9", "call_absent" },
					{ "10_11", "yoosung_sleep" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_9", "jaehee_work" },
					{ "10_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "yb2",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "9_9", "jumin_work" },
					{ "10_10", "jumin_rest" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "9_10", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "9_10", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "9_10", "call_absent" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "9_10", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "y22",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_6", "jumin_work" },
					{ "7_9", "jumin_work_off" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "call_absent" },
					{ "3_6", "zen_work" },
					{ "7_9", "call_absent" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_9", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_9", "call_absent" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_6", "jaehee_work" },
					{ "7_9", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "y23",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_4", "jumin_work_off" },
					{ "5_5", "jumin_work" },
					{ "6_7", "jumin_rest" },
					{ "8_10", "jumin_work_off" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_3", "call_absent" },
					{ "4_6", "zen_work" },
					{ "7_8", "zen_sleep" },
					{ "9_10", "call_absent" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_10", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_10", "call_absent" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_5", "jaehee_work_off" },
					{ "6_8", "jaehee_work" },
					{ "9_10", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "yb3",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "6_6", "jumin_rest" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "6_6", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "6_6", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "6_6", "call_absent" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "6_6", "jaehee_work" }
				  }
				}
			  }
			},
			{ "y24",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "jumin_party" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "zen_party" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "seven_party" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "yoosung_party" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "jaehee_party" }
				  }
				}
			  }
			},
			{ "j11",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_3", "jumin_work" },
					{ "4_5", "call_remote" },
					{ "6_9", "jumin_work" },
					{ "10_10", "call_remote" },
					{ "11_11", "jumin_rest" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "zen_exercise" },
					{ "3_4", "call_absent" },
					{ "5_11", "zen_exercise" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "yoosung_game" },
					{ "3_4", "yoosung_sleep" },
					{ "5_5", "yoosung_game" },
					{ "6_8", "yoosung_school" },
					{ "9_9", "yoosung_game" },
					{ "10_10", "yoosung_sleep" },
					{ "11_11", "yoosung_game" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_9", "jaehee_work" },
					{ "10_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "j12",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_8", "jumin_work" },
					{ "9_11", "jumin_rest" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "zen_exercise" },
					{ "2_6", "call_absent" },
					{ "7_8", "zen_sleep" },
					{ "9_11", "call_absent" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "yoosung_game" },
					{ "2_3", "yoosung_sleep" },
					{ "4_4", "call_absent" },
					{ "5_6", "yoosung_school" },
					{ "7_8", "yoosung_game" },
					{ "9_10", "yoosung_sleep" },
					{ "11_11", "yoosung_game" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_9", "jaehee_work" },
					{ "10_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "jb1",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "9_11", "jumin_rest" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "9_11", "call_absent" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "9_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "9_11", "yoosung_sleep" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "9_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "j13",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_8", "jumin_work" },
					{ "9_11", "jumin_rest" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "zen_sleep" },
					{ "3_5", "zen_exercise" },
					{ "6_6", "zen_sleep" },
					{ "7_11", "call_absent" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "yoosung_game" },
					{ "3_6", "call_absent" },
					{ "7_10", "yoosung_game" },
					{ "11_11", "yoosung_sleep" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_8", "jaehee_work" },
					{ "9_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "j21",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_3", "jumin_rest" },
					{ "4_8", "jumin_work" },
					{ "9_11", "jumin_rest" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "call_absent" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "yoosung_sleep" },
					{ "3_3", "call_absent" },
					{ "4_7", "yoosung_game" },
					{ "8_10", "call_absent" },
					{ "11_11", "yoosung_game" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_9", "jaehee_work" },
					{ "10_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "jb2",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "9_10", "jumin_work" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "9_10", "call_absent" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "9_10", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "9_10", "call_absent" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "9_10", "jaehee_work" }
				  }
				}
			  }
			},
			{ "j22",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_8", "jumin_work" },
					{ "9_11", "jumin_rest" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_3", "zen_sleep" },
					{ "4_7", "zen_work" },
					{ "8_10", "zen_exercise" },
					{ "11_11", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_3", "yoosung_sleep" },
					{ "4_7", "yoosung_school" },
					{ "8_10", "call_absent" },
					{ "11_11", "yoosung_sleep" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_6", "jaehee_work" },
					{ "7_11", "call_absent" }
				  }
				}
			  }
			},
			{ "j23",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_8", "call_absent" },
					{ "9_11", "jumin_rest" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "zen_exercise" },
					{ "2_3", "zen_sleep" },
					{ "4_5", "zen_exercise" },
					{ "6_8", "zen_work" },
					{ "9_10", "zen_exercise" },
					{ "11_11", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "yoosung_sleep" },
					{ "3_4", "call_absent" },
					{ "5_8", "yoosung_school" },
					{ "9_11", "call_absent" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "call_absent" }
				  }
				}
			  }
			},
			{ "jb3",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "8_8", "call_absent" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "8_8", "zen_work" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "8_8", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "8_8", "yoosung_school" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "8_8", "call_absent" }
				  }
				}
			  }
			},
			{ "j24",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "jumin_party" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "zen_party" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "seven_party" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "yoosung_party" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "jaehee_party" }
				  }
				}
			  }
			},
			{ "g11",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_3", "jumin_rest" },
					{ "4_7", "jumin_work" },
					{ "8_11", "jumin_work_off" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "zen_sleep" },
					{ "3_4", "zen_work" },
					{ "5_11", "zen_exercise" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "yoosung_game" },
					{ "2_3", "yoosung_sleep" },
					{ "4_7", "call_absent" },
					{ "8_11", "yoosung_game" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_3", "jaehee_work_off" },
					{ "4_8", "jaehee_work" },
					{ "9_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "g12",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_8", "jumin_work" },
					{ "9_11", "jumin_work_off" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_3", "zen_work" },
					{ "4_11", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "yoosung_sleep" },
					{ "3_7", "yoosung_school" },
					{ "8_11", "yoosung_game" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_8", "jaehee_work" },
					{ "9_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "g13",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_7", "jumin_work" },
					{ "8_9", "call_absent" },
					{ "10_11", "jumin_work" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "zen_exercise" },
					{ "3_11", "zen_work" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_3", "yoosung_sleep" },
					{ "4_6", "yoosung_school" },
					{ "7_8", "call_absent" },
					{ "9_11", "yoosung_game" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_7", "jaehee_work" },
					{ "8_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "gb1",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "9_11", "jumin_work" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "9_11", "zen_work" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "9_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "9_11", "yoosung_game" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "9_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "g21",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_7", "jumin_work" },
					{ "8_11", "jumin_work_off" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_8", "zen_work" },
					{ "9_10", "zen_sleep" },
					{ "11_11", "zen_work" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "yoosung_game" },
					{ "2_3", "yoosung_sleep" },
					{ "4_7", "yoosung_school" },
					{ "8_11", "yoosung_game" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_7", "jaehee_work" },
					{ "8_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "g22",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_7", "jumin_work" },
					{ "8_11", "jumin_work_off" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_6", "zen_work" },
					{ "7_11", "zen_exercise" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "yoosung_game" },
					{ "2_2", "yoosung_sleep" },
					{ "3_5", "yoosung_school" },
					{ "6_9", "call_absent" },
					{ "10_11", "yoosung_sleep" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_7", "jaehee_work" },
					{ "8_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "gb2",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "5_7", "jumin_work" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "5_7", "zen_work" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "5_7", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "5_7", "call_absent" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "5_7", "jaehee_work" }
				  }
				}
			  }
			},
			{ "g23",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_work_off" },
					{ "3_7", "jumin_work" },
					{ "8_11", "jumin_work_off" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "zen_sleep" },
					{ "2_11", "zen_work" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "yoosung_sleep" },
					{ "3_9", "call_absent" },
					{ "10_11", "yoosung_sleep" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_7", "jaehee_work" },
					{ "8_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "gb3",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "7_7", "jumin_work" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "7_7", "zen_work" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "7_7", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "7_7", "call_absent" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "7_7", "jaehee_work" }
				  }
				}
			  }
			},
			{ "g24",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "jumin_party" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "zen_party" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "seven_party" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "yoosung_party" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "jaehee_party" }
				  }
				}
			  }
			},
			{ "c21",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_7", "jumin_work" },
					{ "8_11", "jumin_work_off" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "zen_sleep" },
					{ "3_5", "zen_work" },
					{ "6_9", "zen_exercise" },
					{ "10_10", "zen_work" },
					{ "11_11", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "yoosung_game" },
					{ "2_3", "yoosung_sleep" },
					{ "4_7", "yoosung_school" },
					{ "8_10", "call_absent" },
					{ "11_11", "yoosung_game" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_7", "jaehee_work" },
					{ "8_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "c22",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_8", "jumin_work" },
					{ "9_11", "jumin_work_off" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "zen_sleep" },
					{ "3_6", "zen_work" },
					{ "7_8", "zen_exercise" },
					{ "9_9", "zen_work" },
					{ "10_11", "zen_exercise" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "yoosung_game" },
					{ "3_4", "yoosung_sleep" },
					{ "5_5", "call_absent" },
					{ "6_9", "yoosung_game" },
					{ "10_11", "yoosung_sleep" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_8", "jaehee_work" },
					{ "9_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "c23",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_3", "jumin_work" },
					{ "4_4", "jumin_rest" },
					{ "5_5", "call_remote" },
					{ "6_7", "jumin_work" },
					{ "8_8", "call_remote" },
					{ "9_11", "jumin_work_off" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "zen_sleep" },
					{ "3_5", "zen_work" },
					{ "6_10", "zen_exercise" },
					{ "11_11", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "yoosung_game" },
					{ "2_3", "yoosung_sleep" },
					{ "4_6", "yoosung_school" },
					{ "7_7", "call_absent" },
					{ "8_11", "yoosung_game" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_7", "jaehee_work" },
					{ "8_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "h11",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_7", "jumin_work" },
					{ "8_9", "call_absent" },
					{ "10_11", "jumin_work_off" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "zen_exercise" },
					{ "3_3", "zen_sleep" },
					{ "4_9", "zen_exercise" },
					{ "10_10", "call_absent" },
					{ "11_11", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "yoosung_sleep" },
					{ "3_3", "call_absent" },
					{ "4_8", "yoosung_school" },
					{ "9_11", "yoosung_game" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_8", "jaehee_work" },
					{ "9_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "h12",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_3", "jumin_rest" },
					{ "4_7", "jumin_work" },
					{ "8_11", "jumin_work_off" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "zen_sleep" },
					{ "3_5", "zen_work" },
					{ "6_10", "zen_exercise" },
					{ "11_11", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "yoosung_game" },
					{ "2_2", "yoosung_sleep" },
					{ "3_6", "yoosung_school" },
					{ "7_11", "yoosung_game" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_7", "jaehee_work" },
					{ "8_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "h13",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_7", "jumin_rest" },
					{ "8_11", "jumin_work_off" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_3", "zen_sleep" },
					{ "4_5", "zen_work" },
					{ "6_9", "zen_exercise" },
					{ "10_10", "zen_work" },
					{ "11_11", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "yoosung_sleep" },
					{ "3_3", "call_absent" },
					{ "4_7", "yoosung_school" },
					{ "8_10", "call_absent" },
					{ "11_11", "yoosung_game" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_7", "jaehee_work" },
					{ "8_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "hb1",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "3_3", "jumin_work" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "3_3", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "3_3", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "3_3", "call_absent" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "3_3", "jaehee_work" }
				  }
				}
			  }
			},
			{ "h21",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_7", "call_absent" },
					{ "8_11", "jumin_rest" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "zen_sleep" },
					{ "3_5", "zen_work" },
					{ "6_7", "zen_exercise" },
					{ "8_10", "zen_work" },
					{ "11_11", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "yoosung_game" },
					{ "2_4", "yoosung_sleep" },
					{ "5_6", "call_absent" },
					{ "7_9", "yoosung_game" },
					{ "10_11", "call_absent" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_8", "jaehee_work" },
					{ "9_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "hb2",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "8_8", "jumin_rest" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "8_8", "zen_work" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "8_8", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "8_8", "yoosung_game" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "8_8", "jaehee_work" }
				  }
				}
			  }
			},
			{ "h22",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_6", "jumin_work" },
					{ "7_9", "call_absent" },
					{ "10_11", "jumin_rest" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "zen_work" },
					{ "2_3", "zen_sleep" },
					{ "4_4", "zen_exercise" },
					{ "5_5", "zen_work" },
					{ "6_8", "zen_exercise" },
					{ "9_9", "zen_sleep" },
					{ "10_10", "zen_exercise" },
					{ "11_11", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_9", "call_absent" },
					{ "10_11", "yoosung_game" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_7", "jaehee_work" },
					{ "8_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "h23",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_7", "jumin_work" },
					{ "8_9", "call_absent" },
					{ "10_11", "jumin_rest" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "zen_work" },
					{ "2_2", "zen_sleep" },
					{ "3_9", "zen_work" },
					{ "10_11", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "yoosung_game" },
					{ "2_8", "call_absent" },
					{ "9_9", "yoosung_game" },
					{ "10_11", "yoosung_sleep" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_8", "jaehee_work" },
					{ "9_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "h24",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "jumin_party" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "zen_party" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "seven_party" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "yoosung_party" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "jaehee_party" }
				  }
				}
			  }
			},
			{ "s11",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_7", "jumin_work" },
					{ "8_11", "jumin_work_off" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "zen_sleep" },
					{ "3_6", "zen_work" },
					{ "7_8", "zen_exercise" },
					{ "9_10", "zen_sleep" },
					{ "11_11", "zen_exercise" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "yoosung_game" },
					{ "2_3", "yoosung_sleep" },
					{ "4_6", "yoosung_school" },
					{ "7_10", "yoosung_game" },
					{ "11_11", "yoosung_sleep" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_7", "jaehee_work" },
					{ "8_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "s12",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_work_off" },
					{ "3_3", "jumin_work" },
					{ "4_7", "call_absent" },
					{ "8_9", "jumin_work" },
					{ "10_11", "jumin_rest" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "zen_exercise" },
					{ "2_3", "zen_sleep" },
					{ "4_4", "zen_work" },
					{ "5_7", "zen_exercise" },
					{ "8_10", "zen_work" },
					{ "11_11", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "yoosung_sleep" },
					{ "3_3", "call_absent" },
					{ "4_5", "yoosung_school" },
					{ "6_11", "call_absent" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_8", "jaehee_work" },
					{ "9_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "s13",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_3", "jumin_rest" },
					{ "4_6", "jumin_work" },
					{ "7_11", "call_absent" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "zen_exercise" },
					{ "2_2", "zen_sleep" },
					{ "3_6", "zen_work" },
					{ "7_9", "zen_exercise" },
					{ "10_10", "zen_work" },
					{ "11_11", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "yoosung_game" },
					{ "2_2", "yoosung_sleep" },
					{ "3_3", "call_absent" },
					{ "4_6", "yoosung_school" },
					{ "7_9", "call_absent" },
					{ "10_11", "yoosung_sleep" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_9", "jaehee_work" },
					{ "10_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "sb1",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "9_10", "call_absent" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "9_10", "zen_work" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "9_10", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "9_10", "yoosung_sleep" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "9_10", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "s21",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "call_absent" },
					{ "2_2", "jumin_rest" },
					{ "3_8", "jumin_work" },
					{ "9_11", "jumin_work_off" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "zen_sleep" },
					{ "3_5", "zen_exercise" },
					{ "6_8", "zen_work" },
					{ "9_9", "zen_exercise" },
					{ "10_11", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "yoosung_sleep" },
					{ "3_10", "call_absent" },
					{ "11_11", "yoosung_sleep" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_10", "jaehee_work" },
					{ "11_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "s22",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_rest" },
					{ "3_8", "jumin_work" },
					{ "9_11", "jumin_work_off" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "zen_sleep" },
					{ "3_6", "zen_exercise" },
					{ "7_9", "zen_work" },
					{ "10_11", "zen_sleep" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "call_absent" },
					{ "2_2", "yoosung_sleep" },
					{ "3_8", "call_absent" },
					{ "9_9", "yoosung_sleep" },
					{ "10_11", "call_absent" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_8", "jaehee_work" },
					{ "9_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "sb2",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "4_5", "jumin_work" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "4_5", "zen_exercise" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "4_5", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "4_5", "call_absent" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "4_5", "jaehee_work" }
				  }
				}
			  }
			},
			{ "s23",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jumin_work_off" },
					{ "3_8", "jumin_work" },
					{ "9_11", "jumin_work_off" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "zen_work" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_11", "call_absent" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_2", "jaehee_work_off" },
					{ "3_8", "jaehee_work" },
					{ "9_11", "jaehee_work_off" }
				  }
				}
			  }
			},
			{ "sb3",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "5_5", "jumin_work" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "5_5", "zen_work" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "5_5", "seven_work" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "5_5", "call_absent" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "5_5", "jaehee_work" }
				  }
				}
			  }
			},
			{ "s24",
			  new Dictionary<string, Dictionary<string, string>>()
			  {
				{ "h",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "jumin_party" }
				  }
				},
				{ "g",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "zen_party" }
				  }
				},
				{ "s",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "seven_party" }
				  }
				},
				{ "y",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "yoosung_party" }
				  }
				},
				{ "j",
				  new Dictionary<string, string>()
				  {
					{ "1_1", "jaehee_party" }
				  }
				}
			  }
			}
		};
	}
}
