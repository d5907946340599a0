/*
 * Destroys its game object when DevicePerformance.ClassSlowerEqual passes for the class set in the
 * inspector. If GameManager already exists in Awake, the check runs on the next level load.
 * Otherwise it waits for GameManager to initialize and then for DevicePerformance to report that
 * it is ready. Each handler removes its own subscription, so each runs at most once, and OnDestroy
 * removes all of them.
 */
using UnityEngine;
using ParkingGame.Gameplay;
using Performance;

public class DestroyOnDeviceClassOrSlower : MonoBehaviour
{
    /// <summary>
    /// Threshold class that is passed to ClassSlowerEqual.
    /// </summary>
    public DevicePerformanceClass performanceClass;

    void Awake()
    {
        Debug.Log("DestroyOnDeviceClassOrSlower Awake");
        if (GameManager.Instance != null)
        {
            GameManager.Instance.LevelLoaded += HandleLevelLoaded;
        }
        else
        {
            GameManager.InstanceInit += HandleGameManagerAwake;
        }
    }

    void OnDestroy()
    {
        if (GameManager.Instance)
        {
            GameManager.Instance.LevelLoaded -= HandleLevelLoaded;
        }
        // Removing a handler that was never added leaves the event unchanged, so every path is
        // cleaned up here without tracking which one was taken.
        DevicePerformance.Instance.PerformanceInitialized -= HandlePerformanceInitialized;
        GameManager.InstanceInit -= HandleGameManagerAwake;
    }

    /// <summary>
    /// Unsubscribes itself, so it runs at most once, then waits for the device class.
    /// </summary>
    void HandleGameManagerAwake()
    {
        Debug.Log("HandleGameManagerAwake");
        GameManager.InstanceInit -= HandleGameManagerAwake;
        DevicePerformance.Instance.PerformanceInitialized += HandlePerformanceInitialized;
    }

    void HandlePerformanceInitialized()
    {
        Debug.Log("HandlePerformanceInitialized");
        DevicePerformance.Instance.PerformanceInitialized -= HandlePerformanceInitialized;

        Debug.Log("PerformanceClass in Destroy: " + DevicePerformance.Instance.PerformanceClass + " is SlowerEqual " + performanceClass);

        // This is the same test as in HandleLevelLoaded, reached through the path that waits for
        // GameManager.
        if (DevicePerformance.Instance.ClassSlowerEqual(performanceClass))
        {
            Debug.Log("PerformanceClass in Destroy" + DevicePerformance.Instance.PerformanceClass + "SlowerEqual " + performanceClass + "DESTROY");
            Destroy(gameObject);
        }
    }

    void HandleLevelLoaded()
    {
        GameManager.Instance.LevelLoaded -= HandleLevelLoaded;
        Debug.Log("HandleLevelLoaded");

        if (DevicePerformance.Instance.ClassSlowerEqual(performanceClass))
        {
            Debug.Log("HandleLevelLoadedPerformanceClass in Destroy" + DevicePerformance.Instance.PerformanceClass + "SlowerEqual " + performanceClass + "DESTROY");
            Destroy(gameObject);
        }
    }
}
