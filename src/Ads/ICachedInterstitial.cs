/// <summary>
/// Caches an interstitial for a variant and reports success or failure through events.
/// </summary>
public interface ICachedInterstitial
{
    event AdActionDoubleString GetInterstitialRequestEvent;
    event AdActionString InterstitialCachedSuccessfulEvent;
    event AdActionString InterstitialCachedFailEvent;

    void CacheInterstitial(string variant);

    bool IsInterstitialCached();
}
