/*
 * Wallet-scoped filter for bot strategies by face and game names, round range, strategy name,
 * statuses and types.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
        public class TBotStrategiesFilter : TWalletsFilter {
        public string[] faceNames;
        public string[] gameNames;
        public TLongRange rounds;
        public string strategyName;
        public TGuid[] strategyStatuses;
        public TGuid[] strategyTypes;
        
        public TBotStrategiesFilter() {
        }
    }
}
