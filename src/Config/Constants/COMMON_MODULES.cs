/*
 * Collects the game's shared lookup values in static classes: resource path prefixes, short route
 * codes and the lists built from them, phone conversation names, numeric status and result codes,
 * colors, screen sizes, web service endpoints and profile image names. Several classes build on
 * ROUTES. The after-ending and photo album types copy its codes, and the route groups and BG_MAP
 * list them, so a change to a route code there carries through. Every field gets its value from a
 * static initializer when its class is first used. Within one class these run top to bottom, so a
 * field built from another must stay below it. Where a list, array or dictionary field is
 * readonly, only the reference is fixed; its contents can still change and are shared by every
 * reader.
 */
using System.Collections.Generic;

namespace Mystic.Config.Constants
{
    /// <summary>
    /// ANSWERED begins with the text of NAME, so a prefix test against NAME, such as StartsWith,
    /// also matches ANSWERED.
    /// </summary>
    public static class TEXT_MESSAGE
    {
        public static readonly string ANSWERED = "text_message_mc_answered";
        public static readonly string NAME = "text_message";
        /// <summary>
        /// Ends in a slash so a name can follow it directly: PATH + NAME gives
        /// "TextMessage/text_message".
        /// </summary>
        public static readonly string PATH = "TextMessage/";
    }

    /// <summary>
    /// Holds one list of common phone names and one list per character route. The first letter of
    /// each route name matches that route's code in ROUTES: "g11c" is in PHON_ZEN_LIST, and
    /// ROUTES.ZEN is "g".
    /// </summary>
    public static class PHONE
    {
        /// <summary>
        /// Ends in a slash, so PATH + "c11c" gives "PhoneConversation/c11c".
        /// </summary>
        public static readonly string PATH = "PhoneConversation/";

        /// <summary>
        /// The common list holds fifteen names: pairs ending in c and r for the stems c11 to c13
        /// and c21 to c23. Every list in this class ends with the same three names, fdc, fdr and
        /// up, so those three do not identify a route.
        /// </summary>
        public static readonly List<string> PHON_COMMON_LIST =
            new List<string>
            {
                "c11c",
                "c11r",
                "c12c",
                "c12r",
                "c13c",
                "c13r",
                "c21c",
                "c21r",
                "c22c",
                "c22r",
                "c23c",
                "c23r",
                "fdc",
                "fdr",
                "up"
            };

        /// <summary>
        /// The route lists break the plain c and r pairing. Here g22bc and g22br sit beside g22c
        /// and g22r, and g24r has no partner. Swapping the final r for c therefore does not always
        /// give a listed name: g24r becomes g24c, which is absent.
        /// </summary>
        public static readonly List<string> PHON_ZEN_LIST =
            new List<string>
            {
                "g11c",
                "g11r",
                "g12c",
                "g12r",
                "g13c",
                "g13r",
                "g21c",
                "g21r",
                "g22bc",
                "g22br",
                "g22c",
                "g22r",
                "g23c",
                "g23r",
                "g24r",
                "fdc",
                "fdr",
                "up"
            };

        /// <summary>
        /// Sixteen names: the c and r pairs from h11 to h23, then h24r on its own, then the three
        /// shared names.
        /// </summary>
        public static readonly List<string> PHON_JUMIN_LIST =
            new List<string>
            {
                "h11c",
                "h11r",
                "h12c",
                "h12r",
                "h13c",
                "h13r",
                "h21c",
                "h21r",
                "h22c",
                "h22r",
                "h23c",
                "h23r",
                "h24r",
                "fdc",
                "fdr",
                "up"
            };

        public static readonly List<string> PHON_JAEHEE_LIST =
            new List<string>
            {
                "j11c",
                "j11r",
                "j12br",
                "j12c",
                "j12r",
                "j13c",
                "j13r",
                "j21br",
                "j21c",
                "j21r",
                "j22c",
                "j22r",
                "j23c",
                "j23r",
                "j24r",
                "fdc",
                "fdr",
                "up"
            };

