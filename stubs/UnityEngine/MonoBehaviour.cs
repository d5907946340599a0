// Plain stand-in for Unity's MonoBehaviour.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool started;
        internal List<IEnumerator> routines = new List<IEnumerator>();

        /// <summary>
        /// Runs the routine to its first yield now, then one step a frame.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add(routine);
            }
        }
    }
}
