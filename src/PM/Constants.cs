/*
 * Names of the plugin settings assets, each also given with the .asset extension, e.g.
 * "PluginsConfig" becomes "PluginsConfig.asset".
 */
namespace PM
{
    public class Constants
    {
        #region Constants

        /// <summary>
        /// Shared suffix of the three names below.
        /// </summary>
        const string assetExtension = ".asset";

        public const string pluginsConfigName = "PluginsConfig";
        public const string pluginsConfigNameWithExtension = pluginsConfigName + assetExtension;

        public const string scriptingDefinesName = "ScriptingDefines";
        public const string scriptingDefinesNameWithExtension = scriptingDefinesName + assetExtension;

        public const string editorConfigName = "EditorConfig";
        public const string editorConfigNameWithExtension = editorConfigName + assetExtension;

        #endregion

    }
}
