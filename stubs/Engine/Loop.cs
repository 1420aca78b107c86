// Stand-in for the Unity player loop: the live objects, the virtual clock, and each frame's order
// (Start, Update, Invoke timers, coroutines, LateUpdate, destroys, scene load). The loop
// runs as fast as the machine allows; waits cost no real time but for a stand-in service's call on
// a worker thread, which a wait lets come back (Engine.Wait).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    internal static class Loop
    {
        sealed class Invocation
        {
            internal MonoBehaviour target;
            internal string method;
            internal double due;
            internal float repeat;
        }

        static readonly List<GameObject> live = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invocations = new List<Invocation>();
        static readonly List<Object> destroys = new List<Object>();
        static string pendingScene;

        internal static int frame;
        internal static int backFrame = -1;
        internal static string sceneName;
        internal static bool quit;
        /// <summary>Calls that a stand-in service answers on a worker thread and that have not come back yet.</summary>
        internal static int backgroundCalls;

        internal static void Register(GameObject go)
        {
            go.live = true;
            live.Add(go);
        }

        internal static void Unregister(GameObject go)
        {
            live.Remove(go);
        }

        internal static IEnumerable<GameObject> Live()
        {
            return live;
        }

        internal static MonoBehaviour[] Behaviours()
        {
            return live.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray()).ToArray();
        }

        internal static void Frame()
        {
            frame++;
            // Each frame moves the clock by the fixed FrameSeconds times timeScale (1/30 s at
            // scale 1, nothing at scale 0), where Unity measures the real time the last frame
            // took.
            Time.step = StandIn.Engine.FrameSeconds * Time.timeScale;
            Time.unscaledNow += StandIn.Engine.FrameSeconds;
            Time.now += Time.step;

            var behaviours = Behaviours();
            foreach (var mb in behaviours)
            {
                if (!mb.started && mb.isActiveAndEnabled && !mb.destroyed)
                {
                    mb.started = true;
                    Life.Send(mb, "Start");
                }
            }
            foreach (var mb in behaviours)
            {
                if (mb.started && mb.isActiveAndEnabled && !mb.destroyed)
                {
                    Life.Send(mb, "Update");
                }
            }
            RunInvocations();
            foreach (var c in coroutines.ToArray())
            {
                if (Ready(c))
                {
                    Step(c);
                }
            }
            foreach (var mb in behaviours)
            {
                if (mb.started && mb.isActiveAndEnabled && !mb.destroyed)
                {
                    Life.Send(mb, "LateUpdate");
                }
            }
            foreach (var d in destroys.ToArray())
            {
                Life.DestroyNow(d);
            }
            destroys.Clear();
            if (pendingScene != null)
            {
                var name = pendingScene;
                pendingScene = null;
                LoadScene(name);
            }
        }

        internal static void ScheduleDestroy(Object obj)
        {
            destroys.Add(obj);
        }

        internal static void RequestScene(string name)
        {
            if (StandIn.Registry.SceneRoots(name) == null)
            {
                StandIn.Engine.Report("error: scene '" + name + "' is not registered");
                return;
            }
            pendingScene = name;
        }

        /// <summary>Ends the objects of the old scene (but those kept on load) and builds the new one.</summary>
        internal static void LoadScene(string name)
        {
            var roots = StandIn.Registry.SceneRoots(name);
            if (roots == null)
            {
                StandIn.Engine.Report("error: scene '" + name + "' is not registered");
                return;
            }
            foreach (var go in live.Where(g => g.transform.parent == null && !g.keepOnLoad).ToArray())
            {
                Life.DestroyNow(go);
            }
            sceneName = name;
            StandIn.Engine.Report("scene: " + name);
            Builder.BuildScene(name, roots);
        }

        internal static void Reset()
        {
            foreach (var go in live.Where(g => g.transform.parent == null).ToArray())
            {
                Life.DestroyNow(go);
            }
            live.Clear();
            coroutines.Clear();
            invocations.Clear();
            destroys.Clear();
            pendingScene = null;
            sceneName = null;
            quit = false;
            backgroundCalls = 0;
            frame = 0;
            backFrame = -1;
            Time.now = Time.unscaledNow = 0;
            Time.step = 0f;
            Time.timeScale = 1f;
            Resources.Forget();
            PlayerPrefs.Forget();
        }

        // Coroutines

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null)
            {
                StandIn.Engine.Report("error: StartCoroutine with a null routine on " + owner.name);
                return null;
            }
            if (owner.gameObject == null || !owner.gameObject.activeInHierarchy || owner.destroyed)
            {
                StandIn.Engine.Report("error: Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static bool Ready(Coroutine c)
        {
            if (c.done || frame <= c.yieldFrame)
            {
                return false;
            }
            var wait = c.waitFor;
            if (wait is WaitForSeconds)
            {
                return Time.now >= c.resumeAt - 1e-6;
            }
            if (wait is Coroutine)
            {
                return ((Coroutine)wait).done;
            }
            var custom = wait as CustomYieldInstruction;
            if (custom != null)
            {
                try
                {
                    return !custom.keepWaiting;
                }
                catch (Exception e)
                {
                    Life.ReportException(e);
                    Finish(c);
                    return false;
                }
            }
            return true;
        }

        static void Step(Coroutine c)
        {
            object current;
            try
            {
                if (!c.routine.MoveNext())
                {
                    Finish(c);
                    return;
                }
                current = c.routine.Current;
            }
            catch (Exception e)
            {
                Life.ReportException(e);
                Finish(c);
                return;
            }
            c.yieldFrame = frame;
            c.waitFor = current;
            var seconds = current as WaitForSeconds;
            if (seconds != null)
            {
                c.resumeAt = Time.now + seconds.seconds;
            }
            var nested = current as IEnumerator;
            if (nested != null)
            {
                var child = new Coroutine { owner = c.owner, routine = nested };
                c.nested = child;
                c.waitFor = child;
                coroutines.Add(child);
                Step(child);
            }
        }

        static void Finish(Coroutine c)
        {
            c.done = true;
            coroutines.Remove(c);
            if (c.nested != null && !c.nested.done)
            {
                Finish(c.nested);
            }
        }

        internal static void StopCoroutine(Coroutine c)
        {
            if (c != null && !c.done)
            {
                Finish(c);
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (var c in coroutines.Where(c => ReferenceEquals(c.owner, owner)).ToArray())
            {
                Finish(c);
            }
        }

        // Invoke timers

        internal static void Invoke(MonoBehaviour target, string method, float time, float repeat)
        {
            invocations.Add(new Invocation { target = target, method = method, due = Time.now + time, repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour target, string method)
        {
            invocations.RemoveAll(i => ReferenceEquals(i.target, target) && (method == null || i.method == method));
        }

        /// <summary>Calls each due timer; a repeat rate of zero or less calls once.</summary>
        static void RunInvocations()
        {
            foreach (var i in invocations.ToArray())
            {
                if (i.target.destroyed)
                {
                    invocations.Remove(i);
                    continue;
                }
                if (i.due > Time.now + 1e-6 || !invocations.Contains(i))
                {
                    continue;
                }
                if (i.repeat > 0f)
                {
                    i.due += i.repeat;
                }
                else
                {
                    invocations.Remove(i);
                }
                Life.Send(i.target, i.method);
            }
        }
    }
}
