using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace TimeKeeperSystem.Extentions
{
    public static class Extentions
    {
        /// <summary>
        /// Trims the text; a null text gives an empty string.
        /// </summary>
        public static string SafeTrim(this string pValue)
        {
            return pValue == null ? string.Empty : pValue.Trim();
        }

        public static ObservableCollection<T> ToObservableCollection<T>(this List<T> pList)
        {
            return new ObservableCollection<T>(pList);
        }
    }
}
