/*
 * Stretches this UI element's RectTransform to twice the screen size when Initialize is called.
 */
using UnityEngine;


public class NativeAdBackgroundSetter : MonoBehaviour
{
    RectTransform bgRect;

    public void Initialize()
    {
        bgRect = GetComponent<RectTransform>();
        bgRect.sizeDelta = new Vector2(Screen.width * 2, Screen.height * 2);
    }
}