        public static readonly List<string> PHON_SEVEN_LIST =
            new List<string>
            {
                "s11c",
                "s11r",
                "s12c",
                "s12r",
                "s13br",
                "s13c",
                "s13r",
                "s21c",
                "s21r",
                "s22c",
                "s22r",
                "s23c",
                "s23r",
                "s24c",
                "s24r",
                "fdc",
                "fdr",
                "up"
            };

        /// <summary>
        /// Nineteen names, the most of any list here. y13 has bc and br extras beside its plain
        /// pair, and y21 has only a br extra.
        /// </summary>
        public static readonly List<string> PHON_YOOSUNG_LIST =
        new List<string>
        {
                "y11c",
                "y11r",
                "y12c",
                "y12r",
                "y13bc",
                "y13br",
                "y13c",
                "y13r",
                "y21br",
                "y21c",
                "y21r",
                "y22c",
                "y22r",
                "y23c",
                "y23r",
                "y24r",
                "fdc",
                "fdr",
                "up"
            };
    }

    /// <summary>
    /// The Korean and English party comment paths differ only in their final ko or en, and neither
    /// includes a file extension.
    /// </summary>
    public static class PARTY
    {
        public static readonly string FULL_PATH_KO = "Party/comment_ko";
        public static readonly string FULL_PATH_EN = "Party/comment_en";
    }

    /// <summary>
    /// Plain route codes are c1, c2, v and one letter per character. A bad code adds b to its plain
    /// code, then optionally 2 or 3 or an _rp suffix, so h leads to hb, hb2, hb3, hb_rp and hb2_rp.
    /// c1, c2 and v each have a single bad code.
    /// </summary>
    public static class ROUTES
    {
        public static readonly string COMMON_1 = "c1";
        public static readonly string COMMON_2 = "c2";
        public static readonly string JUMIN = "h";
        public static readonly string ZEN = "g";
        public static readonly string SEVEN = "s";
        public static readonly string YOOSUNG = "y";
        public static readonly string JAEHEE = "j";
        public static readonly string V = "v";

        public static readonly string COMMON1_BAD = "c1b";
        public static readonly string COMMON2_BAD = "c2b";
        public static readonly string JUMIN_BAD = "hb";
        public static readonly string JUMIN_BAD2 = "hb2";
        public static readonly string JUMIN_BAD3 = "hb3";
        public static readonly string JUMIN_BAD_RP = "hb_rp";
        public static readonly string JUMIN_BAD2_RP = "hb2_rp";
        public static readonly string ZEN_BAD = "gb";
        public static readonly string ZEN_BAD2 = "gb2";
        public static readonly string ZEN_BAD3 = "gb3";
        public static readonly string ZEN_BAD_RP = "gb_rp";
        public static readonly string ZEN_BAD2_RP = "gb2_rp";
        public static readonly string SEVEN_BAD = "sb";
        public static readonly string SEVEN_BAD2 = "sb2";
        public static readonly string SEVEN_BAD3 = "sb3";
        public static readonly string SEVEN_BAD_RP = "sb_rp";
        public static readonly string SEVEN_BAD2_RP = "sb2_rp";
        public static readonly string YOOSUNG_BAD = "yb";
        public static readonly string YOOSUNG_BAD2 = "yb2";
        public static readonly string YOOSUNG_BAD3 = "yb3";
        public static readonly string YOOSUNG_BAD_RP = "yb_rp";
        public static readonly string YOOSUNG_BAD2_RP = "yb2_rp";
        public static readonly string JAEHEE_BAD = "jb";
        public static readonly string JAEHEE_BAD2 = "jb2";
        public static readonly string JAEHEE_BAD3 = "jb3";
        public static readonly string JAEHEE_BAD_RP = "jb_rp";
        public static readonly string JAEHEE_BAD2_RP = "jb2_rp";
        public static readonly string V_BAD = "vb";

