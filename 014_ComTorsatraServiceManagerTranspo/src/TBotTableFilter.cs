/*
 * Fieldless table filter type; TBotStrategySummaryInfo holds an array of it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TBotTableFilter : TBaseTransportObject {
        public TBotTableFilter() {
        }
    }
}
