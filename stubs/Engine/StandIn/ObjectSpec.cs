// Not part of Unity: the stand-in's form of an object as a scene or prefab file holds it (name,
// component types by full name, children, editor-filled array lengths, inactive flag, the methods
// its button calls, the values that the editor set and the fields it left empty, and prefabs that a
// field refers to).
using System.Collections.Generic;

namespace UnityEngine.StandIn
{
    public class ObjectSpec
    {
        internal readonly string name;
        internal readonly string[] componentTypeNames;
        internal readonly List<ObjectSpec> children = new List<ObjectSpec>();
        internal readonly Dictionary<string, int> lengths = new Dictionary<string, int>();
        internal bool inactive;
        internal bool asset;
        internal readonly List<string[]> clicks = new List<string[]>();
        internal readonly List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
        internal readonly List<string> aliases = new List<string>();
        internal readonly List<string> empty = new List<string>();

        public ObjectSpec(string name, params string[] componentTypeNames)
        {
            this.name = name;
            this.componentTypeNames = componentTypeNames;
        }

        public ObjectSpec Add(params ObjectSpec[] children)
        {
            this.children.AddRange(children);
            return this;
        }

        /// <summary>The length of an array (or list) field that the editor filled, on this object's components.</summary>
        public ObjectSpec Length(string arrayField, int length)
        {
            lengths[arrayField] = length;
            return this;
        }

        /// <summary>Other names that fields refer to this object by (one object that two fields of the editor point at).</summary>
        public ObjectSpec Alias(params string[] fieldNames)
        {
            aliases.AddRange(fieldNames);
            return this;
        }

        /// <summary>Fields of this object's components that the editor left empty (None): they stay null.</summary>
        public ObjectSpec Empty(params string[] fieldNames)
        {
            empty.AddRange(fieldNames);
            return this;
        }

        public ObjectSpec Inactive()
        {
            inactive = true;
            return this;
        }

        /// <summary>A value set in the editor: the first component of this object with that field or property gets it.</summary>
        public ObjectSpec Set(string member, object value)
        {
            values.Add(new KeyValuePair<string, object>(member, value));
            return this;
        }

        /// <summary>
        /// The button on this object calls the method (with the string argument, if given) on the
        /// nearest component above it that has it, as a click wired in the editor.
        /// </summary>
        public ObjectSpec Click(string method, string argument = null)
        {
            clicks.Add(new[] { method, argument });
            return this;
        }

        /// <summary>
        /// A prefab that the parent's field of this name refers to (an item that the code copies
        /// with Instantiate): built aside as an asset, not in the scene.
        /// </summary>
        public ObjectSpec Asset()
        {
            asset = true;
            return this;
        }
    }
}
