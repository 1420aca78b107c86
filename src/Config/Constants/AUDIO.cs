/*
 * Gives the audio clips fixed string names, with background music under BGM and sound effects
 * under SFX, so callers name a clip by field instead of typing its text: AUDIO.SFX.DIGI_CLICK
 * gives "digi_click". The fields are static readonly strings rather than const. They are set when
 * the class is first used and cannot serve as switch case labels or attribute arguments.
 */
namespace Mystic.Config.Constants
{
    /// <summary>
    /// The nesting only groups names. AUDIO holds no other state, and nothing has to be called
    /// before its fields are read.
    /// </summary>
    public static class AUDIO
    {
        /// <summary>
        /// Background music names are short codes. G has the same text, "g", as the route code
        /// ROUTES.ZEN.
        /// </summary>
        public static class BGM
        {
            /// <summary>
            /// C# string == compares by value and is case-sensitive, so "Chat" would not equal this
            /// field's "chat".
            /// </summary>
            public static readonly string CHAT = "chat";
            public static readonly string OP = "op";
            public static readonly string G = "g";
        }

        /// <summary>
        /// Sound effect names are grouped by the prefix of their value: digi_, music_ followed by
        /// an instrument word, and pad_, with three names at the end outside those groups. Most
        /// values are the field name in lowercase.
        /// </summary>
        public static class SFX
        {
            public static readonly string DIGI_ALERT = "digi_alert";
            public static readonly string DIGI_BEEP_HI_LO = "digi_beep_hi_lo";
            public static readonly string DIGI_BLIP_UP = "digi_blip_up";
            public static readonly string DIGI_BLIP_UP_HI = "digi_blip_up_hi";
            public static readonly string DIGI_BLIP_NOTE = "digi_blip_note";
            public static readonly string DIGI_BLIP_UPDOWN = "digi_blip_updown";
            public static readonly string DIGI_BLIP_DROP = "digi_blip_drop";
            public static readonly string DIGI_CHAR = "digi_char";
            public static readonly string DIGI_CHIME_DROP = "digi_chime_drop";
            public static readonly string DIGI_CHIME_ECHO = "digi_chime_echo";
            public static readonly string DIGI_CHIME_HI = "digi_chime_hi";
            public static readonly string DIGI_CHIME_UP = "digi_chime_up";
            public static readonly string DIGI_CHIRP = "digi_chirp";
            public static readonly string DIGI_CLICK = "digi_click";
            public static readonly string DIGI_COWBELL = "digi_cowbell";
            public static readonly string DIGI_DROP = "digi_drop";
            public static readonly string DIGI_OFF = "digi_off";
            public static readonly string DIGI_SLIDE = "digi_slide";
            public static readonly string DIGI_TURN_ON = "digi_turn_on";
            public static readonly string DIGI_WELCOME = "digi_welcome";
            public static readonly string MUSIC_BONGO_ON = "music_bongo_on";
            public static readonly string MUSIC_FLUTE_NO = "music_flute_no";
            public static readonly string MUSIC_GLASS_HI_CHIME = "music_glass_hi_chime";
            public static readonly string MUSIC_GLASS_HI_NOTE = "music_glass_hi_note";
            public static readonly string MUSIC_GLASS_LO_PROMPT = "music_glass_lo_prompt";
            public static readonly string MUSIC_GLASS_NEW = "music_glass_new";
            public static readonly string MUSIC_GLASS_OK_DOWN = "music_glass_ok_down";
            public static readonly string MUSIC_GLASS_OK_SHORT = "music_glass_ok_short";
            public static readonly string MUSIC_GLASS_SELECT = "music_glass_select";
            public static readonly string MUSIC_HARP_DUO_MID = "music_harp_duo_mid";
            public static readonly string MUSIC_HARP_QUESTION = "music_harp_question";
            public static readonly string MUSIC_KALIMBA_CHORD_DOWN = "music_kalimba_chord_down";
            public static readonly string MUSIC_KALIMBA_CONFIRM = "music_kalimba_confirm";
            public static readonly string MUSIC_MARIMBA_CHORD_DOWN = "music_marimba_chord_down";
            public static readonly string MUSIC_MARIMBA_ERROR_NOTE = "music_marimba_error_note";
            public static readonly string MUSIC_MARIMBA_HI_ON = "music_marimba_hi_on";
            public static readonly string PAD_FLUTE_DOWN = "pad_flute_down";
            public static readonly string PAD_GLOW_WELCOME2 = "pad_glow_welcome1";
            public static readonly string PAD_SOFT_OFF = "pad_soft_off";
            public static readonly string PAD_SOFT_ON = "pad_soft_on";
            public static readonly string CHIME_BLIP = "chime_blip";
            public static readonly string CHIME_CLICKBELL_TRIO = "chime_clickbell_trio";
            public static readonly string CLICK_TING_METAL = "click_ting_metal";
        }
    }
}
