// Plain stand-in for Unity's Sprite: a blank image.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
