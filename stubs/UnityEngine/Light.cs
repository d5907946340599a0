// Plain stand-in for Unity's Light.
namespace UnityEngine
{
    public class Light : Component
    {
        public float intensity = 1f;
    }
}
