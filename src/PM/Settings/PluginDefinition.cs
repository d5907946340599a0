/*
 * A ScriptableObject asset that describes one plugin: its name, disable define, tag, ids and
 * counts, whether it is an Android library, and which platforms it supports, enables by default
 * and requires.
 */
namespace PM.Settings
{
    #region Using Directives

    using UnityEngine;
    using System;
    using System.Collections.Generic;

    #endregion

    #region Public Classes

    [Serializable]
    public class PluginDefinition : ScriptableObject
    {
        #region Public Variables

        /// <summary>
        /// The string fields default to empty rather than null.
        /// </summary>
        public string name = string.Empty;
        [Obsolete("This value is unused")]
        public string path = string.Empty;
        public string disableDefine = string.Empty;
        public int referenceCount;
        public int uniqueDefinitionId;
        public int defaultInitValue = 1;

        public string tag = string.Empty;
        public bool isAndroidLibrary = true;

        /// <summary>
        /// The three platform lists start empty and are set apart from each other.
        /// </summary>
        public List<Platform> supportedPlatforms = new List<Platform>();
        public List<Platform> defaultPlatforms = new List<Platform>();
        public List<Platform> requiredOnPlatforms = new List<Platform>();

        #endregion

    }

    #endregion
}
