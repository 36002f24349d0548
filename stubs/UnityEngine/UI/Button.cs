// Stand-in for the Unity engine, not the engine: only what the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public class ButtonClickedEvent
        {
            private readonly List<Action> listeners = new List<Action>();

            public void AddListener(Action call)
            {
                listeners.Add(call);
            }

            public void Invoke()
            {
                foreach (Action call in listeners.ToArray())
                    call();
            }
        }

        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

        public bool interactable { get; set; } = true;

        /// <summary>
        /// Unlike Unity, which gives name and type, this tells only interactability.
        /// </summary>
        public override string ToString()
        {
            return interactable ? "Button" : "Button (not interactable)";
        }
    }
}
