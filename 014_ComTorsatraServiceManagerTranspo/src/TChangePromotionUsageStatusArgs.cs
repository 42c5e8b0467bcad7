/*
 * Arguments to approve or decline a set of promotion usages by id, with a comment and a decline
 * policy flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TChangePromotionUsageStatusArgs : TBaseTransportObject
    {
        public bool approval;
        public string comment;
        public bool declinePoliceIsDeclineAllWaiting;
        public TGuid[] usagesGuids;
    }
}
