/*
 * Static auto-properties holding extra-mode and free-talk state across scenes; they start as
 * false, 0 or null and keep whatever value was set last.
 */
using UnityEngine;

namespace Mystic.Control
{
    public class Extra
    {
        public static bool ExtraPhoneSelectDirection { get; set; }
        public static float ScrollValue { get; set; }
        public static bool ExtraMode { get; set; }
        public static bool AfterEndingMode { get; set; }
        public static bool ExtraPhoneSelect { get; set; }
        public static string ExtraSelectScene { get; set; }
        public static string FreeTalkName { get; set; }
    }
}