        /// <summary>
        /// Each group holds a character's plain code first, then its five bad codes in the order
        /// the fields are declared, so index 0 is the plain route in all five groups. These lists
        /// read the fields above them and must stay below them, because a field read before its
        /// initializer has run is still null.
        /// </summary>
        public static readonly List<string> JUMIN_GROUP = new List<string>()
        { JUMIN, JUMIN_BAD, JUMIN_BAD2, JUMIN_BAD3, JUMIN_BAD_RP, JUMIN_BAD2_RP };

        public static readonly List<string> ZEN_GROUP = new List<string>()
        { ZEN, ZEN_BAD, ZEN_BAD2, ZEN_BAD3, ZEN_BAD_RP, ZEN_BAD2_RP };

        public static readonly List<string> SEVEN_GROUP = new List<string>()
        { SEVEN, SEVEN_BAD, SEVEN_BAD2, SEVEN_BAD3, SEVEN_BAD_RP, SEVEN_BAD2_RP };

        public static readonly List<string> YOOSUNG_GROUP = new List<string>()
        { YOOSUNG, YOOSUNG_BAD, YOOSUNG_BAD2, YOOSUNG_BAD3, YOOSUNG_BAD_RP, YOOSUNG_BAD2_RP };

        public static readonly List<string> JAEHEE_GROUP = new List<string>()
        { JAEHEE, JAEHEE_BAD, JAEHEE_BAD2, JAEHEE_BAD3, JAEHEE_BAD_RP, JAEHEE_BAD2_RP };

        /// <summary>
        /// Keys 0 to 7 map to route code lists: 0 is common one, 1 to 5 are the five characters in
        /// the group order above, 6 is V and 7 is common two. Lengths differ: keys 0 and 7 have
        /// four entries with each code written twice, 1 to 5 have six, and 6 has two. Index 3 gives
        /// "hb3" for key 1 and "c1b" for key 0, but throws ArgumentOutOfRangeException for key 6.
        /// These are new list instances, separate from JUMIN_GROUP and the other groups, so
        /// changing one does not change the other.
        /// </summary>
        public static readonly Dictionary<int, List<string>> BG_MAP = new Dictionary<int, List<string>>()
        {
            { 0, new List<string>() {COMMON_1, COMMON_1, COMMON1_BAD, COMMON1_BAD} },
            { 1, new List<string>() {JUMIN, JUMIN_BAD, JUMIN_BAD2, JUMIN_BAD3, JUMIN_BAD_RP, JUMIN_BAD2_RP} },
            { 2, new List<string>() {ZEN, ZEN_BAD, ZEN_BAD2, ZEN_BAD3, ZEN_BAD_RP, ZEN_BAD2_RP} },
            { 3, new List<string>() {SEVEN, SEVEN_BAD, SEVEN_BAD2, SEVEN_BAD3, SEVEN_BAD_RP, SEVEN_BAD2_RP} },
            { 4, new List<string>() {YOOSUNG, YOOSUNG_BAD, YOOSUNG_BAD2, YOOSUNG_BAD3, YOOSUNG_BAD_RP, YOOSUNG_BAD2_RP} },
            { 5, new List<string>() {JAEHEE, JAEHEE_BAD, JAEHEE_BAD2, JAEHEE_BAD3, JAEHEE_BAD_RP, JAEHEE_BAD2_RP} },
            { 6, new List<string>() {V, V_BAD} },
            { 7, new List<string>() {COMMON_2, COMMON_2, COMMON2_BAD, COMMON2_BAD} }
        };

        /// <summary>
        /// The route checkpoints use the same text as the bad route codes, so CHECKPOINT.HB equals
        /// ROUTES.JUMIN_BAD ("hb") under string comparison. COMMON1 and COMMON2 are spelled out and
        /// do not match c1 or c2. These fields are not readonly, so an assignment anywhere changes
        /// them for every reader.
        /// </summary>
        public static class CHECKPOINT
        {
            public static string COMMON1 = "common1";
            public static string COMMON2 = "common2";

