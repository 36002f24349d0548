// Stand-in for the Unity engine, not the engine: only what the game's scripts call.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private string state;

        public void Play(string stateName)
        {
            state = stateName;
        }

        public override string ToString()
        {
            return state == null ? "Animator" : "Animator playing " + state;
        }
    }
}
