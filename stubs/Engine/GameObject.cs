// Stand-in for Unity's UnityEngine.GameObject: a named object with an active flag, a
// transform (always a RectTransform here: every object of this game sits in a UI) and components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true;
        internal bool keepOnLoad;
        internal bool live;
        internal StandIn.ObjectSpec prefabSpec;
        internal string prefabPath;
        readonly RectTransform rectTransform;

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool live)
        {
            this.name = name;
            rectTransform = new RectTransform();
            rectTransform.owner = this;
            components.Add(rectTransform);
            if (live)
            {
                Loop.Register(this);
            }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public Transform transform
        {
            get { return rectTransform; }
        }

        public bool activeSelf
        {
            get { return activeSelfFlag; }
        }

        public bool activeInHierarchy
        {
            get
            {
                var parent = rectTransform.parentTransform;
                return activeSelfFlag && (parent == null || parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelfFlag == value)
            {
                return;
            }
            bool before = activeInHierarchy;
            activeSelfFlag = value;
            Life.ActiveChanged(this, before);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var component = AddDormant(type);
            if (live && activeInHierarchy && component is MonoBehaviour)
            {
                Life.Wake((MonoBehaviour)component);
            }
            return component;
        }

        /// <summary>Adds a component without running its life cycle (scene and prefab building).</summary>
        internal Component AddDormant(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                return rectTransform;
            }
            var component = (Component)Activator.CreateInstance(type, true);
            component.owner = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
            {
                if (c is T && !c.destroyed)
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
        }

        public T[] GetComponents<T>()
        {
            return components.Where(c => !c.destroyed).OfType<T>().ToArray();
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            return GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            Collect(this, includeInactive, found);
            return found.ToArray();
        }

        static void Collect<T>(GameObject go, bool includeInactive, List<T> found)
        {
            if (!includeInactive && !go.activeInHierarchy)
            {
                return;
            }
            found.AddRange(go.GetComponents<T>());
            foreach (var child in go.rectTransform.children.ToArray())
            {
                Collect(child.gameObject, includeInactive, found);
            }
        }

        /// <summary>An active object by name, or by path ("A/B/C", "/Root/B") from a root.</summary>
        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                var parts = name.TrimStart('/').Split(new[] { '/' }, 2);
                foreach (var root in Loop.Live().Where(g => g.transform.parent == null && g.name == parts[0]).ToArray())
                {
                    var t = parts.Length == 1 ? root.transform : root.transform.Find(parts[1]);
                    if (t != null && t.gameObject.activeInHierarchy)
                    {
                        return t.gameObject;
                    }
                }
                return null;
            }
            return Loop.Live().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
    }
}
