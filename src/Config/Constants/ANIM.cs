/*
 * Holds Animator state-name hashes, computed once at type initialization so callers compare ints.
 * Each string must match its state name exactly, case included.
 */
using UnityEngine;

namespace Mystic.Config.Constants
{
    public static class ANIM
    {
        public static class STATE_HASH
        {
            public static readonly int ACTIVE   = Animator.StringToHash("active");
            public static readonly int INACTIVE = Animator.StringToHash("inactive");
            public static readonly int FINISHED = Animator.StringToHash("finished");
        }
    }
}
