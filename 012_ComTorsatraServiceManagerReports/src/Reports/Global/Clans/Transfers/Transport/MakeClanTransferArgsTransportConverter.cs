/*
 * Extension method that turns MakeClanTransferArgs into the transport-layer TMakeClanTransferArgs.
 * Each field goes through the matching TLConverter helper for decimals, strings or GUIDs.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Transfers.Transport
{
    internal static class MakeClanTransferArgsTransportConverter
    {
        public static TMakeClanTransferArgs ConvertToTransport(this MakeClanTransferArgs args)
        {
            return new TMakeClanTransferArgs
            {
                amount = TLConverter.PrepareDecimal(args.Amount),
                comment = TLConverter.PrepareString(args.Comment),
                memberGuid = TLConverter.PrepareGuid(args.MemberId)
            };
        }
    }
}
