/*
 * Extension method that maps the adjustment args onto the transport type field by field, passing
 * each through the TLConverter helper for its kind: decimal, GUID or string.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Adjustment.Transport
{
    static class MakeClanBalanceAdjustmentArgsTransportConverter
    {
        public static TMakeClanBalanceAdjustmentArgs ConvertToTransport(this MakeClanBalanceAdjustmentArgs args)
        {
            return new TMakeClanBalanceAdjustmentArgs
            {
                amount = TLConverter.PrepareDecimal(args.Amount),
                clanGuid = TLConverter.PrepareGuid(args.ClanId),
                comment = TLConverter.PrepareString(args.Comment)
            };
        }
    }
}
