// Stand-in only: the host's call for one engine frame.
namespace UnityEngine
{
    public static class PlayerLoop
    {
        /// <summary>
        /// Start once to each MonoBehaviour of an active GameObject, then one step of each coroutine.
        /// </summary>
        public static void RunFrame()
        {
            foreach (var behaviour in Object.FindObjectsOfType<MonoBehaviour>())
            {
                if (behaviour && !behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            }
            foreach (var behaviour in Object.FindObjectsOfType<MonoBehaviour>())
            {
                foreach (var routine in behaviour.routines.ToArray())
                {
                    if (!routine.MoveNext())
                    {
                        behaviour.routines.Remove(routine);
                    }
                }
            }
        }
    }
}
