// Plain stand-in for Unity's Transform.
namespace UnityEngine
{
    public class Transform : Component
    {
        public Transform parent;
    }
}
