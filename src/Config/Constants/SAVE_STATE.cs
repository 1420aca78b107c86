/*
 * Names the save and load modes and fixes the number of save slots.
 */
namespace Mystic.Config.Constants
{
    public static class SAVE_STATE
    {
        public static readonly string SAVE = "save";
        public static readonly string LOAD = "load";

        public static readonly int SLOT_COUNT = 12;
    }
}
