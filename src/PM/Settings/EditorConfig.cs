/*
 * An editor settings asset whose one stored value is lastPlatform, and whose OnValidate does
 * nothing.
 */
namespace PM.Settings
{
    #region Using Directives

    using UnityEngine;

    #endregion

    #region Public Classes

    [System.Serializable]
    public class EditorConfig : ScriptableObject
    {
        #region Public Variables

        public Platform lastPlatform;

        #endregion

        #region Public Methods

        public void OnValidate()
        {
        }

        #endregion

    }

    #endregion

}
