using System;
using System.Collections;

namespace Mystic.WebService
{
    /// <summary>
    /// Counts a batch of parallel downloads: PrepForDownload sets how many are expected, each
    /// finished one is counted, and ContinueWhenFinished runs the success action once all have
    /// arrived. Failed attempts are counted too; past the threshold the batch is given up.
    /// </summary>
    public class LoadFacilitator
    {
        /// <summary>
        /// Failed attempts a batch may retry before it is given up.
        /// </summary>
        const int FAIL_TRESHOLD = 3;

        static int expectedCount;
        static int downloadCount;
        static int failCount;

        public static void PrepForDownload(int count)
        {
            expectedCount = count;
            downloadCount = 0;
            failCount = 0;
        }

        public static void IncrementDownloadCount()
        {
            downloadCount++;
        }

        public static void IncrementFailCount()
        {
            failCount++;
        }

        public static bool HasExceededFailTreshold()
        {
            return failCount > FAIL_TRESHOLD;
        }

        /// <summary>
        /// Waits a frame at a time until every expected download has arrived, then runs
        /// successAction. A batch that has failed too often ends without it.
        /// </summary>
        public static IEnumerator ContinueWhenFinished(Action successAction)
        {
            while (downloadCount < expectedCount)
            {
                if (HasExceededFailTreshold())
                {
                    yield break;
                }
                yield return null;
            }
            successAction();
        }
    }
}
