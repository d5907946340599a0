/*
 * Holds a List extension that joins elements into one delimited string.
 */
namespace PM.Utils
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using UnityEngine;

    #endregion

    #region Public Classes

    public static class Utils
    {
        #region Public Methods

        public static string ListToDelimitedString<T>(this List<T> list, char delimiter = ',')
        {
            var sb = new StringBuilder();

            // The delimiter goes only between elements: [1, 2, 3] gives "1,2,3", an empty list
            // gives an empty string, and a null element leaves an empty field.
            for(int i=0;i<list.Count; i++)
            {
                sb.Append(list[i]);
                if (i != list.Count - 1)
                {
                    sb.Append(delimiter);
                }
            }

            return sb.ToString();
        }

        #endregion
    }

    #endregion
}
