/*
 * Bot strategy expenses filter extending TWalletsRepPeriodFilter, by face names, strategy name and
 * strategy types.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    
    public class TBotStrategyExpensesFilter : TWalletsRepPeriodFilter {
        public string[] faceNames;
        public string strategyName;
        public TGuid[] strategyTypes;
        
        public TBotStrategyExpensesFilter() {
        }
    }

}
