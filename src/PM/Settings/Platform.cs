namespace PM.Settings
{
    #region Public Enums

    /// <summary>
    /// Target platforms, one for each list in EnabledPlugins.
    /// </summary>
    public enum Platform
    {
        iOS,
        tvOS,
        Android,
        Amazon,
        Windows,
        Webplayer
    }

    #endregion
}
