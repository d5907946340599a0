/*
 * Runs a low-end device through the quality scripts and then a native ad through its provider,
 * printing what each step left behind. The first half fixes the device figures and settings,
 * builds two effect cameras, a bird flock and two objects around the GameManager, then runs one
 * frame and sends a level load. The second half fills the stub ad server, registers the prefab,
 * then caches, shows, clicks and closes an ad. AddComponent calls Awake at once, so the order of
 * creation decides what each Awake can see.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using ParkingGame.Gameplay;
using Performance;
using PM;
using PM.Settings;
using PM.Utils;
using AudienceNetwork;

/// <summary>
/// Does the engine's part: builds the scene, sends Awake, Start and a level load, plays an ad.
/// </summary>
public class Program
{
    static void Main()
    {
        // With 512 MB and one processor, DevicePerformance.Initialize rates the device Low once
        // GameManager's Awake runs.
        SystemInfo.systemMemorySize = 512;
        SystemInfo.processorCount = 1;

        var settings = new GameObject("PerformanceHelper").AddComponent<PerformanceHelper>();
        // 10 × 0.35 = 3.5 birds; the tests expect this fraction to turn 10 birds into 4.
        settings.fractionOfBirdsNumber = 0.35f;
        settings.birdsFrameSkipping = 2;
        // Only sun shafts are switched off; bloom keeps its default of true.
        settings.sunShafts = false;
        var light = new GameObject("Sun").AddComponent<Light>();

        var camera = new GameObject("Camera");
        camera.AddComponent<SunShafts>();
        camera.AddComponent<BloomOptimized>();
        camera.AddComponent<DestroyImageEffect>();

        var flock = new GameObject("Flock").AddComponent<FlockController>();
        flock._childAmount = 10;
        new GameObject("Birds").AddComponent<BirdFlocksPerformanceHelper>();

        var slowCamera = new GameObject("SlowCamera");
        slowCamera.AddComponent<SunShafts>();
        slowCamera.AddComponent<BloomOptimized>();
        slowCamera.AddComponent<DestroyImageEffectsOnStart>();

        // These two bracket the GameManager: the first exists when the device is rated, the second
        // only afterwards, and the tests expect a slow device to lose the second only at the level
        // load.
        var early = new GameObject("MadeBeforeGameManager");
        early.AddComponent<DestroyOnDeviceClassOrSlower>().performanceClass = DevicePerformanceClass.Medium;
        var gameManager = new GameObject("GameManager");
        gameManager.AddComponent<GameManager>();
        var late = new GameObject("MadeAfterGameManager");
        late.AddComponent<DestroyOnDeviceClassOrSlower>().performanceClass = DevicePerformanceClass.Medium;

        // Start reaches every active behaviour once; the message then calls GameManager's private
        // OnLevelWasLoaded by reflection.
        PlayerLoop.RunFrame();
        gameManager.SendMessage("OnLevelWasLoaded", 1);

        Console.WriteLine("Birds: 10 -> " + flock._childAmount + ", update divisor " + flock._updateDivisor);
        Console.WriteLine("Camera's effects after the level load: " + Effects(camera));
        Console.WriteLine("Slow camera's effects at start: " + Effects(slowCamera) + "; light " + light.intensity);
        // The casts are false once an object is destroyed.
        Console.WriteLine("Objects left: made before GameManager " + (bool)early + ", made after " + (bool)late);
        Console.WriteLine("Device class: " + DevicePerformance.Instance.PerformanceClass);

        PlayNativeAd();

        var definition = new PluginDefinition { name = "NativeAd" };
        definition.supportedPlatforms.Add(Platform.iOS);
        definition.supportedPlatforms.Add(Platform.Android);
        Console.WriteLine("Plug-in " + definition.name + " in " + Constants.pluginsConfigNameWithExtension + " for " + definition.supportedPlatforms.ListToDelimitedString());
    }

    /// <summary>
    /// A missing component comes back null, and null or destroyed casts to false.
    /// </summary>
    static string Effects(GameObject camera)
    {
        return "SunShafts " + (bool)camera.GetComponent<SunShafts>() + ", BloomOptimized " + (bool)camera.GetComponent<BloomOptimized>();
    }

    static void PlayNativeAd()
    {
        PMLogger.DEBUG = true;
        // The tests expect the ad background to be sized at twice this resolution, 2160x3840.
        Screen.SetResolution(1080, 1920, true);
        NativeAd.Fill("placement", "Park It", "Played by 2M", "Install", "icon.png", "cover.png");
        Resources.Add("PluginManager/NativeAd", NativeAdPrefab());

        var provider = new GameObject("NativeAdProvider").AddComponent<NativeAdProvider>();
        provider.InterstitialCachedSuccessfulEvent += name => Console.WriteLine("Ad cached " + name);
        provider.TouchesDisableEvent += () => Console.WriteLine("Touches off");
        provider.InterstitialDisplayEvent += name => Console.WriteLine("Ad displayed");
        provider.InterstitialClickedEvent += name => Console.WriteLine("Ad clicked");
        provider.EndOfAdEvent += () => Console.WriteLine("End of ad");
        provider.TouchesEnableEvent += () => Console.WriteLine("Touches on");

        provider.Initialize(new GameObject("Ads").transform, new[] { "placement" });
        provider.CacheInterstitial("default");
        // The stub's image loaders yield once, so this frame finishes the images before the ad is
        // shown.
        PlayerLoop.RunFrame();
        provider.ShowAd("default");

        var manager = UnityEngine.Object.FindObjectOfType<NativeAdVariantManager>();
        var size = manager.background.GetComponent<RectTransform>().sizeDelta;
        Console.WriteLine(string.Join(" / ", "Ad shown: " + manager.title.text, manager.socialContext.text, manager.callToAction.text, manager.icon.sprite.name, manager.image.sprite.name, size.x + "x" + size.y));
        NativeAd.LogImpression(manager.button);
        NativeAd.Click(manager.button);
        manager.CloseButtonPressed();
        // A shown ad needs a new CacheInterstitial; the tests expect false here.
        Console.WriteLine("Ad shown again without a new cache: " + provider.ShowAd("default"));
    }

    /// <summary>
    /// The NativeAd prefab as the editor holds it: one inactive object, wired as in the inspector.
    /// </summary>
    public static GameObject NativeAdPrefab()
    {
        var prefab = new GameObject("NativeAd");
        // The RectTransform replaces the plain Transform, so the background's
        // GetComponent<RectTransform> finds it.
        prefab.AddComponent<RectTransform>();
        var variant = prefab.AddComponent<NativeAdVariant>();
        variant.image = prefab.AddComponent<Image>();
        variant.icon = prefab.AddComponent<Image>();
        variant.button = prefab.AddComponent<Button>();
        variant.title = prefab.AddComponent<Text>();
        variant.socialContext = prefab.AddComponent<Text>();
        variant.callToAction = prefab.AddComponent<Text>();
        var manager = prefab.AddComponent<NativeAdVariantManager>();
        // With one variant, Random.Range(0, 1) always picks index 0.
        manager.variants = new[] { variant };
        manager.background = prefab.AddComponent<NativeAdBackgroundSetter>();
        // The prefab is in the scene list too, so it is made inactive to keep FindObjectOfType on
        // the shown copy.
        prefab.SetActive(false);
        return prefab;
    }
}
