using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Root of the NativeAd prefab. Initialize picks one layout and holds its UI references.
/// </summary>
public class NativeAdVariantManager : MonoBehaviour
{
    public NativeAdVariant[] variants;
    public NativeAdBackgroundSetter background;

    public Image image;
    public Image icon;

    public Button button;

    public Text title;
    public Text socialContext;
    public Text callToAction;

    public event AdAction closeButtonPressedEvent;

    /// <summary>
    /// Sets image and icon again each time, since CloseAd clears them.
    /// </summary>
    public void Initialize()
    {
        background.Initialize();

        NativeAdVariant variant = variants[Random.Range(0, variants.Length)];
        image = variant.image;
        icon = variant.icon;
        button = variant.button;
        title = variant.title;
        socialContext = variant.socialContext;
        callToAction = variant.callToAction;
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Called by the prefab's close button.
    /// </summary>
    public void CloseButtonPressed()
    {
        if (closeButtonPressedEvent != null)
        {
            closeButtonPressedEvent.Invoke();
        }
    }
}
