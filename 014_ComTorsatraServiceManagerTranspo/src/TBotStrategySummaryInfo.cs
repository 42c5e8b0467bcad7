/*
 * Full description of a bot strategy: balance, reserved and optimal amounts, adjustments, bot and
 * usage counts with their maxima, rounds, game and game meta type, status, type, wallet, network
 * and creation and last start and finish dates.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TBotStrategySummaryInfo : TIdentifiableTransportObject {
        public TMoney adjustments;
        public TMoney balance;
        public int botsCount;
        public System.Nullable<System.DateTime> creationDate;
        public bool enabled;
        public string gameName;
        public System.Nullable<System.DateTime> lastFinishtDate;
        public System.Nullable<System.DateTime> lastStartDate;
        public int maxBotsCount;
        public int maxUsageCount;
        public string network;
        public TMoney optimalBalance;
        /// <summary>
        /// Typed as the base class, so the array can hold subclasses such as
        /// TBotSlotStrategyParameters.
        /// </summary>
        public TBotStrategyParameters[] parameters;
        public TMoney reserved;
        public long rounds;
        public TGameMetaType strategyGameMetaType;
        public string strategyName;
        public TGuid strategyStatus;
        public TGuid strategyType;
        public TBotTableFilter[] tableFilters;
        public int usageCount;
        public TGuid wallet;

        public TBotStrategySummaryInfo() {
        }
    }
}
