using System.Runtime.CompilerServices;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mystic.Tests
{
    static class Startup
    {
        /// <summary>
        /// Every run gets its own empty data folder, and a phone nine hours ahead of UTC, so that
        /// local and UTC times differ whatever the machine's zone.
        /// </summary>
        [ModuleInitializer]
        internal static void Init()
        {
            Game.NewDataFolder();
            System.Environment.SetEnvironmentVariable("TZ", "Asia/Seoul");
            System.TimeZoneInfo.ClearCachedData();
        }
    }
}
