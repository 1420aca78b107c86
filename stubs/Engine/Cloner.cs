// Stand-in for Unity's Object.Instantiate: a registered prefab is built afresh from its spec; a live
// object is deep-copied with its children, component fields copied and references inside the copied
// hierarchy pointed at the copies, as Unity does. Events start empty on the copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Instantiate(Object original, Transform parent)
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            var component = original as Component;
            var go = original as GameObject ?? (component == null ? null : component.gameObject);
            if (go == null)
            {
                var copy = original.Copy();
                copy.destroyed = false;
                return copy;
            }
            var clone = go.prefabSpec != null ? Builder.BuildInstance(go, parent) : CloneTree(go, parent);
            return component == null ? (Object)clone : clone.components[go.components.IndexOf(component)];
        }

        static GameObject CloneTree(GameObject original, Transform parent)
        {
            var map = new Dictionary<object, Object>(ReferenceEqualityComparer.Instance);
            var clone = CopyObjects(original, map);
            clone.name = original.name + "(Clone)";
            foreach (var pair in map.ToArray())
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                {
                    CopyFields(pair.Key, pair.Value, map);
                }
            }
            Builder.Attach(clone, parent);
            if (clone.activeInHierarchy)
            {
                Life.Activate(clone);
            }
            return clone;
        }

        static GameObject CopyObjects(GameObject original, Dictionary<object, Object> map)
        {
            var copy = new GameObject(original.name, true);
            copy.activeSelfFlag = original.activeSelfFlag;
            map[original] = copy;
            var from = (RectTransform)original.transform;
            var to = (RectTransform)copy.transform;
            map[from] = to;
            to.localPosition = from.localPosition;
            to.localScale = from.localScale;
            to.localEulerAngles = from.localEulerAngles;
            to.sizeDelta = from.sizeDelta;
            to.anchorMin = from.anchorMin;
            to.anchorMax = from.anchorMax;
            to.pivot = from.pivot;
            foreach (var component in original.components.ToArray())
            {
                if (component is Transform || component.destroyed)
                {
                    continue;
                }
                var made = copy.AddDormant(component.GetType());
                map[component] = made;
                var behaviour = component as Behaviour;
                if (behaviour != null)
                {
                    ((Behaviour)made).enabledFlag = behaviour.enabledFlag;
                }
            }
            foreach (var child in original.transform.children.ToArray())
            {
                Builder.Attach(CopyObjects(child.gameObject, map), to);
            }
            return copy;
        }

        /// <summary>The game's serialized fields; every field of the stand-ins' own components.</summary>
        static void CopyFields(object from, object to, Dictionary<object, Object> map)
        {
            var type = from.GetType();
            var fields = type.Assembly == typeof(Object).Assembly
                ? AllFields(type)
                : Builder.SerializedFields(type);
            foreach (var field in fields)
            {
                field.SetValue(to, Copy(field.GetValue(from), map));
            }
        }

        static IEnumerable<FieldInfo> AllFields(Type type)
        {
            for (var t = type; t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    yield return f;
                }
            }
        }

        static object Copy(object value, Dictionary<object, Object> map)
        {
            if (value == null || value is string || value.GetType().IsValueType || value is Delegate)
            {
                return value;
            }
            var obj = value as Object;
            if (!ReferenceEquals(obj, null))
            {
                Object mapped;
                return map.TryGetValue(obj, out mapped) ? mapped : obj;
            }
            if (value is UnityEventBase)
            {
                return Activator.CreateInstance(value.GetType());
            }
            // The copy's event has no listeners at all, unlike Unity, whose Instantiate keeps the
            // calls wired in the editor (persistent) and drops only those added through
            // AddListener.
            var array = value as Array;
            if (array != null)
            {
                var copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(Copy(array.GetValue(i), map), i);
                }
                return copy;
            }
            var type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(type);
                foreach (var item in (IList)value)
                {
                    copy.Add(Copy(item, map));
                }
                return copy;
            }
            // Any other reference value, such as an instance of a plain serializable class held in
            // a serialized field, is shared by the original and the copy here, whereas Unity's
            // Instantiate gives the copy an instance of its own.
            return value;
        }
    }
}
