/*
 * Static helpers that turn GUID collections into transport arrays or short strings. Others join
 * strings into bulleted, prefixed or comma-separated text, or pick the largest or smallest item of
 * a sequence through IComparable. Several are extension methods, and the shorter overloads fill in
 * defaults for the longer ones.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Linq;
using System.Text;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    public static class BLHelper
    {
        public static TGuid[] ConvertBLGUIDArray(ICollection<BLBaseGUID> list, bool checkGuidIsEmpty)
        {
            var result = new TGuid[list.Count];
            var i = 0;
            foreach (var guid in list)
                result[i++] = guid.GetGuid(checkGuidIsEmpty);
            return result;
        }

        public static TGuid[] ConvertBLGUIDArray(this ICollection<BLBaseGUID> list)
        {
            // The extension form always asks for the empty-GUID check.
            return ConvertBLGUIDArray(list, true);
        }

        public static string GetStringFromList(ICollection<string> list)
        {
            if (list.IsEmpty())
                return string.Empty;
            // A single item comes back as it is, with no bullet or line break. Two or more become
            // "• a\r\n• b\r\n", with a break after the last line too.
            if (list.Count == 1)
                return list.First();
            return GetStringFromList(list, "• ", "\r\n");
        }

        public static string GetStringFromList(this ICollection<string> list, string beforeItem)
        {
            return GetStringFromList(list, beforeItem, string.Empty);
        }

        public static string GetStringFromList(ICollection<string> list, string beforeItem, string afterItem)
        {
            StringBuilder result = new StringBuilder();
            foreach (var item in list)
            {
                // afterItem follows every item, the last one included, so no trailing separator is
                // trimmed.
                result.Append(beforeItem);
                result.Append(item);
                result.Append(afterItem);
            }
            return result.ToString();
        }

        public static T Max<T>(IEnumerable<T> items)
        {
            // The search starts from the first item. An empty input gives default(T).
            T result = default(T);
            bool first = true;

            foreach (T item in items)
            {
                // Each item is cast to IComparable, so T must implement it. Because the test is
                // >=, the last of equal items wins. Example: 3, 7, 5 takes 3, replaces it with 7,
                // and keeps 7.
                if (first || ((IComparable) item).CompareTo(result) >= 0)
                {
                    first = false;
                    result = item;
                }
            }
            return result;
        }

        public static string GuidToShortString(this BLBaseGUID guid)
        {
            // A null GUID gives null rather than a call on a null reference.
            return guid?.ToShortString();
        }

        public static BLBaseGUID StringToGuid(this string value)
        {
            // Null stays null; any other string goes to the BLBaseGUID string constructor.
            if (value == null)
                return null;
            return new BLBaseGUID(value);
        }

        public static string GetMultiLineString(ICollection<TGuid> items)
        {
            if (items.IsEmpty())
                return string.Empty;
            ICollection<string> shortGuids = new Collection<string>(); 
            foreach (var item in items)
                shortGuids.Add(GuidToShortString(new BLBaseGUID(item)));
            return shortGuids.GetMultiLineString();
        }

        public static T Min<T>(IEnumerable<T> items)
        {
            var enumerator = items.GetEnumerator();
            enumerator.MoveNext();
            // The first item is read before the loop, so it is compared with itself once. With <=,
            // the last of equal items wins, as in Max.
            var result = enumerator.Current;

            do
            {
                if (((IComparable) enumerator.Current).CompareTo(result) <= 0)
                {
                    result = enumerator.Current;
                }
                
            } while (enumerator.MoveNext());

            enumerator.Dispose();
            return result;
        }

        private static string GetSeparatedString(IEnumerable<string> items, string delimiter)
        {
            StringBuilder result = new StringBuilder();
            foreach (var item in items)
            {
                result.Append(item).Append(delimiter);
            }
            // Removes the delimiter appended after the last item: a and b with ", " build "a, b,
            // ", which becomes "a, b". No items give an empty string.
            if (result.Length >= delimiter.Length && result.Length > 0)
                result = result.Remove(result.Length - delimiter.Length, delimiter.Length);
            return result.ToString();
        }

        public static string GetCommaSeparatedString(IEnumerable<string> items)
        {
            return GetSeparatedString(items, ", ");
        }
    }
}
