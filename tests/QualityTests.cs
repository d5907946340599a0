/*
 * Checks how the quality scripts react to the device class and to the PerformanceHelper settings,
 * driving them through AddComponent, one frame and OnLevelWasLoaded messages. The scene list, the
 * SystemInfo figures and DevicePerformance.Instance are static, so the assembly attribute below
 * runs every test of the assembly in sequence, and the constructor destroys all active objects and
 * sets a Low device first. Results are read through the stub Object's null and bool rules, under
 * which a destroyed object or a removed component reads false or null.
 */
using ParkingGame.Gameplay;
using Performance;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class QualityTests
{
    public QualityTests()
    {
        foreach (var go in Object.FindObjectsOfType<GameObject>())
        {
            Object.Destroy(go);
        }
        // 512 MB and one processor rate Low, the class most tests expect to lose things.
        SetDevice(512, 1);
    }

    static void SetDevice(int memory, int processors)
    {
        SystemInfo.systemMemorySize = memory;
        SystemInfo.processorCount = processors;
    }

    /// <summary>
    /// Both effects are added before the T under test.
    /// </summary>
    static GameObject Camera<T>() where T : MonoBehaviour, new()
    {
        var camera = new GameObject("Camera");
        camera.AddComponent<SunShafts>();
        camera.AddComponent<BloomOptimized>();
        camera.AddComponent<T>();
        return camera;
    }

    static GameObject GameManagerObject()
    {
        var gameManager = new GameObject("GameManager");
        gameManager.AddComponent<GameManager>();
        return gameManager;
    }

    static PerformanceHelper Settings()
    {
        return new GameObject("Settings").AddComponent<PerformanceHelper>();
    }

    /// <summary>
    /// With flocks on, 10 × 0.35 = 3.5 birds becomes 4 and the divisor follows the frame skipping;
    /// with them off, the test expects nothing to change and the Birds object to be destroyed.
    /// </summary>
    [Theory]
    [InlineData(true, 4, 3)]
    [InlineData(false, 10, 1)]
    public void FlocksFollowTheSettings(bool useBirdFlocks, int birds, int updateDivisor)
    {
        var settings = Settings();
        settings.useBirdFlocks = useBirdFlocks;
        settings.fractionOfBirdsNumber = 0.35f;
        settings.birdsFrameSkipping = 3;
        var flock = new GameObject("Flock").AddComponent<FlockController>();
        flock._childAmount = 10;
        var helper = new GameObject("Birds");
        helper.AddComponent<BirdFlocksPerformanceHelper>();

        PlayerLoop.RunFrame();

        Assert.Equal(birds, flock._childAmount);
        Assert.Equal(updateDivisor, flock._updateDivisor);
        Assert.Equal(useBirdFlocks, (bool)helper);
    }

    [Theory]
    [InlineData(false, 1.2f)]
    [InlineData(true, 1f)]
    public void FirstLevelLoadAppliesImageSettingsOnce(bool keep, float intensity)
    {
        var settings = Settings();
        settings.sunShafts = keep;
        settings.bloom = keep;
        var light = new GameObject("Sun").AddComponent<Light>();
        var camera = Camera<DestroyImageEffect>();
        var gameManager = GameManagerObject();

        PlayerLoop.RunFrame();
        gameManager.SendMessage("OnLevelWasLoaded", 1);
        // The second level load checks that the settings are applied only once.
        gameManager.SendMessage("OnLevelWasLoaded", 2);

        // With SunShafts gone, ?. gives null, which never equals the light's transform, so the
        // comparison matches keep = false.
        Assert.Equal(keep, camera.GetComponent<SunShafts>()?.sunTransform == light.transform);
        Assert.Equal(keep, camera.GetComponent<BloomOptimized>() != null);
        Assert.Equal(intensity, light.intensity);
    }

    [Fact]
    public void WithoutGameManagerAtStartEffectsStay()
    {
        Settings().sunShafts = false;
        var camera = Camera<DestroyImageEffect>();
        PlayerLoop.RunFrame();
        // The GameManager appears only after Start has run, and the test expects the effect to
        // survive although sunShafts is off.
        GameManagerObject().SendMessage("OnLevelWasLoaded", 1);

        Assert.NotNull(camera.GetComponent<SunShafts>());
    }

    [Theory]
    [InlineData(512, false, 1.2f)]
    [InlineData(4096, true, 1f)]
    public void SlowDeviceLosesImageEffectsAtStart(int memory, bool kept, float intensity)
    {
        // 512 MB rates Low; 4096 MB with four processors rates High.
        SetDevice(memory, 4);
        var light = new GameObject("Sun").AddComponent<Light>();
        var camera = Camera<DestroyImageEffectsOnStart>();
        GameManagerObject();

        PlayerLoop.RunFrame();

        Assert.Equal(kept, camera.GetComponent<SunShafts>() != null);
        Assert.Equal(kept, camera.GetComponent<BloomOptimized>() != null);
        Assert.Equal(intensity, light.intensity);
    }

    [Theory]
    [InlineData(512, false)]
    [InlineData(4096, true)]
    public void SlowDeviceLosesObjectsWhenClassIsKnownOrAtLevelLoad(int memory, bool kept)
    {
        SetDevice(memory, 4);
        var early = new GameObject("Early");
        early.AddComponent<DestroyOnDeviceClassOrSlower>();
        var gameManager = GameManagerObject();
        var late = new GameObject("Late");
        late.AddComponent<DestroyOnDeviceClassOrSlower>();

        // The early object's fate is settled when GameManager's Awake rates the device, while the
        // late one waits for the level load.
        Assert.Equal(kept, (bool)early);
        Assert.True(late);
        gameManager.SendMessage("OnLevelWasLoaded", 1);
        Assert.Equal(kept, (bool)late);
    }

    /// <summary>
    /// Each case sits at a threshold: 1023 MB or one processor is Low whatever the other figure;
    /// 1024 MB with 2 processors is Medium; 3072 MB needs 4 processors to reach High.
    /// </summary>
    [Theory]
    [InlineData(1023, 8, DevicePerformanceClass.Low)]
    [InlineData(8192, 1, DevicePerformanceClass.Low)]
    [InlineData(1024, 2, DevicePerformanceClass.Medium)]
    [InlineData(3072, 3, DevicePerformanceClass.Medium)]
    [InlineData(3072, 4, DevicePerformanceClass.High)]
    public void GameManagerRatesTheDevice(int memory, int processors, DevicePerformanceClass expected)
    {
        SetDevice(memory, processors);
        // AddComponent runs GameManager's Awake, which rates the device at once.
        GameManagerObject();

        Assert.Equal(expected, DevicePerformance.Instance.PerformanceClass);
    }
}
