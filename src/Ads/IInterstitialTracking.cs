/// <summary>
/// Events raised with a string when an interstitial is displayed or clicked.
/// </summary>
public interface IInterstitialTracking
{
    event AdActionString InterstitialClickedEvent;
    event AdActionString InterstitialDisplayEvent;
}
