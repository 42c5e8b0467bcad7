/*
 * Moves ticket settings between a tournament settings transport and TicketsSettings. Create reads
 * the autoregister flag and two policy GUIDs, converts the GUIDs to enums with converters built
 * from the given server constants, and builds a TicketsSettings. UpdateTransport does the reverse,
 * writing the flag and the GUIDs back. Passing the same constants both ways keeps the enum-to-GUID
 * mapping consistent.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Tickets
{
    internal static class TransportExtensions
    {
        /// <summary>
        /// The tourney type comes from the caller, because the transport is read only for ticket
        /// fields.
        /// </summary>
        public static TicketsSettings Create(this TAbstractTournamentSettings transport, TourneyTypes tourneyType,
            BLConstants constants)
        {
            TicketUnregPolicyEnumConverter unregPolicyEnumConverter =
                new TicketUnregPolicyEnumConverter(constants.TicketUnregPolicyIds);
            TicketUnregPolicy ticketUnregPolicy = unregPolicyEnumConverter.CreateEnum(transport.ticketUnregPolicy);

            TicketAutoUsagePolicyEnumConverter autoUsagePolicyEnumConverter =
                new TicketAutoUsagePolicyEnumConverter(constants.TicketAutoUsagePolicyIds);
            TicketAutoUsagePolicy autoUsagePolicy =
                autoUsagePolicyEnumConverter.CreateEnum(transport.ticketAutoUsagePolicy);

            // The TicketsSettings constructor throws ArgumentException if the transport values
            // break the rules for tourneyType.
            return new TicketsSettings(tourneyType, transport.autoregisterTickets, autoUsagePolicy, ticketUnregPolicy);
        }

        public static void UpdateTransport(this TicketsSettings ticketsSettings, TAbstractTournamentSettings transport,
            BLConstants constants)
        {
            // Only ticket fields are written; the tourney type is not stored in the transport.
            transport.autoregisterTickets = ticketsSettings.Autoregistration;

            TicketUnregPolicyEnumConverter unregPolicyEnumConverter =
                new TicketUnregPolicyEnumConverter(constants.TicketUnregPolicyIds);
            BLBaseGUID ticketUnregPolicyId = unregPolicyEnumConverter.CreateId(ticketsSettings.UnregPolicy);
            // The id goes through PrepareGuid before being stored, as in the filter code.
            transport.ticketUnregPolicy = TLConverter.PrepareGuid(ticketUnregPolicyId);

            TicketAutoUsagePolicyEnumConverter autoUsagePolicyEnumConverter =
                new TicketAutoUsagePolicyEnumConverter(constants.TicketAutoUsagePolicyIds);
            BLBaseGUID autoUsagePolicyId = autoUsagePolicyEnumConverter.CreateId(ticketsSettings.AutoUsagePolicy);
            transport.ticketAutoUsagePolicy = TLConverter.PrepareGuid(autoUsagePolicyId);
        }
    }
}
