/*
 * Static flags for testing mode and asset-bundle use, false until set.
 */
using UnityEngine;

namespace Mystic.Control
{
    public class GamePlay
    {
        public static bool InTestingMode { get; set; }
        public static bool UseAssetBundle { get; set; }
        public static bool UseTextAssetBundle { get; set; }
    }
}
