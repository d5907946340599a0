/*
 * A serializable entry that pairs a PluginDefinition with its enabled, required and
 * staged-to-remove flags and its cached name and id.
 */
namespace PM.Settings
{
    #region Using Directives

    using System;

    #endregion

    #region Public Classes

    [Serializable]
    public class PluginConfig
    {
        #region Public Variables

        public PluginDefinition pluginDefinition;
        public bool isEnabled;
        public string cachedName;
        public string tag;
        public bool isRequired;
        public int cachedPluginId;
        public bool stagedToRemove;
        /// <summary>
        /// Defaults to 3, while PluginDefinition.defaultInitValue defaults to 1.
        /// </summary>
        public int defaultInitValue = 3;

        #endregion

    }

    #endregion

}
