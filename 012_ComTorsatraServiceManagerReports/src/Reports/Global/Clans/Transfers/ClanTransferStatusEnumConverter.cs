/*
 * Pairs each clan transfer status with its server GUID from statusIds and hands the table to the
 * generic base converter. Only Pending, Approved and Declined are mapped.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Transfers
{
    public class ClanTransferStatusEnumConverter : GuidEnumConverter<ClanTransferStatus>
    {
        internal ClanTransferStatusEnumConverter(ClanTransferStatusesIds statusIds) : base(
            new Dictionary<ClanTransferStatus, BLBaseGUID>
            {
                [ClanTransferStatus.Pending] = statusIds.Pending,
                [ClanTransferStatus.Approved] = statusIds.Approved,
                [ClanTransferStatus.Declined] = statusIds.Declined
            })
        { }
    }
}
