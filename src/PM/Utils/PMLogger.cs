namespace PM.Utils
{
    #region Using Directives

    using UnityEngine;

    #endregion

    #region Public Classes

    /// <summary>
    /// The plug-in manager's log; callers check DEBUG, which is off unless set.
    /// </summary>
    public static class PMLogger
    {
        public static bool DEBUG;

        public static void Log(string message)
        {
            Debug.Log(message);
        }
    }

    #endregion
}
