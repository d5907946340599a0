/*
 * Runs once at start: it removes its own game object when PerformanceHelper turns bird flocks off,
 * and otherwise scales every FlockController in the scene to the performance settings.
 */
using UnityEngine;
using ParkingGame.Gameplay;

public class BirdFlocksPerformanceHelper : MonoBehaviour
{
    void Start()
    {
        if (!PerformanceHelper.Instance.useBirdFlocks)
        {
            Destroy(gameObject);
            return;
        }

        var flocks = Object.FindObjectsOfType<FlockController>();
        foreach (var flock in flocks)
        {
            // CeilToInt rounds up, so 7 birds at a fraction of 0.3 give 3, not 2.
            flock._childAmount = Mathf.CeilToInt(flock._childAmount * PerformanceHelper.Instance.fractionOfBirdsNumber);
            flock._updateDivisor = PerformanceHelper.Instance.birdsFrameSkipping;
        }
    }
}
