using UnityEngine;

/// <summary>
/// What the ad plug-in manager needs of every provider.
/// </summary>
public interface IProvider
{
    event AdAction FalseBackFromBackgroundEvent;
    event AdAction AdFailEvent;
    event AdAction EndOfAdEvent;
    event AdAction EndOfMoreGamesEvent;

    bool IsProviderEnable { get; set; }

    void Initialize(Transform parent, string[] ids);
}
