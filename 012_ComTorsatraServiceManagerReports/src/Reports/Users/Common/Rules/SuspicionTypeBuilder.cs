using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    /// <summary>
    /// Builds the suspicion-type choices for a server. The result maps a group caption to a
    /// long-keyed dictionary of type texts, and each group appears only when its feature is enabled
    /// on that server.
    /// </summary>
    internal static class SuspicionTypeBuilder
    {
        public static Dictionary<string, IReadOnlyDictionary<long, string>> GetSuspicionTypeDictionary(IServer server)
        {
            ServerDictionaries serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);
            // Each caption is added at most once, so Add cannot hit a duplicate key. With no
            // enabled feature the result is empty.
            var suspicionTypes = new Dictionary<string, IReadOnlyDictionary<long, string>>();
            if (HasFeature(FeatureKeys.SUSPICION_P2P, server))
            {
                GUIDDictionary suspicionP2P = serverDictionaries.GetDictionary("DYID_PLAYER_AND_PLAYER_SUSPICION_TYPE");
                suspicionTypes.Add("Player and player", DictionaryUtils.ConvertDictionary<string>(suspicionP2P));
            }

            if (HasFeature(FeatureKeys.SUSPICION_P2A, server))
            {
                GUIDDictionary suspisionP2A = serverDictionaries.GetDictionary("DYID_PLAYER_AND_AFFILIATE_SUSPICION_TYPE");
                suspicionTypes.Add("Player and affiliate", DictionaryUtils.ConvertDictionary<string>(suspisionP2A));
            }

            if (HasFeature(FeatureKeys.SUSPICION_PLAYER_BLACKLIST, server))
            {
                GUIDDictionary suspisionPBlackList = serverDictionaries.GetDictionary("DYID_BLACK_LIST_SUSPICION_TYPE");
                suspicionTypes.Add("Black list", DictionaryUtils.ConvertDictionary<string>(suspisionPBlackList));
            }

            // The single "Others" group is loaded if either the first-deposit or the bet-payout
            // feature is enabled. With both enabled it is still added once.
            if (HasFeature(FeatureKeys.SUSPICION_PLAYER_FIRSTDEPOSIT, server) ||
                HasFeature(FeatureKeys.SUSPICION_PLAYER_BETPAYOUT, server))
            {
                GUIDDictionary suspisionOthers = serverDictionaries.GetDictionary("DYID_OTHERS_SUSPICION_TYPE");
                // ConvertDictionary turns the GUIDDictionary into the IReadOnlyDictionary<long,
                // string> form stored for each group.
                suspicionTypes.Add("Others", DictionaryUtils.ConvertDictionary<string>(suspisionOthers));
            }

            return suspicionTypes;
        }

        /// <summary>
        /// Wraps the key in a Feature and asks FeatureManager for the given server, passing null as
        /// the third argument.
        /// </summary>
        private static bool HasFeature(FeatureKeys featureKeys, IServer server)
        {
            var feature = new Feature(featureKeys);
            return FeatureManager.Instance.HasFeature(feature, server, null);
        }
    }
}
