// Stand-in for Unity's SerializeField attribute: it marks a private field that a scene or prefab
// fills (see Builder).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
