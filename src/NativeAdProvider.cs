/*
 * Shows an Audience Network native ad as an interstitial through a layout prefab loaded from
 * Resources. Initialize must run first, because it stores the placement id and creates the
 * NativeAdVariantManager that every later call uses. CacheInterstitial requests an ad and
 * downloads its icon and cover images, then reports success. ShowAd copies the ad's text and
 * images into the layout and blocks touches. CloseAd is wired to the layout's close button: it
 * frees the images and raises the end-of-ad and touch-enable events. The adLoaded,
 * loadingInProgress and isAdShow flags carry state between these calls.
 */
using UnityEngine;

using PM.Utils;
using AudienceNetwork;

public class NativeAdProvider : MonoBehaviour, IProvider, IAdsProvider, ICachedInterstitial, IInterstitialTracking, ITouchesDisablingPossible
{
    NativeAdVariantManager variantManager;

    /// <summary>
    /// True from a successful ShowAd until CloseAd.
    /// </summary>
    bool isAdShow;
    NativeAd nativeAd;
    /// <summary>
    /// Set when the images finish loading and cleared by ShowAd and CloseAd, so a cached ad is
    /// shown at most once.
    /// </summary>
    bool adLoaded;
    string placementId = null;
    /// <summary>
    /// Set once the ad data has arrived and the image downloads have started, so that
    /// ImagesLoadingComplete reports success only for that request.
    /// </summary>
    bool loadingInProgress = false;

    bool isProviderEnable = true;

    public bool IsProviderEnable
    {
        get
        {
            return isProviderEnable;
        }
        set
        {
            isProviderEnable = value;
        }
    }

    //IProvider
    public event AdAction FalseBackFromBackgroundEvent;
    public event AdAction AdFailEvent;
    public event AdAction EndOfAdEvent;
    public event AdAction EndOfMoreGamesEvent;

    //ICachedInterstitial
    public event AdActionDoubleString GetInterstitialRequestEvent;
    public event AdActionString InterstitialCachedSuccessfulEvent;
    public event AdActionString InterstitialCachedFailEvent;

    //IInterstitialTracking
    public event AdActionString InterstitialClickedEvent;
    public event AdActionString InterstitialDisplayEvent;

    //Off all input
    public event AdAction TouchesEnableEvent;
    public event AdAction TouchesDisableEvent;

    public void Initialize(Transform parent, string[] ids)
    {
        if (PMLogger.DEBUG)
        {
            PMLogger.Log("NAP INITIALIZATION START");
        }

        // Only the first id is used, as the placement id.
        placementId = ids[0];

        GameObject variantManagerGO = (GameObject)Instantiate(Resources.Load("PluginManager/NativeAd"));
        variantManagerGO.transform.parent = parent;
        // The layout and this provider end up under the same parent.
        transform.parent = parent;

        variantManager = variantManagerGO.GetComponent<NativeAdVariantManager>();
        variantManager.closeButtonPressedEvent += CloseAd;

        if (PMLogger.DEBUG)
        {
            PMLogger.Log("NAP INITIALIZATION DONE");
        }
    }

    public bool IsAdShowed
    {
        get
        {
            return isAdShow;
        }
    }

    public void CloseAd()
    {
        adLoaded = false;
        variantManager.Hide();
        // The downloaded sprites are destroyed at once and every reference to them is cleared
        // below, so UnloadUnusedAssets can release what they used.
        DestroyImmediate(nativeAd.CoverImage);
        DestroyImmediate(nativeAd.IconImage);

        if (variantManager.image != null && variantManager.icon != null)
        {
            DestroyImmediate(variantManager.image.sprite);
            DestroyImmediate(variantManager.icon.sprite);
        }

        variantManager.image = null;
        variantManager.icon = null;

        nativeAd.Title = null;
        nativeAd.SocialContext = null;
        nativeAd.CallToAction = null;
        nativeAd.CoverImage = null;
        nativeAd.IconImage = null;

        isAdShow = false;

        Resources.UnloadUnusedAssets();

        // Re-enables touches, undoing the block set by ShowAd.
        OnEndOfAd();
    }

