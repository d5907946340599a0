/*
 * Plays the native ad provider from caching through close against the stub ad server, checking the
 * events it raises and the UI it fills. The constructor clears every active object, fills the
 * placement "filled", registers the prefab and makes a provider whose events append names to one
 * list, so each test can compare the exact order of events. A round is CacheInterstitial plus one
 * frame for the image loaders, then ShowAd, which the helper requires to succeed before it finds
 * the shown copy.
 */
using System.Collections.Generic;
using AudienceNetwork;
using UnityEngine;
using Xunit;

public class NativeAdTests
{
    readonly List<string> events = new List<string>();
    readonly NativeAdProvider provider;

    public NativeAdTests()
    {
        foreach (var go in Object.FindObjectsOfType<GameObject>())
        {
            Object.Destroy(go);
        }
        Screen.SetResolution(1080, 1920, true);
        // The inventory is static, so this refill also undoes the third test's second fill.
        NativeAd.Fill("filled", "Title", "Social", "Install", "icon.png", "cover.png");
        Resources.Add("PluginManager/NativeAd", Program.NativeAdPrefab());
        provider = new GameObject("Provider").AddComponent<NativeAdProvider>();
        provider.InterstitialCachedSuccessfulEvent += name => events.Add("cached");
        provider.InterstitialCachedFailEvent += name => events.Add("cache failed");
        provider.TouchesDisableEvent += () => events.Add("touches off");
        provider.InterstitialDisplayEvent += name => events.Add("display");
        provider.InterstitialClickedEvent += name => events.Add("click");
        provider.EndOfAdEvent += () => events.Add("end");
        provider.TouchesEnableEvent += () => events.Add("touches on");
    }

    void Cache()
    {
        provider.CacheInterstitial("default");
        PlayerLoop.RunFrame();
    }

    NativeAdVariantManager Show()
    {
        Assert.True(provider.ShowAd("default"));
        return Object.FindObjectOfType<NativeAdVariantManager>();
    }

    [Fact]
    public void AdPlaysFromCacheToClose()
    {
        provider.Initialize(new GameObject("Ads").transform, new[] { "filled" });
        Cache();
        Assert.True(provider.IsInterstitialCached());
        var manager = Show();
        var cover = manager.image.sprite;
        var size = manager.background.GetComponent<RectTransform>().sizeDelta;

        Assert.Equal(new[] { "Title", "Social", "Install", "icon.png", "cover.png" },
            new[] { manager.title.text, manager.socialContext.text, manager.callToAction.text, manager.icon.sprite.name, cover.name });
        // Twice the 1080x1920 screen in each direction.
        Assert.Equal((2160f, 3840f), (size.x, size.y));

        NativeAd.LogImpression(manager.button);
        NativeAd.Click(manager.button);
        manager.CloseButtonPressed();

        Assert.Equal(new[] { "cached", "touches off", "display", "click", "end", "touches on" }, events);
        // The cover sprite reads false, so closing destroyed it.
        Assert.False(cover);
        Assert.False(manager.gameObject.activeSelf);
    }

    [Fact]
    public void PlacementWithNoFillIsNeverCached()
    {
        provider.Initialize(new GameObject("Ads").transform, new[] { "empty" });
        Cache();
        // The extra frame checks that the failure does not turn into a cache later.
        PlayerLoop.RunFrame();

        Assert.False(provider.IsInterstitialCached());
        Assert.Equal(new[] { "cache failed" }, events);
    }

    [Fact]
    public void OnlyAFreshCacheShowsAndTheNextRoundShowsTheNewAd()
    {
        provider.Initialize(new GameObject("Ads").transform, new[] { "filled" });
        Assert.False(provider.ShowAd("default"));
        Cache();
        Show().CloseButtonPressed();
        // A closed ad cannot be shown again until a new cache.
        Assert.False(provider.ShowAd("default"));
        NativeAd.Fill("filled", "Second", "Social", "Install", "icon2.png", "cover2.png");
        Cache();

        var manager = Show();
        Assert.Equal("Second", manager.title.text);
        Assert.Equal("cover2.png", manager.image.sprite.name);
    }
}
