using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    /// <summary>
    /// Server dictionaries as the condition editors take them: keyed by the low part of each id.
    /// </summary>
    internal static class ConditionsDictionaryExtensions
    {
        /// <summary>
        /// Two ids with equal low parts make ToDictionary throw.
        /// </summary>
        public static IReadOnlyDictionary<long, string> ConvertDictionary(this IEnumerable<KeyValuePair<BLBaseGUID, string>> dictionary)
        {
            return dictionary.ToDictionary(pair => pair.Key.Low, pair => pair.Value);
        }
    }
}
