// Stand-in for the Unity engine, not the engine: only what the game's scripts call.
using System;

namespace UnityEngine
{
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}