            public static string YB = "yb";
            public static string YB2 = "yb2";
            public static string YB3 = "yb3";

            public static string GB = "gb";
            public static string GB2 = "gb2";
            public static string GB3 = "gb3";

            public static string JB = "jb";
            public static string JB2 = "jb2";
            public static string JB3 = "jb3";

            public static string SB = "sb";
            public static string SB2 = "sb2";
            public static string SB3 = "sb3";

            public static string HB = "hb";
            public static string HB2 = "hb2";
            public static string HB3 = "hb3";
        }
    }

    /// <summary>
    /// Signed steps of one: adding PLUS to a count raises it by one and adding MINUS lowers it, so
    /// 5 + MINUS gives 4.
    /// </summary>
    public static class HEART
    {
        public static readonly int PLUS = 1;
        public static readonly int MINUS = -1;
    }

    /// <summary>
    /// The after-ending types reuse the five character route codes, so TYPE.JUMIN is "h" like
    /// ROUTES.JUMIN. They add sc1 and sc2, which match no route code. Reading ROUTES here runs its
    /// initializers first, so the copies hold the route text.
    /// </summary>
    public static class AFTER_ENDING
    {
        public static class TYPE
        {
            public static readonly string JUMIN = ROUTES.JUMIN;
            public static readonly string ZEN = ROUTES.ZEN;
            public static readonly string SEVEN = ROUTES.SEVEN;
            public static readonly string YOOSUNG = ROUTES.YOOSUNG;
            public static readonly string JAEHEE = ROUTES.JAEHEE;
            public static readonly string SECRET1 = "sc1";
            public static readonly string SECRET2 = "sc2";
        }
    }

    /// <summary>
    /// The photo album types are the five character codes, V's "v" and a common type "c". "c"
    /// equals neither ROUTES.COMMON_1 ("c1") nor COMMON_2 ("c2"), though both start with it.
    /// </summary>
    public static class PHOTO_ALBUM
    {
        public static class TYPE
        {
            public static readonly string JUMIN = ROUTES.JUMIN;
            public static readonly string ZEN = ROUTES.ZEN;
            public static readonly string SEVEN = ROUTES.SEVEN;
            public static readonly string YOOSUNG = ROUTES.YOOSUNG;
            public static readonly string JAEHEE = ROUTES.JAEHEE;
            public static readonly string V = ROUTES.V;
            public static readonly string COMMON = "c";
        }

        /// <summary>
        /// Album statuses are 0 locked, 1 unlocked and 2 seen. CHATROOM.ROOMITEM_BACKGROUND uses
        /// the same numbers in the opposite order (0 seen, 2 locked), so values from the two sets
        /// are not interchangeable.
        /// </summary>
        public static class STATUS
        {
            public static readonly int LOCKED = 0;
            public static readonly int UNLOCKED = 1;
            public static readonly int SEEN = 2;
        }
    }

    /// <summary>
    /// Color32 stores each channel as a byte from 0 to 255. Every alpha here is 255, so all these
    /// colors are fully opaque.
    /// </summary>
    public static class COLOR
    {
        public static readonly UnityEngine.Color32 YELLOW = new UnityEngine.Color32(229, 202, 31, 255);
        public static readonly UnityEngine.Color32 LIGHT_YELLOW = new UnityEngine.Color32(238, 228, 166, 255);
        public static readonly UnityEngine.Color32 YELLOW_NUMBER = new UnityEngine.Color32(228, 200, 91, 255);
        public static readonly UnityEngine.Color32 GRAY_NUMBER = new UnityEngine.Color32(146, 146, 146, 255);
        public static readonly UnityEngine.Color32 JUMIN = new UnityEngine.Color32(179, 166, 255, 255);
        public static readonly UnityEngine.Color32 ZEN = new UnityEngine.Color32(201, 201, 201, 255);
        public static readonly UnityEngine.Color32 SEVEN = new UnityEngine.Color32(255, 38, 38, 255);
        public static readonly UnityEngine.Color32 YOOSUNG = new UnityEngine.Color32(49, 255, 38, 255);
        public static readonly UnityEngine.Color32 JAEHEE = new UnityEngine.Color32(217, 195, 98, 255);
    }

