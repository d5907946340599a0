using UnityEngine;

namespace ParkingGame.Gameplay
{
    /// <summary>
    /// Quality settings, set in the inspector, that the performance scripts read.
    /// </summary>
    public class PerformanceHelper : MonoBehaviour
    {
        public static PerformanceHelper Instance { get; private set; }

        public bool useBirdFlocks = true;
        public float fractionOfBirdsNumber = 1f;
        public int birdsFrameSkipping = 1;
        public bool sunShafts = true;
        public bool bloom = true;

        void Awake()
        {
            Instance = this;
        }
    }
}
