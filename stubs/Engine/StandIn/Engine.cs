// Not part of Unity: the controls of the stand-in engine that the start program and the tests use
// to start the game on a scene, run frames on the virtual clock, press the back key and hear what
// happens (scene changes, prefabs opened, Debug.Log).
using System;

namespace UnityEngine.StandIn
{
    public static class Engine
    {
        /// <summary>Seconds of virtual time per frame at time scale 1.</summary>
        public const float FrameSeconds = 1f / 30f;

        public static event Action<string> Message;

        public static bool QuitRequested
        {
            get { return Loop.quit; }
        }

        /// <summary>Loads the scene now; frames can run after this.</summary>
        public static void Start(string firstScene)
        {
            Loop.LoadScene(firstScene);
        }

        /// <summary>
        /// Runs frames until the (unscaled) virtual clock has moved on by the seconds, and until the
        /// calls that stand-in services answer on worker threads are back, as from a quick network
        /// (two seconds of real time at most).
        /// </summary>
        public static void Wait(float seconds)
        {
            var end = Time.unscaledNow + seconds;
            var patience = DateTime.UtcNow.AddSeconds(2);
            while (Time.unscaledNow < end - 1e-6 || Loop.backgroundCalls > 0 && DateTime.UtcNow < patience)
            {
                Loop.Frame();
                if (Loop.backgroundCalls > 0)
                {
                    System.Threading.Thread.Sleep(1);
                }
            }
        }

        public static void PressBack()
        {
            Loop.backFrame = Loop.frame + 1;
        }

        /// <summary>Ends every object, clears the clock, timers and caches (registrations stay).</summary>
        public static void Reset()
        {
            Loop.Reset();
        }

        internal static void Report(string message)
        {
            if (Message != null)
            {
                Message(message);
            }
        }
    }
}
