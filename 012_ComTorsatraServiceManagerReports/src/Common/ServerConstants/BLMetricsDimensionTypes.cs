/*
 * Turns a transport-layer set of metrics dimension identifiers into read-only BLBaseGUID values,
 * one per dimension, so report code can compare against business-logic IDs instead of raw
 * transport fields.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLMetricsDimensionTypes
    {
        public BLMetricsDimensionTypes(TMetricsDimensionTypes metricsDimensionTypes)
        {
            // Every property is built once here, with 0 as the first BLBaseGUID argument and the
            // matching transport field as the second, and nothing changes it afterwards.
            this.Client = new BLBaseGUID(0, metricsDimensionTypes.client);
            this.Face = new BLBaseGUID(0, metricsDimensionTypes.face);
            this.Game = new BLBaseGUID(0, metricsDimensionTypes.game);
            this.GameType = new BLBaseGUID(0, metricsDimensionTypes.gameType);
            this.Os = new BLBaseGUID(0, metricsDimensionTypes.os);
            this.Wallet = new BLBaseGUID(0, metricsDimensionTypes.wallet);
        }
        public BLBaseGUID Client { get; }

        public BLBaseGUID Face { get; }

        public BLBaseGUID Game { get; }

        public BLBaseGUID GameType { get; }

        public BLBaseGUID Os { get; }

        public BLBaseGUID Wallet { get; }
    }
}
