// Stand-in for the Unity engine: UnityEngine.MonoBehaviour and its coroutines, which wait on the
// stand-in's clock (Host), not on real time.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the routine to its first yield at once; Host.Frame resumes it when its wait is over.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            coroutine.Step();
            return coroutine;
        }
    }

    public sealed class Coroutine
    {
        readonly IEnumerator routine;
        internal int frame;
        internal double wake;

        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
        }

        /// <summary>
        /// Runs to the next yield, then waits for a later frame at the clock time its wait asks for;
        /// an ended routine leaves the host's list.
        /// </summary>
        internal void Step()
        {
            if (!routine.MoveNext())
            {
                Host.coroutines.Remove(this);
                return;
            }
            object wait = routine.Current;
            frame = Host.frame;
            wake = Host.time + (wait is WaitForSeconds scaled ? scaled.seconds : wait is WaitForSecondsRealtime real ? real.seconds : 0);
            if (!Host.coroutines.Contains(this))
            {
                Host.coroutines.Add(this);
            }
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForSecondsRealtime
    {
        internal readonly float seconds;

        public WaitForSecondsRealtime(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
