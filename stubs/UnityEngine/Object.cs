// Plain stand-in for Unity's Object: the scene, and a destroyed object is false and == null.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        bool destroyed;

        public string name;

        public static implicit operator bool(Object obj)
        {
            return obj is not null && !obj.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            return (bool)a == (bool)b && (!a || ReferenceEquals(a, b));
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Destroy takes effect at once here, while Unity waits until the end of the frame;
        /// DestroyImmediate is the same call.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!obj)
            {
                return;
            }
            if (obj is GameObject go)
            {
                foreach (var c in go.components.ToArray())
                {
                    Destroy(c);
                }
                scene.Remove(go);
            }
            if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                component.Call("OnDestroy");
            }
            obj.destroyed = true;
        }

        public static void DestroyImmediate(Object obj)
        {
            Destroy(obj);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return scene.Where(g => g.activeSelf).SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();
        }

        /// <summary>
        /// Copies a GameObject with its components; fields that pointed at the original's components
        /// point at the copies.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            // Only a GameObject can be copied here; Unity also accepts components and other
            // assets.
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)");
            copy.SetActive(source.activeSelf);
            copy.components.Clear();
            var copies = new Dictionary<Object, Object>();
            foreach (var c in source.components)
            {
                var n = (Component)c.MemberwiseClone();
                n.gameObject = copy;
                copy.components.Add(n);
                copies[c] = n;
            }
            copy.transform = copy.GetComponent<Transform>();
            foreach (var n in copy.components)
            {
                foreach (var f in n.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    var value = f.GetValue(n);
                    if (value is Object[] array)
                    {
                        value = array.Clone();
                        var cloned = (Object[])value;
                        for (int i = 0; i < cloned.Length; i++)
                        {
                            if (cloned[i] is Object e)
                            {
                                cloned[i] = copies.GetValueOrDefault(e, e);
                            }
                        }
                    }
                    else if (value is Object o)
                    {
                        value = copies.GetValueOrDefault(o, o);
                    }
                    f.SetValue(n, value);
                }
            }
            // Awake runs even when the copy is inactive, unlike Unity, which waits until the
            // object is activated.
            foreach (var n in copy.components)
            {
                n.Call("Awake");
            }
            return copy;
        }
    }
}
