/*
 * Batch change: ids of limits to delete plus limits to add or change.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetPlayLimitsArgs: TBaseTransportObject
    {
        public TGuid[] deletedLimitIds;
        public TPlayLimit[] newAndChangedLimits;
    }
}