    public static class ENCRYPT
    {
        // A development key made for these machines; the account service stand-in decrypts with it.
        public static readonly string KEY = "bno6LSiGxQ8csoUVcmM8sdju70LiHopF/nTPUuQe4lU=";
    }

    public static class SCREEN_SIZE
    {
        /// <summary>
        /// Resolutions are listed as width by height, rising from 640 by 1136 to 1440 by 2560. Each
        /// is written as a two-argument Vector3, which sets z to 0, and Unity converts it
        /// implicitly to Vector2, dropping z. Not all are exactly 9:16: 720 / 1280 is 0.5625, while
        /// 640 / 1136 is about 0.563.
        /// </summary>
        public static List<UnityEngine.Vector2> SIZE_9_16 = new List<UnityEngine.Vector2>
        {
            new UnityEngine.Vector3(640, 1136),
            new UnityEngine.Vector3(720, 1280),
            new UnityEngine.Vector3(750, 1334),
            new UnityEngine.Vector3(1080, 1920),
            new UnityEngine.Vector3(1242, 2208),
            new UnityEngine.Vector3(1440, 2560)
        };
    }

    /// <summary>
    /// Each endpoint is built by string interpolation from BASE_URL when the class initializes, so
    /// it holds a fixed full address. BASE_URL must stay above the endpoints: a null read earlier
    /// would interpolate as empty text and turn LOGIN into just "/login".
    /// </summary>
    public static class WEB_SERVICE
    {
        public static readonly string BASE_URL = "https://webservice.example";

        public static readonly string LOGIN = $"{BASE_URL}/login";
        public static readonly string AUTOLOGIN = $"{BASE_URL}/login/auto";
        public static readonly string REGISTER = $"{BASE_URL}/register";
        public static readonly string ACCOUNT_EMAIL_UPDATE = $"{BASE_URL}/account/email/update";
        public static readonly string ACCOUNT_PASSWORD_UPDATE = $"{BASE_URL}/account/password/update";
        public static readonly string ACCOUNT_PASSWORD_FORGOT = $"{BASE_URL}/account/password/forgot";
        public static readonly string ACCOUNT_GUEST_UPDATE = $"{BASE_URL}/account/guest/update";
        public static readonly string ACCOUNT_DELETE = $"{BASE_URL}/account/delete";
        public static readonly string SESSION_REFRESH = $"{BASE_URL}/session/refresh";
        public static readonly string INFO_UPDATES = $"{BASE_URL}/info/updates";

        /// <summary>
        /// INFO declares its own BASE_URL, and inside INFO that simple name refers to the nested
        /// field, not the outer one. TIME and the ban endpoints are therefore on the second host;
        /// to use the outer host here, write WEB_SERVICE.BASE_URL.
        /// </summary>
        public static class INFO
        {
            public static readonly string BASE_URL = "https://webservice-info.example";

            public static readonly string TIME = $"{BASE_URL}/info/time";
            public static readonly string ACCOUNT_BAN = $"{BASE_URL}/account/ban";
            public static readonly string ACCOUNT_UNBAN = $"{BASE_URL}/account/unban";
        }

