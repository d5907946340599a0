/*
 * Waits for GameManager's LevelLoaded event, then removes the sun shafts and bloom effects from
 * this object when PerformanceHelper turns them off, and finally removes itself.
 */
using UnityEngine;

using ParkingGame.Gameplay;

using UnityStandardAssets.ImageEffects;

public class DestroyImageEffect : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        if (GameManager.Instance != null)
        {
            GameManager.Instance.LevelLoaded += HandleLevelLoaded;
        }
    }

    void HandleLevelLoaded()
    {
        if (!PerformanceHelper.Instance.sunShafts)
        {
            Destroy(gameObject.GetComponent<SunShafts>());
			// Without sun shafts, the first Light found gets 0.2 more intensity.
			Light light = FindObjectOfType<Light>();
			if (light)
			{
				light.intensity += 0.2f;
			}
        }
        else
        {
            // When kept, the sun shafts are aimed at the first Light found in the loaded level.
            gameObject.GetComponent<SunShafts>().sunTransform = FindObjectOfType<Light>().transform;
        }

        if (!PerformanceHelper.Instance.bloom)
        {
            Destroy(gameObject.GetComponent<BloomOptimized>());
        }

        // Only this component is removed, and its OnDestroy unsubscribes, so the handler runs
        // once.
        Destroy(this);
    }

    void OnDestroy()
    {
        if (GameManager.Instance != null)
        {
            GameManager.Instance.LevelLoaded -= HandleLevelLoaded;
        }
    }
}
