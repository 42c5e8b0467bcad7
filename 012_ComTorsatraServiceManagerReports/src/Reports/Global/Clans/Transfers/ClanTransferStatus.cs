/*
 * Clan transfer statuses with fixed values: Pending 0, which is also the default, Approved 1 and
 * Declined 2.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Transfers
{
    public enum ClanTransferStatus
    {
        [EnumDescription("ClanTransferStatus_Pending")]
        Pending = 0,
        [EnumDescription("ClanTransferStatus_Approved")]
        Approved = 1,
        [EnumDescription("ClanTransferStatus_Declined")]
        Declined = 2,
    }
}
