/*
 * Maps the three ticket auto-usage policy values of a TTicketAutoUsagePolicy transport to
 * BLBaseGUID ids. The ids are built once in the constructor and exposed through get-only
 * properties.
 */
using LiveTransport = Com.Torsatra.ServiceManager.TransportLayer.TTicketAutoUsagePolicy;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class TicketAutoUsagePolicyIds
    {
        public TicketAutoUsagePolicyIds(LiveTransport transport)
        {
            // Same pattern as the other id holders: 0 goes first and the transport field second.
            DoNotUse = new BLBaseGUID(0,transport.DO_NOT_USE);
            ReplaceOldOneIfNewStackIsLarger = new BLBaseGUID(0,transport.REPLACE_OLD_ONE_IF_NEW_STACK_IS_LARGER);
            UseForAdditionalBuyIn = new BLBaseGUID(0,transport.USE_FOR_ADDITIONAL_BUY_IN);
        }

        public BLBaseGUID DoNotUse { get; }
        public BLBaseGUID ReplaceOldOneIfNewStackIsLarger { get; }
        public BLBaseGUID UseForAdditionalBuyIn { get; }
    }
}
