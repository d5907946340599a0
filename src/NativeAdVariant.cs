/*
 * Holds the UI references that one native ad layout fills in: images, button and texts.
 */
using UnityEngine;
using UnityEngine.UI;


public class NativeAdVariant : MonoBehaviour
{
    public Image image;
    public Image icon;

    public Button button;

    public Text title;
    public Text socialContext;
    public Text callToAction;
}