    public void CacheInterstitial(string variant)
    {
        if (PMLogger.DEBUG)
        {
            PMLogger.Log("NAP LOADING START");
        }

        variantManager.Initialize();

        // The old ad's handler is detached, so its completion no longer reaches this provider.
        if (nativeAd != null)
        {
            nativeAd.LoadingComplete -= ImagesLoadingComplete;
        }

        nativeAd = new NativeAd(placementId);
        nativeAd.LoadingComplete += ImagesLoadingComplete;
        // Impressions and clicks are tracked on this game object, with the layout's button as the
        // clickable element.
        nativeAd.RegisterGameObjectForImpression(gameObject, new UnityEngine.UI.Button[] { variantManager.button });

        // Once the ad data arrives, both images download as coroutines on this component.
        nativeAd.NativeAdDidLoad = () =>
        {
            StartCoroutine(nativeAd.LoadIconImage(nativeAd.IconImageURL));
            StartCoroutine(nativeAd.LoadCoverImage(nativeAd.CoverImageURL));

            loadingInProgress = true;
        };

        // Before display, a load error counts as a failed cache, not as an ad fail.
        nativeAd.NativeAdDidFailWithError = (string error) =>
        {
            if (InterstitialCachedFailEvent != null)
            {
                InterstitialCachedFailEvent.Invoke("NativeAdInterstitial");
            }
        };

        nativeAd.LoadAd();
    }

    void ImagesLoadingComplete()
    {
        if (loadingInProgress)
        {
            adLoaded = true;
            // Clearing the flag means later completions report nothing until the next
            // NativeAdDidLoad.
            loadingInProgress = false;

            if (PMLogger.DEBUG)
            {
                PMLogger.Log("NAP LOADING SUCCES");
            }

            if (InterstitialCachedSuccessfulEvent != null)
            {
                InterstitialCachedSuccessfulEvent.Invoke("NativeAdInterstitial");
            }
        }
    }

    public bool IsInterstitialCached()
    {
        // A cached ad needs the loaded flag and both images, so a missing image counts as not
        // cached.
        if (!adLoaded || nativeAd == null || nativeAd.CoverImage == null || nativeAd.IconImage == null)
        {
            return false;
        }
        
        return true;
    }

    public bool ShowAd(string variant)
    {
        if (PMLogger.DEBUG)
        {
            PMLogger.Log("NAP SHOW START");
        }

        if (!adLoaded || nativeAd.CoverImage == null || nativeAd.IconImage == null)
        {
            if (PMLogger.DEBUG)
            {
                PMLogger.Log("NAP NOT LOADED");
            }
            return false;
        }

        variantManager.title.text = nativeAd.Title;
        variantManager.socialContext.text = nativeAd.SocialContext;
        variantManager.callToAction.text = nativeAd.CallToAction;
        variantManager.image.sprite = nativeAd.CoverImage;
        variantManager.icon.sprite = nativeAd.IconImage;

        variantManager.Show();

        // These callbacks report events from display onward; a failure then counts as an ad fail.
        nativeAd.NativeAdDidFailWithError = (string error) =>
        {
            loadingInProgress = false;
            OnAdFail();
        };

        nativeAd.NativeAdWillLogImpression = () =>
        {
            if (InterstitialDisplayEvent != null)
            {
                InterstitialDisplayEvent.Invoke("NativeAdInterstitial");
            }
        };

        nativeAd.NativeAdDidClick = () =>
        {
            if (InterstitialClickedEvent != null)
            {
                InterstitialClickedEvent.Invoke("NativeAdInterstitial");
            }
        };

        isAdShow = true;
        // Cleared at once, so IsInterstitialCached returns false while this ad is on screen and
        // until the next cache finishes.
        adLoaded = false;

        if (TouchesDisableEvent != null)
        {
            TouchesDisableEvent.Invoke();
        }

        return true;
    }

    public bool ShowMoreGames(string variant)
    {
        // This provider has no more-games screen, so it always returns false.
        return false;
    }

    void OnAdFail()
    {
        if (AdFailEvent != null)
        {
            AdFailEvent.Invoke();
        }
    }

    void OnEndOfAd()
    {
        if (EndOfAdEvent != null)
        {
            EndOfAdEvent.Invoke();
        }

        if (TouchesEnableEvent != null)
        {
            TouchesEnableEvent.Invoke();
        }
    }

}
