// Stand-in for the Unity engine, not the engine: only what the game's scripts call.
namespace UnityEngine
{
    /// <summary>
    /// There is no sound here: a source plays from Play on.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        public float volume { get; set; } = 1;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public override string ToString()
        {
            return "AudioSource " + (clip == null ? "" : clip.name + " ") + (isPlaying ? "playing" : "stopped") + " at " + volume;
        }
    }
}