        /// <summary>
        /// Compare a result against the class for the request that was made, because one number can
        /// mean different things: 2 is BAN_USER for login but INVALID_GENERAL for register, while 1
        /// is VALID in both.
        /// </summary>
        public static class CODE
        {
            public static class AUTH
            {
                public static class LOGIN
                {
                    public static readonly int INVALID = 0;
                    public static readonly int VALID = 1;
                    public static readonly int BAN_USER = 2;
                }

                /// <summary>
                /// Register codes start at 1 and have no value for 0, unlike LOGIN, where 0 is
                /// INVALID.
                /// </summary>
                public static class REGISTER
                {
                    public static readonly int VALID = 1;
                    public static readonly int INVALID_GENERAL = 2;
                    public static readonly int EXISTING_EMAIL = 3;
                    public static readonly int INVALID_EMAIL = 4;
                    public static readonly int INVALID_PASSWORD = 5;
                    public static readonly int UPDATE_FAILED = 6;
                }
            }
        }
    }

    /// <summary>
    /// The terms paths use the same _ko and _en endings as the party paths.
    /// </summary>
    public static class REGIST_TERMS_PATH
    {
        public static readonly string REGIST_KO = "terms/terms_ko";
        public static readonly string REGIST_EN = "terms/terms_en";
    }

    public static class MEMBER_PROFILE
    {
        /// <summary>
        /// PATH ends in a slash so an image name can follow it. PROFILE_PIC and PROFILE_BG joined
        /// with a route suffix form the keys of PROFILE_MAP and BACKGROUND_MAP: PROFILE_PIC + "h"
        /// gives "profile_h".
        /// </summary>
        public static readonly string PATH = "Texture/MemberProfile/";
        public static readonly string PROFILE_PIC = "profile_";
        public static readonly string PROFILE_BG = "profilebg_";

        /// <summary>
        /// These type names match the middle part of the three old id arrays below: face, bg and
        /// text.
        /// </summary>
        public static readonly string TYPE_FACE = "face";
        public static readonly string TYPE_BG = "bg";
        public static readonly string TYPE_TEXT = "text";

        /// <summary>
        /// Each old id array lists five entries ending in h, g, s, y and j, in the same order
        /// across face, bg and text. One index therefore picks the same route letter in all three:
        /// index 2 gives prefs.face.s, prefs.bg.s and prefs.text.s.
        /// </summary>
        public static readonly string[] FACE_OLD_ID = new string[]
        {
        "prefs.face.h", "prefs.face.g", "prefs.face.s", "prefs.face.y",
        "prefs.face.j"
        };
        public static readonly string[] BG_OLD_ID = new string[]
        {
        "prefs.bg.h", "prefs.bg.g", "prefs.bg.s", "prefs.bg.y",
        "prefs.bg.j"
        };
        public static readonly string[] TEXT_OLD_ID = new string[]
        {
        "prefs.text.h", "prefs.text.g", "prefs.text.s", "prefs.text.y",
        "prefs.text.j"
        };

        /// <summary>
        /// Maps each picture name to a number from 1 to 9, using the same suffixes and numbers as
        /// BACKGROUND_MAP, so "profile_g" and "profilebg_g" both give 6. Reading a missing key with
        /// the indexer throws KeyNotFoundException; TryGetValue returns false instead.
        /// </summary>
        public static readonly Dictionary<string, int> PROFILE_MAP
            = new Dictionary<string, int>()
            {
                {"profile_default", 1},
                {"profile_fd", 2},
                {"profile_c1", 3},
                {"profile_c2", 4},
                {"profile_h", 5},
                {"profile_g", 6},
                {"profile_s", 7},
                {"profile_y", 8},
                {"profile_j", 9}
            };

        public static readonly Dictionary<string, int> BACKGROUND_MAP
            = new Dictionary<string, int>()
            {
                {"profilebg_default", 1},
                {"profilebg_fd", 2},
                {"profilebg_c1", 3},
                {"profilebg_c2", 4},
                {"profilebg_h", 5},
                {"profilebg_g", 6},
                {"profilebg_s", 7},
                {"profilebg_y", 8},
                {"profilebg_j", 9}
            };

