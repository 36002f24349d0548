// Stand-in for the Unity engine, not the engine: a phone screen held upright.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width => 720;

        public static int height => 1280;
    }
}
