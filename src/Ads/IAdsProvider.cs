/// <summary>
/// Shows an ad or more-games screen for a named variant.
/// </summary>
public interface IAdsProvider
{
    bool IsAdShowed { get; }

    bool ShowAd(string variant);

    bool ShowMoreGames(string variant);
}
