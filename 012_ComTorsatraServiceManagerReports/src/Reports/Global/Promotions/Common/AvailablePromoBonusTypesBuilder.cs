/*
 * Narrows a list of bonus setting types to those that the server's enabled features allow. The
 * constructor reads the type constants once from the server's cached session data. Each filter
 * call then queries the feature manager again, builds a table that maps each type to an allowed
 * flag, and keeps the types that are both allowed in the table and present in the input.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    /// <summary>
    /// Построитель списка доступных типов бонусов рассылок.
    /// </summary>
    public class AvailablePromoBonusTypesBuilder
    {
        private readonly IServer server;
        private readonly global::Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.BLBonusSettingTypes bonusSettingTypes;

        /// <summary>
        /// Создает экземпляр <see cref="AvailablePromoBonusTypesBuilder"/>.
        /// </summary>
        public AvailablePromoBonusTypesBuilder(IServer server)
        {
            this.server = server;
            BLSessionData sessionData = SessionDataCache.Instance[server];
            // Stored here so every filter call uses the same constants without reading the session
            // data again.
            bonusSettingTypes = sessionData.Constants.BonusSettingTypes;
        }


        /// <summary>
        /// Фильтрует типы бонусов по имеющимся фичам.
        /// </summary>
        /// <returns> Отфильтрованные типы бонусов. </returns>
        public IReadOnlyList<BLBaseGUID> FilterPromoBonusTypesByFeatures(IReadOnlyList<BLBaseGUID> promoBonusTypes)
        {
            FeatureManager featureManager = FeatureManager.Instance;
            bool depositsEnabled = featureManager.HasFeature(new Feature(FeatureKeys.DEPOSITS), server, null);
            bool playerCpLevelEnabled = featureManager.HasFeature(new Feature(FeatureKeys.PLAYER_CP_LEVEL), server, null);
            bool ticketsEnabled = featureManager.HasFeature(new Feature(FeatureKeys.TICKETS), server, null);
            bool tournamentsEnabled = featureManager.HasFeature(new Feature(FeatureKeys.CONTESTS), server, null);

            // Types marked true are always allowed, and each of the others depends on one feature;
            // the tournament-related types depend on the contests feature. The initializer calls
            // Add, so two constants with the same value would make this throw.
            var contains = new Dictionary<BLBaseGUID, bool>
            {
                {bonusSettingTypes.FlatAmount, true},
                {bonusSettingTypes.FlatAmountProportionalToLbp, tournamentsEnabled},
                {bonusSettingTypes.PrizePoolEqually, tournamentsEnabled},
                {bonusSettingTypes.PrizePoolProportionalToLbp, tournamentsEnabled},
                {bonusSettingTypes.PercentOfDeposit, depositsEnabled},
                {bonusSettingTypes.TicketToSettings, ticketsEnabled},
                {bonusSettingTypes.TicketToTournament, ticketsEnabled},
                {bonusSettingTypes.RandomPrize, true},
                {bonusSettingTypes.UpgradeCpLevel, playerCpLevelEnabled},
                {bonusSettingTypes.OfflinePrize, true},
                {bonusSettingTypes.IncludeToGroup, true},
                {bonusSettingTypes.ExcludeFromGroup, true},
            };

            // The result is built from the table, not from the input. Input types missing from the
            // table are dropped, and a type listed twice in the input still appears once. For
            // example, an input of RandomPrize and PercentOfDeposit with deposits disabled returns
            // only RandomPrize.
            return contains
                .Where(pair => promoBonusTypes.Contains(pair.Key) && pair.Value)
                .Select(pair => pair.Key).ToList();
        }
    }
}
