/// <summary>
/// A provider that turns all input off while its ad is up.
/// </summary>
public interface ITouchesDisablingPossible
{
    event AdAction TouchesEnableEvent;
    event AdAction TouchesDisableEvent;
}
