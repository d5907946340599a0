/*
 * A ScriptableObject asset that holds one list of PluginConfig entries for each target platform:
 * iOS, tvOS, Android, Amazon, Windows and web player.
 */
namespace PM.Settings
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using UnityEngine;

    #endregion

    #region Public Classes

    [Serializable]
    public class EnabledPlugins : ScriptableObject
    {
        #region Public Variables

        /// <summary>
        /// Each list starts empty, so a new asset has no null lists.
        /// </summary>
        public List<PluginConfig> iOSPlugins = new List<PluginConfig>();
        public List<PluginConfig> tvOSPlugins = new List<PluginConfig>();
        public List<PluginConfig> androidPlugins = new List<PluginConfig>();
        public List<PluginConfig> amazonPlugins = new List<PluginConfig>();
        public List<PluginConfig> windowsPlugins = new List<PluginConfig>();
        public List<PluginConfig> webplayerPlugins = new List<PluginConfig>();

        #endregion
    }

    #endregion
}
