// Stand-in for the Unity engine, not the engine: only what the game's scripts call.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        /// <summary>
        /// A view of its particle system: setting enabled changes the system itself.
        /// </summary>
        public struct EmissionModule
        {
            private readonly ParticleSystem system;

            internal EmissionModule(ParticleSystem system)
            {
                this.system = system;
            }

            public bool enabled
            {
                get { return system.emitting; }
                set { system.emitting = value; }
            }
        }

        private bool emitting = true;

        public bool isPlaying { get; private set; }

        public EmissionModule emission => new EmissionModule(this);

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public override string ToString()
        {
            return "ParticleSystem " + (isPlaying ? "playing" : "stopped") + ", emission " + (emitting ? "on" : "off");
        }
    }
}
