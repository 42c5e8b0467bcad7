/*
 * Turns an array of transport GUIDs into display text. It fetches a named dictionary for a server,
 * keeps the values whose keys appear among the GUIDs, and joins them as multi-line,
 * comma-separated or space-separated text. Each formatter goes through
 * GetValidatedStringsCollection, which yields an empty list for a null or empty array. In that
 * case the formatter returns an empty string, or the caller's emptyValue, instead of joining
 * anything.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Common.Dictionaries
{
    internal static class DictionaryUtils
    {
        public static string GetMultiLineString(string dictionaryId, IServer server, TGuid[] transport)
        {
            var stringsCollection = GetValidatedStringsCollection(dictionaryId, server, transport);

            return stringsCollection.Any() ? StringUtils.GetMultiLineString(stringsCollection) : string.Empty;
        }

        public static string GetCommaSeparatedString(string dictionaryId, IServer server, TGuid[] transport) => GetCommaSeparatedString(dictionaryId, server, transport, string.Empty);

        public static string GetCommaSeparatedString(string dictionaryId, IServer server, TGuid[] transport, string emptyValue)
        {
            var stringsCollection = GetValidatedStringsCollection(dictionaryId, server, transport);
            // emptyValue is used whenever nothing matches, not only for a null array; for example,
            // GUIDs absent from the dictionary also give emptyValue.
            return stringsCollection.Any() ? StringUtils.GetCommaSeparatedString(stringsCollection) : emptyValue;
        }

        public static string GetEmptySpaceSeparatedString(string dictionaryId, IServer server, TGuid[] transport)
        {
            var stringsCollection = GetValidatedStringsCollection(dictionaryId, server, transport);
            return stringsCollection.Any() ? StringUtils.GetSeparatedString(stringsCollection, " ") : string.Empty;
        }

        private static List<string> GetValidatedStringsCollection(string dictionaryId, IServer server, TGuid[] transport)
        {
            return transport is null || !transport.Any() ?
                new List<string>() :
                GetStringsCollection(dictionaryId, server, transport);
        }

        public static List<string> GetStringsCollection(string dictionaryId, IServer server, TGuid[] transport)
        {
            if (transport is null || !transport.Any())
            {
                return new List<string>();
            }

            var guids = TLConverterBase.GetGUIDsList(transport);

            // Values come out in the dictionary's own order, not the order of transport. Unmatched
            // GUIDs are dropped, and repeated GUIDs still yield each value once.
            return AllDictionaries.Instance.GetDictionary(dictionaryId, server)
                .Where(pair => guids.Contains(pair.Key))
                .Select(pair => pair.Value)
                .ToList();
        }

        /// <summary>
        /// Only Low becomes the key, so two GUIDs sharing Low make ToDictionary throw on the
        /// duplicate key. A null value throws on ToString.
        /// </summary>
        public static IReadOnlyDictionary<long, string> ConvertDictionary<V>(IReadOnlyDictionary<BLBaseGUID, V> initialDictionary) =>
            initialDictionary.ToDictionary(pair => pair.Key.Low, pair => pair.Value.ToString());
    }
}
