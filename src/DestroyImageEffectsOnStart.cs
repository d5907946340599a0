/*
 * At start, strips sun shafts and bloom from this object when ClassSlowerEqual passes for the
 * chosen performanceClass, and adds 0.2 to the intensity of the first Light found.
 */
using UnityEngine;
using ParkingGame.Gameplay;
using Performance;

using UnityStandardAssets.ImageEffects;

public class DestroyImageEffectsOnStart : MonoBehaviour
{
    public DevicePerformanceClass performanceClass;

    void Start()
    {
        if (DevicePerformance.Instance.ClassSlowerEqual(performanceClass))
        {
            Destroy(gameObject.GetComponent<SunShafts>());
            Destroy(gameObject.GetComponent<BloomOptimized>());

            // Destroy takes effect at the end of the frame, so the light change below still runs.
            Destroy(this);

            Light light = FindObjectOfType<Light>();

            if (light != null)
            {
                light.intensity += 0.2f;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
