/*
 * Wraps the three tournament password mode identifiers from the transport object into get-only
 * BLBaseGUID properties set in the constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPasswordTypes
    {
        public BLPasswordTypes(TPasswordTypes ofcRoyaltyTypes)
        {
            NoPassword = new BLBaseGUID(0, ofcRoyaltyTypes.NO_PASSWORD);
            // IndividualForEach and SingleForAll read INDIVIDUAL_FOR_EACH_TOURNAMENT and
            // SINGLE_FOR_ALL_TOURNAMENTS; they are shorter names for the same transport fields.
            IndividualForEach = new BLBaseGUID(0, ofcRoyaltyTypes.INDIVIDUAL_FOR_EACH_TOURNAMENT);
            SingleForAll = new BLBaseGUID(0, ofcRoyaltyTypes.SINGLE_FOR_ALL_TOURNAMENTS);
        }
        public BLBaseGUID NoPassword { get; }

        public BLBaseGUID IndividualForEach { get; }

        public BLBaseGUID SingleForAll { get; }
    }
}
