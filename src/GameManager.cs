using System;
using UnityEngine;
using Performance;

namespace ParkingGame.Gameplay
{
    /// <summary>
    /// Awake publishes the instance and has the device rated; each level load raises LevelLoaded.
    /// </summary>
    public class GameManager : MonoBehaviour
    {
        public static GameManager Instance { get; private set; }

        public static event Action InstanceInit;

        public event Action LevelLoaded;

        void Awake()
        {
            Instance = this;

            if (InstanceInit != null)
            {
                InstanceInit.Invoke();
            }

            DevicePerformance.Instance.Initialize();
        }

        void OnLevelWasLoaded(int level)
        {
            if (LevelLoaded != null)
            {
                LevelLoaded.Invoke();
            }
        }
    }
}
