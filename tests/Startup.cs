using System.Runtime.CompilerServices;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mystic.Tests
{
    static class Startup
    {
        /// <summary>Every run gets its own empty data folder.</summary>
        [ModuleInitializer]
        internal static void Init()
        {
            Game.NewDataFolder();
        }
    }
}
