// Stand-in for Unity's scene and prefab loading: builds the registered objects (ObjectSpec) with
// their components, then fills each null serialized field that the spec does not leave empty as a
// scene file would (a child named after the field carrying that component, or a blank placeholder
// asset), wires the buttons' clicks that the spec names, then runs Awake/OnEnable.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.StandIn;

namespace UnityEngine
{
    internal static class Builder
    {
        const int MaxDepth = 5;
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        static bool gameLoaded;

        internal static void BuildScene(string scene, ObjectSpec[] roots)
        {
            var batch = new Batch("scene " + scene, true);
            var built = roots.Select(r => batch.Build(r, null)).ToList();
            batch.FillAll();
            foreach (var go in built)
            {
                if (go.activeInHierarchy)
                {
                    Life.Activate(go);
                }
            }
        }

        /// <summary>The prefab as Resources.Load gives it: built and filled, but not in the scene.</summary>
        internal static GameObject BuildAsset(ObjectSpec spec, string path)
        {
            var batch = new Batch("prefab " + (path ?? spec.name), false);
            var go = batch.Build(spec, null);
            batch.FillAll();
            go.prefabSpec = spec;
            go.prefabPath = path;
            return go;
        }

        /// <summary>A fresh copy of a registered prefab in the scene (Instantiate).</summary>
        internal static GameObject BuildInstance(GameObject asset, Transform parent)
        {
            var batch = new Batch("prefab " + (asset.prefabPath ?? asset.name), true);
            var go = batch.Build(asset.prefabSpec, parent);
            go.name = asset.name + "(Clone)";
            batch.FillAll();
            if (asset.prefabPath != null)
            {
                Engine.Report("prefab: " + asset.prefabPath);
            }
            if (go.activeInHierarchy)
            {
                Life.Activate(go);
            }
            return go;
        }

