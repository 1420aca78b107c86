/*
 * Two static classes each persist one string-to-int dictionary, one for download counts and one
 * for versions. Each uses its own .bin file under the app's persistent path and goes through
 * Control for binary serialization. Callers load the whole dictionary, change it, and save it back
 * whole.
 */
using Mystic.Native;
using Mystic.Storage;
using System.IO;
using System.Collections.Generic;

namespace Mystic.Storage.Cache
{
    public class AssetDownloadCountArbiter
    {
        static string path;

        /// <summary>
        /// The static constructor builds the path once, on first use of the class.
        /// </summary>
        static AssetDownloadCountArbiter() {
            path = Manager.GetPersistentPath() + Path.DirectorySeparatorChar + "asset-download-count.bin";
        }
        public static void Save(Dictionary<string, int> data)
        {
            // The ErrorCode returned by Control.Save is discarded, so a failed write goes
            // unnoticed here.
            Control.Save(data, path);
        }

        public static Dictionary<string, int> Load()
        {
            Dictionary<string, int> result = Control.Load<Dictionary<string, int>>(path);
            // Control.Load returns null for a missing, empty or unreadable file, so callers always
            // get a usable dictionary, possibly empty.
            return result ?? new Dictionary<string, int>();
        }
    }

    public class AssetVersionArbiter
    {
        static string path;

        static AssetVersionArbiter() {
            path = Manager.GetPersistentPath() + Path.DirectorySeparatorChar + "asset-version.bin";
        }
        public static void Save(Dictionary<string, int> data)
        {
            Control.Save(data, path);
        }

        public static Dictionary<string, int> Load()
        {
            Dictionary<string, int> result = Control.Load<Dictionary<string, int>>(path);
            return result ?? new Dictionary<string, int>();
        }
    }
}
