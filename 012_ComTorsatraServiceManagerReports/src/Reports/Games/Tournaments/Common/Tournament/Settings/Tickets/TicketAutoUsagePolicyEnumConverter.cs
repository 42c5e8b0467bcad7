/*
 * Maps each of the three TicketAutoUsagePolicy values to its server-side GUID. The base
 * GuidEnumConverter can then translate between the enum and transport ids.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Tickets
{
    public class TicketAutoUsagePolicyEnumConverter : GuidEnumConverter<TicketAutoUsagePolicy>
    {
        /// <summary>
        /// The ids come from per-server constants, so the same enum value can map to different
        /// GUIDs on different servers.
        /// </summary>
        public TicketAutoUsagePolicyEnumConverter(TicketAutoUsagePolicyIds ids)
            : base(new Dictionary<TicketAutoUsagePolicy, BLBaseGUID>
            {
                [TicketAutoUsagePolicy.DoNotUse] = ids.DoNotUse,
                [TicketAutoUsagePolicy.ReplaceOldOneIfNewStackIsLarger] = ids.ReplaceOldOneIfNewStackIsLarger,
                [TicketAutoUsagePolicy.UseForAdditionalBuyIn] = ids.UseForAdditionalBuyIn
            })
        {
        }
    }
}