        /// <summary>A type by full name from any loaded assembly (and the game's, loaded on demand).</summary>
        internal static Type ResolveType(string fullName)
        {
            Type type;
            if (types.TryGetValue(fullName, out type))
            {
                return type;
            }
            type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName)).FirstOrDefault(t => t != null);
            if (type == null && !gameLoaded)
            {
                gameLoaded = true;
                try
                {
                    Assembly.Load("Mystic");
                }
                catch (Exception)
                {
                }
                return ResolveType(fullName);
            }
            if (type != null)
            {
                types[fullName] = type;
            }
            return type;
        }

        internal static void Attach(GameObject go, Transform parent)
        {
            if (parent != null)
            {
                go.transform.parentTransform = parent;
                parent.children.Add(go.transform);
            }
        }

        static readonly Type[] engineBases = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform) };

        /// <summary>Public (not readonly, not [NonSerialized]) and [SerializeField] fields above the engine's base classes.</summary>
        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (var t = type; t != null && !engineBases.Contains(t); t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool serialized = f.IsPublic ? !f.IsDefined(typeof(NonSerializedAttribute), false) : f.IsDefined(typeof(SerializeField), false);
                    if (serialized && !f.IsInitOnly)
                    {
                        yield return f;
                    }
                }
            }
        }

        sealed class Batch
        {
            readonly string where;
            readonly bool live;
            readonly List<GameObject> objects = new List<GameObject>();
            readonly List<GameObject> registered = new List<GameObject>();
            readonly HashSet<GameObject> made = new HashSet<GameObject>();
            readonly List<KeyValuePair<Component, ObjectSpec>> pending = new List<KeyValuePair<Component, ObjectSpec>>();
            readonly Dictionary<Component, int> depths = new Dictionary<Component, int>();
            readonly List<KeyValuePair<GameObject, ObjectSpec>> wired = new List<KeyValuePair<GameObject, ObjectSpec>>();
            readonly Dictionary<GameObject, List<string>> aliases = new Dictionary<GameObject, List<string>>();

            internal Batch(string where, bool live)
            {
                this.where = where;
                this.live = live;
            }

            internal GameObject Build(ObjectSpec spec, Transform parent)
            {
                var go = new GameObject(spec.name, live);
                go.activeSelfFlag = !spec.inactive;
                aliases[go] = spec.aliases;
                Attach(go, parent);
                objects.Add(go);
                registered.Add(go);
                foreach (var typeName in spec.componentTypeNames)
                {
                    var type = ResolveType(typeName);
                    if (type == null || !typeof(Component).IsAssignableFrom(type))
                    {
                        Engine.Report(where + ": " + typeName + " is not built yet");
                        continue;
                    }
                    Add(go, type, spec, 0);
                }
                foreach (var value in spec.values)
                {
                    Assign(go, value.Key, value.Value);
                }
                foreach (var child in spec.children)
                {
                    if (child.asset)
                    {
                        objects.Add(BuildAsset(child, null));
                    }
                    else
                    {
                        Build(child, go.transform);
                    }
                }
                if (spec.clicks.Count > 0)
                {
                    wired.Add(new KeyValuePair<GameObject, ObjectSpec>(go, spec));
                }
                return go;
            }

            Component Add(GameObject go, Type type, ObjectSpec spec, int depth)
            {
                try
                {
                    var component = go.AddDormant(type);
                    if (!depths.ContainsKey(component))
                    {
                        depths[component] = depth;
                        pending.Add(new KeyValuePair<Component, ObjectSpec>(component, spec));
                    }
                    return component;
                }
                catch (Exception e)
                {
                    Engine.Report(where + ": " + type.FullName + " could not be made: " + (e.InnerException ?? e).Message);
                    return null;
                }
            }

            internal void FillAll()
            {
                for (int i = 0; i < pending.Count; i++)
                {
                    Fill(pending[i].Key, pending[i].Value);
                }
                foreach (var pair in wired)
                {
                    foreach (var click in pair.Value.clicks)
                    {
                        Wire(pair.Key, click[0], click[1]);
                    }
                }
            }

            /// <summary>Adds the editor-wired call to the onClick event of the object's button.</summary>
            void Wire(GameObject go, string methodName, string argument)
            {
                var clickEvent = go.components.Select(c => Member(c, "onClick")).OfType<Events.UnityEvent>().FirstOrDefault();
                var args = argument == null ? new Type[0] : new[] { typeof(string) };
                var candidates = new List<GameObject>();
                for (var t = go.transform; t != null; t = t.parent)
                {
                    candidates.Add(t.gameObject);
                }
                Component target = null;
                MethodInfo method = null;
                // The target is found by method name alone: first among the components of the
                // object and its ancestors, then among every object the batch holds, and the first
                // match wins. Unity instead calls the exact object and component saved with the
                // listener.
                foreach (var c in candidates.Concat(objects).SelectMany(o => o.components))
                {
                    method = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public, null, args, null);
                    if (method != null)
                    {
                        target = c;
                        break;
                    }
                }
                if (clickEvent == null || method == null)
                {
                    Engine.Report(where + ": " + go.name + " cannot call " + methodName + " (not built yet)");
                    return;
                }
                var parameters = argument == null ? null : new object[] { argument };
                clickEvent.AddPersistent(() =>
                {
                    try
                    {
                        method.Invoke(target, parameters);
                    }
                    catch (TargetInvocationException e)
                    {
                        Life.ReportException(e.InnerException);
                    }
                });
            }

            void Assign(GameObject go, string name, object value)
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public;
                foreach (var c in go.components)
                {
                    var property = c.GetType().GetProperty(name, flags);
                    var field = c.GetType().GetField(name, flags);
                    // A writable public property is tried before a field of the same name, so its
                    // setter runs. Unity's scene loading writes serialized fields directly and
                    // never calls property setters.
                    if (property != null && property.CanWrite)
                    {
                        property.SetValue(c, value);
                        return;
                    }
                    if (field != null)
                    {
                        field.SetValue(c, value);
                        return;
                    }
                }
                Engine.Report(where + ": " + go.name + " has no " + name + " (not built yet)");
            }

            static object Member(Component component, string name)
            {
                var type = component.GetType();
                var property = type.GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
                if (property != null)
                {
                    return property.GetValue(component);
                }
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public);
                return field == null ? null : field.GetValue(component);
            }

            void Fill(Component component, ObjectSpec spec)
            {
                int depth = depths[component];
                foreach (var field in SerializedFields(component.GetType()))
                {
                    var type = field.FieldType;
                    var value = field.GetValue(component);
                    if (spec != null && spec.empty.Contains(field.Name))
                    {
                        continue;
                    }
                    if (type == typeof(string))
                    {
                        if (value == null)
                        {
                            field.SetValue(component, string.Empty);
                        }
                    }
                    else if (typeof(Object).IsAssignableFrom(type))
                    {
                        // A null object reference is filled by Make: a child named after the
                        // field, the one registered object carrying that component, a new child,
                        // or a placeholder asset. Unity leaves an unassigned reference null.
                        if (ReferenceEquals(value, null))
                        {
                            field.SetValue(component, Make(type, field.Name, component.gameObject, depth));
                        }
                    }
                    else
                    {
                        FillCollection(component, field, value as IList, spec, depth);
                    }
                }
            }

            void FillCollection(Component component, FieldInfo field, IList list, ObjectSpec spec, int depth)
            {
                var type = field.FieldType;
                var element = type.IsArray ? type.GetElementType()
                    : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
                // Arrays and lists whose elements are not engine objects are left as they are, a
                // null one included, whereas Unity's deserializer gives a serialized array or
                // list, empty when nothing is saved.
                if (element == null || !typeof(Object).IsAssignableFrom(element))
                {
                    return;
                }
                int length;
                if (spec == null || !spec.lengths.TryGetValue(field.Name, out length))
                {
                    length = list == null ? 0 : list.Count;
                }
                var items = new object[length];
                for (int i = 0; i < length; i++)
                {
                    var item = list != null && i < list.Count ? list[i] : null;
                    // Each null element gets a made object, and so does each slot past the list's
                    // end up to the spec's length; Unity would keep such elements null. For
                    // example, VisualNovel's boxBackgroundSprites starts as new Sprite[8] with
                    // null slots, so with no length in the spec it keeps length 8 and gets eight
                    // placeholders named boxBackgroundSprites[0] to boxBackgroundSprites[7].
                    items[i] = item ?? Make(element, field.Name + "[" + i + "]", component.gameObject, depth);
                }
                IList filled = type.IsArray ? Array.CreateInstance(element, length) : (IList)Activator.CreateInstance(type);
                for (int i = 0; i < length; i++)
                {
                    if (type.IsArray)
                    {
                        filled[i] = items[i];
                    }
                    else
                    {
                        filled.Add(items[i]);
                    }
                }
                field.SetValue(component, filled);
            }

            /// <summary>The object a scene file would hold for the field: a named child (found or made) or a placeholder.</summary>
            Object Make(Type type, string name, GameObject owner, int depth)
            {
                if (type == typeof(GameObject))
                {
                    return Named(name, null, owner) ?? NewChild(owner, name);
                }
                if (!typeof(Component).IsAssignableFrom(type))
                {
                    return Resources.Placeholder(type, name);
                }
                var found = Named(name, type, owner) ?? OnlyOneWith(type);
                if (found != null)
                {
                    return found.GetComponent(type);
                }
                // An abstract type, or a chain of five made children, ends in null, so components
                // whose fields need one another do not keep making children.
                if (type.IsAbstract || depth >= MaxDepth)
                {
                    return null;
                }
                return Add(NewChild(owner, name), type, null, depth + 1);
            }

            GameObject NewChild(GameObject owner, string name)
            {
                var child = new GameObject(name, live);
                Attach(child, owner.transform);
                objects.Add(child);
                made.Add(child);
                return child;
            }

            /// <summary>
            /// An object of that name or alias (and component), the nearest below the owner first; a
            /// child made for another object's field is that object's own.
            /// </summary>
            GameObject Named(string name, Type type, GameObject owner)
            {
                return objects.Where(o => (string.Equals(o.name, name, StringComparison.OrdinalIgnoreCase) || aliases.ContainsKey(o) && aliases[o].Contains(name))
                        && (type == null || o.GetComponent(type) != null)
                        && (!made.Contains(o) || Depth(o.transform, owner.transform) != int.MaxValue))
                    .OrderBy(o => Depth(o.transform, owner.transform))
                    .FirstOrDefault();
            }

            static int Depth(Transform t, Transform owner)
            {
                int depth = 0;
                for (; t != null; t = t.parent, depth++)
                {
                    if (t == owner)
                    {
                        return depth;
                    }
                }
                return int.MaxValue;
            }

            /// <summary>A registered object that alone carries a component of the game's own type.</summary>
            GameObject OnlyOneWith(Type type)
            {
                if (type.Assembly == typeof(Object).Assembly)
                {
                    return null;
                }
                var carriers = registered.Where(o => o.GetComponent(type) != null).Take(2).ToList();
                return carriers.Count == 1 ? carriers[0] : null;
            }
        }
    }
}
