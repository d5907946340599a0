// Plain stand-in for Unity's Component.
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get
            {
                return gameObject.transform;
            }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal void Call(string method, params object[] args)
        {
            var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null)
            {
                // A method with no parameters is called without the arguments, as Unity's
                // SendMessage allows.
                m.Invoke(this, m.GetParameters().Length == 0 ? null : args);
            }
        }
    }
}
