// Plain stand-in for Unity's UI Button.
namespace UnityEngine.UI
{
    public class Button : Component
    {
    }
}