        /// <summary>
        /// For each suffix, lists the suffixes from default up to that one, with the key itself
        /// last. Every entry after default also contains fd; h and s pass through c2, while g, y
        /// and j pass through c1. For example, "h" gives default, fd, c2 and h, which joined with
        /// PROFILE_PIC become keys that PROFILE_MAP maps to 1, 2, 4 and 5.
        /// </summary>
        public static readonly Dictionary<string, string[]> ROUTE_MAP = new Dictionary<string, string[]>()
        {
            { "default",  new string[] {"default"} },
            { "fd",   new string[] {"default", "fd"} },
            { "c1",   new string[] {"default", "fd", "c1"} },
            { "c2",   new string[] {"default", "fd", "c2"} },
            { "h",  new string[] {"default", "fd", "c2", "h"} },
            { "g",  new string[] {"default", "fd", "c1", "g"} },
            { "s",  new string[] {"default", "fd", "c2", "s"} },
            { "y",  new string[] {"default", "fd", "c1", "y"} },
            { "j",  new string[] {"default", "fd", "c1", "j"} }
        };

        /// <summary>
        /// Each picture name has three parts joined by underscores: f or a letter with two digits
        /// (such as c11 or h23), a route letter, and a number. Splitting "c13_y_11" on '_' gives
        /// "c13", "y" and "11". The number is text, so sorting the strings ordinally puts
        /// "c13_y_11" before "c13_y_2".
        /// </summary>
        public static readonly string[] PROFILE_IMAGE_PIC = new string[]
        {
            "f_j_3",
            "f_y_5",
            "f_h_6",
            "f_s_7",
            "f_s_8",
            "f_g_11",
            "f_y_12",
            "f_h_13",
            "f_g_13",
            "c11_j_1",
            "c11_s_6",
            "c11_g_9",
            "c11_j_11",
            "c12_g_1",
            "c12_s_1",
            "c12_y_2",
            "c13_s_2",
            "c13_y_2",
            "c13_s_4",
            "c13_y_4",
            "c13_y_5",
            "c13_s_7",
            "c13_y_11",
            "y11_y_1",
            "y11_s_4",
            "y11_g_6",
            "y13_s_2",
            "y13_g_6",
            "y13_j_6",
            "y13_s_9",
            "y13_y_11",
            "y21_s_5",
            "y21_y_9",
            "y22_g_2",
            "y22_y_5",
            "j11_s_6",
            "j11_j_10",
            "j12_y_1",
            "j12_s_6",
            "j12_g_7",
            "j12_j_11",
            "j13_g_2",
            "j13_j_10",
            "j13_s_11",
            "j21_g_7",
            "j22_j_1",
            "j22_j_9",
            "j22_y_10",
            "j23_j_6",
            "g11_s_1",
            "g11_y_6",
            "g11_g_10",
            "g12_h_7",
            "g12_y_9",
            "g12_g_9",
            "g12_h_9",
            "g13_y_4",
            "g21_h_2",
            "g21_g_7",
            "g21_g_10",
            "g22_g_7",
            "g23_s_2",
            "g23_y_6",
            "g23_g_10",
            "g23_s_11",
            "c21_s_1",
            "c21_h_3",
            "c21_s_7",
            "c21_g_7",
            "c21_y_9",
            "c21_s_9",
            "c21_g_10",
            "c22_h_1",
            "c22_y_2",
            "c22_s_3",
            "c22_h_6",
            "c22_g_9",
            "c22_s_9",
            "c23_y_4",
            "c23_s_7",
            "c23_j_8",
            "c23_h_10",
            "h11_s_1",
            "h11_j_4",
            "h11_h_7",
            "h11_s_11",
            "h12_y_4",
            "h12_g_5",
            "h12_s_9",
            "h13_g_2",
            "h13_y_8",
            "h13_h_10",
            "h21_s_5",
            "h21_h_5",
            "h21_h_6",
            "h21_j_9",
            "h21_y_10",
            "h22_g_2",
            "h22_s_3",
            "h22_y_5",
            "h22_j_8",
            "h22_y_9",
            "h22_s_9",
            "h23_s_3",
            "h23_h_4",
            "h23_y_8",
            "h23_h_8",
            "s11_y_1",
            "s11_s_2",
            "s11_j_4",
            "s12_g_5",
            "s12_y_6",
            "s12_s_7",
            "s12_s_11",
            "s13_j_1",
            "s13_g_2",
            "s13_h_3",
            "s13_s_6",
            "s21_g_1",
            "s21_h_2",
            "s21_y_5",
            "s21_s_7",
            "s22_s_2",
            "s22_s_8",
            "s23_h_1",
            "s23_s_6",
            "s23_s_11"
        };

