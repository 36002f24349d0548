// Stand-in for the Unity engine, not the engine: only what the game's scripts call.
using System;

namespace UnityEngine
{
    /// <summary>
    /// AddComponent adds the named component first when the object lacks it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent)
        {
            type = requiredComponent;
        }
    }
}
