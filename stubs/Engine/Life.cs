// Stand-in for Unity's script life cycle: Awake, OnEnable, OnDisable and OnDestroy called by name
// (private or public, as Unity finds them) when objects are activated, deactivated, enabled,
// disabled and destroyed. An exception in a script is reported and the engine goes on, as Unity's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Life
    {
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

        static MethodInfo Find(Type type, string name)
        {
            var key = new KeyValuePair<Type, string>(type, name);
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
            {
                for (var t = type; method == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == 0);
                }
                methods[key] = method;
            }
            return method;
        }

        /// <summary>Calls the script's method of that name, if it has one; an IEnumerator result runs as a coroutine.</summary>
        internal static void Send(MonoBehaviour mb, string name)
        {
            var method = Find(mb.GetType(), name);
            if (method == null)
            {
                return;
            }
            try
            {
                // A method that returns IEnumerator is started as a coroutine whatever its name,
                // so an IEnumerator Awake, OnEnable or OnDisable runs as one here, while Unity
                // does not run those as coroutines.
                var routine = method.Invoke(mb, null) as IEnumerator;
                if (routine != null)
                {
                    mb.StartCoroutine(routine);
                }
            }
            catch (TargetInvocationException e)
            {
                ReportException(e.InnerException);
            }
        }

        internal static void ReportException(Exception e)
        {
            StandIn.Engine.Report("exception: " + e);
        }

        /// <summary>Awake (once) then OnEnable, if the script is on an active object.</summary>
        internal static void Wake(MonoBehaviour mb)
        {
            if (mb.destroyed || !mb.gameObject.live || !mb.gameObject.activeInHierarchy)
            {
                return;
            }
            if (!mb.awoken)
            {
                mb.awoken = true;
                Send(mb, "Awake");
            }
            if (mb.enabledFlag && !mb.enableCalled && !mb.destroyed && mb.gameObject.activeInHierarchy)
            {
                mb.enableCalled = true;
                Send(mb, "OnEnable");
            }
        }

        static void Sleep(MonoBehaviour mb)
        {
            if (mb.enableCalled)
            {
                mb.enableCalled = false;
                Send(mb, "OnDisable");
            }
        }

        /// <summary>The scripts of the object and its children, parents first.</summary>
        internal static List<MonoBehaviour> Scripts(GameObject go)
        {
            var list = new List<MonoBehaviour>();
            list.AddRange(go.components.OfType<MonoBehaviour>());
            foreach (var child in go.transform.children.ToArray())
            {
                list.AddRange(Scripts(child.gameObject));
            }
            return list;
        }

        internal static void ActiveChanged(GameObject go, bool wasActive)
        {
            if (!go.live || go.destroyed || wasActive == go.activeInHierarchy)
            {
                return;
            }
            if (go.activeInHierarchy)
            {
                Activate(go);
                return;
            }
            foreach (var mb in Scripts(go))
            {
                Sleep(mb);
                Loop.StopCoroutines(mb);
            }
        }

        internal static void Activate(GameObject go)
        {
            foreach (var mb in Scripts(go))
            {
                Wake(mb);
            }
        }

        internal static void EnabledChanged(Behaviour behaviour)
        {
            var mb = behaviour as MonoBehaviour;
            if (mb == null || mb.owner == null || !mb.owner.live)
            {
                return;
            }
            if (mb.enabledFlag)
            {
                Wake(mb);
            }
            else
            {
                Sleep(mb);
            }
        }

        /// <summary>OnDisable and OnDestroy, then the object (with its children) leaves the scene.</summary>
        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            var go = obj as GameObject;
            var component = obj as Component;
            if (go != null)
            {
                var scripts = Scripts(go);
                foreach (var mb in scripts)
                {
                    Sleep(mb);
                }
                foreach (var mb in scripts)
                {
                    if (mb.awoken && !mb.destroyed)
                    {
                        Send(mb, "OnDestroy");
                    }
                    End(mb);
                }
                EndTree(go);
                go.transform.parentTransform?.children.Remove(go.transform);
                go.transform.parentTransform = null;
            }
            else if (component is Transform)
            {
                StandIn.Engine.Report("error: a Transform cannot be destroyed on " + component.name);
            }
            else if (component != null)
            {
                var mb = component as MonoBehaviour;
                if (mb != null)
                {
                    Sleep(mb);
                    if (mb.awoken)
                    {
                        Send(mb, "OnDestroy");
                    }
                    End(mb);
                }
                component.destroyed = true;
                component.owner.components.Remove(component);
            }
            else
            {
                obj.destroyed = true;
            }
        }

        static void End(MonoBehaviour mb)
        {
            mb.destroyed = true;
            Loop.StopCoroutines(mb);
            Loop.CancelInvoke(mb, null);
        }

        static void EndTree(GameObject go)
        {
            go.destroyed = true;
            Loop.Unregister(go);
            foreach (var c in go.components)
            {
                c.destroyed = true;
            }
            foreach (var child in go.transform.children.ToArray())
            {
                EndTree(child.gameObject);
            }
        }
    }
}
