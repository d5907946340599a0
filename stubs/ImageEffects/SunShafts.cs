// Plain stand-in for the standard assets' SunShafts image effect.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class SunShafts : MonoBehaviour
    {
        public Transform sunTransform;
    }
}
