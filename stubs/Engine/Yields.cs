// Stand-in for Unity's coroutine yield instructions that the game and the stand-ins use:
// YieldInstruction, Coroutine, WaitForSeconds and CustomYieldInstruction (WWW). Loop resumes each
// kind; a nested IEnumerator runs as a child coroutine, and any other object waits one frame.
using System.Collections;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    /// <summary>A running coroutine: its routine, what it waits for, and the routines it nests.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object waitFor;
        internal int yieldFrame;
        internal double resumeAt;
        internal bool done;
        internal Coroutine nested;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>Keeps the coroutine waiting while keepWaiting is true (checked once a frame).</summary>
    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }
}
