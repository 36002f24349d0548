// Stand-in for the Unity engine, not the engine: only what the game's scripts call.
using System;

namespace UnityEngine
{
    /// <summary>
    /// The game's art is not here, so every load gives a blank placeholder named by the path asked for.
    /// </summary>
    public static class Resources
    {
        public static Object Load(string path, Type systemTypeInstance)
        {
            Object placeholder = (Object)Activator.CreateInstance(systemTypeInstance);
            placeholder.name = path;
            return placeholder;
        }

        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }
    }
}