        /// <summary>
        /// Background names use the same three-part form. This array is separate from
        /// PROFILE_IMAGE_PIC, and some names, such as "f_s_7" and "y11_y_1", appear in both, so a
        /// name alone does not show which array it came from.
        /// </summary>
        public static readonly string[] PROFILE_IMAGE_BG = new string[]
        {
            "f_h_5",
            "f_s_7",
            "f_g_10",
            "f_y_12",
            "f_g_15",
            "f_j_17",
            "c11_g_3",
            "c11_y_6",
            "c11_s_6",
            "c11_h_9",
            "c11_y_9",
            "c11_j_11",
            "c12_s_1",
            "c12_y_5",
            "c12_j_6",
            "c12_h_10",
            "c13_h_2",
            "c13_y_5",
            "c13_y_11",
            "y11_y_1",
            "y11_g_7",
            "y11_y_11",
            "y12_h_4",
            "y12_s_7",
            "y12_y_11",
            "y13_s_1",
            "y13_y_11",
            "y21_s_5",
            "y22_h_4",
            "j11_h_5",
            "j11_j_7",
            "j12_g_8",
            "j13_h_6",
            "j13_s_11",
            "j21_j_6",
            "j21_g_7",
            "j21_j_10",
            "j22_s_6",
            "j22_y_11",
            "j23_j_3",
            "g11_j_1",
            "g11_s_2",
            "g11_g_5",
            "g12_y_10",
            "g13_h_5",
            "g13_g_10",
            "g21_g_10",
            "g22_j_3",
            "g22_s_7",
            "g22_g_7",
            "g22_h_7",
            "g23_g_10",
            "c21_y_2",
            "c21_s_4",
            "c21_s_7",
            "c21_j_8",
            "c21_y_8",
            "c21_g_10",
            "c21_j_11",
            "c22_y_1",
            "c22_y_2",
            "c22_h_3",
            "c22_j_4",
            "c22_h_5",
            "c22_h_8",
            "c22_h_10",
            "c22_s_11",
            "c23_j_5",
            "c23_s_7",
            "c23_h_10",
            "h11_s_1",
            "h11_g_2",
            "h11_h_8",
            "h11_s_8",
            "h11_s_11",
            "h12_j_3",
            "h12_g_3",
            "h12_y_4",
            "h13_j_4",
            "h13_j_7",
            "h13_y_8",
            "h13_h_10",
            "h21_h_4",
            "h21_y_6",
            "h22_h_3",
            "h22_g_5",
            "h22_y_6",
            "h22_j_10",
            "h23_h_8",
            "h23_g_9",
            "s11_s_2",
            "s11_h_4",
            "s11_s_8",
            "s12_j_5",
            "s12_y_6",
            "s12_h_10",
            "s13_g_2",
            "s13_j_5",
            "s13_s_6",
            "s21_h_6",
            "s21_g_7",
            "s22_y_4",
            "s22_s_8",
            "s23_h_1",
            "s23_s_3"
        };
    }
}
