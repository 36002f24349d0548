// Stand-in for the Unity engine, not the engine: the frame loop that the Unity player runs.
// The host (example/ and the tests) calls PlayFrame; Unity has no public twin of it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        private class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public int frame;
        }

        internal static bool building;
        internal static int? sceneToLoad;
        private static int frame;
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>
        /// Plays one frame: a pending async scene load, Start, Update, coroutines whose wait is over,
        /// then those waiting for the end of the frame.
        /// </summary>
        public static void PlayFrame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds;
            if (sceneToLoad is int index)
            {
                sceneToLoad = null;
                SceneManagement.SceneManager.Load(index);
            }
            foreach (MonoBehaviour script in Scripts())
            {
                if (!script.started && script.isActiveAndEnabled)
                {
                    script.started = true;
                    Send(script, "Start");
                }
            }
            foreach (MonoBehaviour script in Scripts())
            {
                if (script.started && script.isActiveAndEnabled)
                    Send(script, "Update");
            }
            // A wait that began in this frame is counted from the next one.
            Resume(c => c.frame < frame && (c.routine.Current is WaitForSeconds wait ? (wait.seconds -= seconds) <= 0 : !(c.routine.Current is WaitForEndOfFrame)));
            Resume(c => c.routine.Current is WaitForEndOfFrame);
        }

        /// <summary>
        /// Drops every object, the kept ones too, and every coroutine: a fresh start for a test.
        /// </summary>
        public static void Clear()
        {
            foreach (GameObject obj in GameObject.all.ToArray())
                obj.Destroy();
            coroutines.Clear();
            sceneToLoad = null;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Step(new Coroutine { owner = owner, routine = routine });
        }

        /// <summary>
        /// Calls Awake once on the scripts of these objects that are active in the hierarchy.
        /// </summary>
        internal static void Wake(IEnumerable<GameObject> objects)
        {
            foreach (GameObject obj in objects.ToArray())
            {
                foreach (MonoBehaviour script in obj.GetComponents<MonoBehaviour>())
                {
                    if (!script.awoken && obj.activeInHierarchy)
                    {
                        script.awoken = true;
                        Send(script, "Awake");
                    }
                }
            }
        }

        private static List<MonoBehaviour> Scripts()
        {
            return GameObject.all.Where(obj => obj.activeInHierarchy).SelectMany(obj => obj.GetComponents<MonoBehaviour>()).ToList();
        }

        internal static void Send(MonoBehaviour script, string message)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method != null)
                ((Action)method.CreateDelegate(typeof(Action), script))();
        }

        // A coroutine ends with its object, or when its object is no longer active.
        private static void Resume(Func<Coroutine, bool> ready)
        {
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (!coroutine.owner.gameObject.activeInHierarchy)
                    coroutines.Remove(coroutine);
                else if (ready(coroutine))
                    Step(coroutine);
            }
        }

        private static void Step(Coroutine coroutine)
        {
            coroutines.Remove(coroutine);
            if (coroutine.routine.MoveNext())
            {
                coroutine.frame = frame;
                coroutines.Add(coroutine);
            }
        }
    }
}
