/*
 * Maps the three TicketUnregPolicy values to the server GUIDs held in a TicketUnregPolicyIds
 * instance. This lets GuidEnumConverter translate both ways.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Tickets
{
    public class TicketUnregPolicyEnumConverter : GuidEnumConverter<TicketUnregPolicy>
    {
        /// <summary>
        /// Built fresh from server constants each time it is used; see TransportExtensions.
        /// </summary>
        public TicketUnregPolicyEnumConverter(TicketUnregPolicyIds ids)
            : base(new Dictionary<TicketUnregPolicy, BLBaseGUID>
            {
                [TicketUnregPolicy.Denied] = ids.Denied,
                [TicketUnregPolicy.ReturnTicket] = ids.ReturnTicket,
                [TicketUnregPolicy.ReturnTm] = ids.ReturnTm
            })
        {
        }
    }
}
