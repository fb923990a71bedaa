// Stand-in for the Unity player loop (no Unity API): it holds the loaded scene's objects and
// coroutines, builds scenes through the start's own code, and steps frames on its own clock.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>
        /// Builds the objects of the scene with this build index, as Unity's build settings list them.
        /// </summary>
        public static Action<int> buildScene;

        /// <summary>
        /// Seconds on the stand-in's clock that one frame takes.
        /// </summary>
        public const double frameTime = 0.02;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static double time;
        internal static int frame;

        /// <summary>
        /// True while a coroutine waits to be resumed.
        /// </summary>
        public static bool waiting
        {
            get { return coroutines.Count > 0; }
        }

        /// <summary>
        /// Ends the old scene's objects and coroutines, builds the new scene, then calls Awake on its
        /// active scripts.
        /// </summary>
        internal static void Load(int index)
        {
            foreach (GameObject old in objects)
            {
                old.End();
            }
            objects.Clear();
            coroutines.Clear();
            buildScene(index);
            Send("Awake");
        }

        /// <summary>
        /// One frame: each active script's Update, then the coroutines that are due; then the clock
        /// moves on.
        /// </summary>
        public static void Frame()
        {
            Send("Update");
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutine.frame < frame && coroutine.wake <= time && coroutines.Contains(coroutine))
                {
                    coroutine.Step();
                }
            }
            frame++;
            time += frameTime;
        }

        /// <summary>
        /// Calls the message on each script of the scene's active objects, as they stand when it starts.
        /// </summary>
        static void Send(string message)
        {
            foreach (GameObject target in objects.ToArray())
            {
                if (!target || !target.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component script in target.components.ToArray())
                {
                    if (script is MonoBehaviour)
                    {
                        MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                        method?.Invoke(script, null);
                    }
                }
            }
        }
    }
}
