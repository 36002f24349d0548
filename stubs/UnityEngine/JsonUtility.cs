// Stand-in for the Unity engine, not the engine: only what the game's scripts call.
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Public fields, lists and arrays, handed on to System.Text.Json. Unparsable text throws.
    /// </summary>
    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(obj, obj.GetType(), options);
        }

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, options);
        }
    }
}
