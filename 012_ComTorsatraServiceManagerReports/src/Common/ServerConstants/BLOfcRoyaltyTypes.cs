/*
 * Converts the transport royalty type identifiers into three BLGuid values (an alias of
 * BLBaseGUID) that are fixed at construction and exposed through getter-only properties.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using BLGuid = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLOfcRoyaltyTypes 
    {
        private readonly BLGuid american;
        private readonly BLGuid none;
        private readonly BLGuid russian;

        public BLOfcRoyaltyTypes(TOfcRoyaltyTypes ofcRoyaltyTypes)
        {
            // None gets its own BLGuid from the transport's none field, so it is a real identifier
            // that matching code compares like the other two.
            this.american = new BLGuid(0, ofcRoyaltyTypes.american);
            this.none = new BLGuid(0, ofcRoyaltyTypes.none);
            this.russian = new BLGuid(0, ofcRoyaltyTypes.russian);
        }

        public BLGuid American { get { return this.american; } }

        public BLGuid None { get { return this.none; } }

        public BLGuid Russian { get { return this.russian; } }
    }
}
