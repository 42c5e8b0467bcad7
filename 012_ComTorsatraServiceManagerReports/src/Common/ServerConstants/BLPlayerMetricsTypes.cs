/*
 * Turns the three player-metric values of a TPlayerMetricsTypes transport into BLBaseGUID
 * instances, each built with 0 and the matching member, and exposes them as get-only properties
 * set once in the constructor.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPlayerMetricsTypes
    {
        public BLPlayerMetricsTypes(TPlayerMetricsTypes playerMetricsTypes)
        {
            this.Rake = new BLBaseGUID(0, playerMetricsTypes.rake);
            this.Uap = new BLBaseGUID(0, playerMetricsTypes.uap);
            this.GainLoss = new BLBaseGUID(0, playerMetricsTypes.gainLoss);
        }

        public BLBaseGUID Rake { get; }
        public BLBaseGUID Uap { get; }
        public BLBaseGUID GainLoss { get; }
    }
}
