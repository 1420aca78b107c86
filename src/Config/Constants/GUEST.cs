/*
 * Maps guest keys to integer IDs and back again. NAME_ID_MAP gives each of its 71 keys a distinct
 * ID, running from 0 through 70 with no gaps. ID_NAME_MAP is built from it once, during static
 * initialization, so later runtime changes to either dictionary are not reflected in the other.
 */
using System.Collections.Generic;
using System.Linq;

namespace Mystic.Config.Constants
{
    public static class GUEST
    {
        /// <summary>
        /// Reading a key that is not present through the indexer throws KeyNotFoundException. Keys
        /// are case-sensitive, because the default string comparer is used.
        /// </summary>
        public static readonly Dictionary<string, int> NAME_ID_MAP = new Dictionary<string, int>()
        {
            {"rui", 0},
            {"romance", 1},
            {"lolol", 2},
            {"culture", 3},
            {"bracelet", 4},
            {"artwomen", 5},
            {"barista", 6},
            {"model", 7},
            {"oil", 8},
            {"homeless", 9},
            {"toeic", 10},
            {"education", 11},
            {"niddle", 12},
            {"tradition", 13},
            {"star", 14},
            {"catlover", 15},
            {"lololguilde", 16},
            {"golf", 17},
            {"floppy", 18},
            {"hospital", 19},
            {"musical", 20},
            {"indie", 21},
            {"catprotect", 22},
            {"genfanclub", 23},
            {"longcat", 24},
            {"keyboard", 25},
            {"movie", 26},
            {"tetris", 27},
            {"secretary", 28},
            {"wineowner", 29},
            {"writer", 30},
            {"monogamy", 31},
            {"security", 32},
            {"pancake", 33},
            {"banker", 34},
            {"designer", 35},
            {"doclee", 36},
            {"nolam", 37},
            {"medicine", 38},
            {"creamroll", 39},
            {"cherryfarm", 40},
            {"college", 41},
            {"roastery", 42},
            {"hacker", 43},
            {"tom", 44},
            {"cathotel", 45},
            {"kim", 46},
            {"oneroomer", 47},
            {"smartphone", 48},
            {"hyoja", 49},
            {"smoker", 50},
            {"wrongmajor", 51},
            {"mira", 52},
            {"allergy", 53},
            {"frank", 54},
            {"solo", 55},
            {"lame", 56},
            {"uranai", 57},
            {"chef", 58},
            {"monnami", 59},
            {"stock", 60},
            {"naming", 61},
            {"chicken", 62},
            {"press", 63},
            {"marc", 64},
            {"emotion", 65},
            {"badcomment", 66},
            {"narcissist", 67},
            {"netizen", 68},
            {"detective", 69},
            {"god", 70}
        };

        /// <summary>
        /// Inverts the map by swapping each pair. This initializer must stay below NAME_ID_MAP,
        /// because static field initializers run in text order. Placed above it, NAME_ID_MAP would
        /// still be null and type initialization would fail. ToDictionary also throws if two names
        /// share an ID.
        /// </summary>
        public static readonly Dictionary<int, string> ID_NAME_MAP = NAME_ID_MAP.ToDictionary(x => x.Value, y => y.Key);
    }
}
