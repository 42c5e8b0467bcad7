/*
 * An extension method that turns a TicketToAllConfig into its transport object. It copies the two
 * flags as they are and passes the tournament id through TLConverter.PrepareGuid to get the
 * transport form.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TicketToAllRule;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TicketToAllRule.Transport
{
    static class TicketToAllConfigTransportConverter
    {
        public static TTicketToAllConfig CreateTransport(this TicketToAllConfig config)
        {
            return new TTicketToAllConfig()
            {
                moveStacks = config.MoveStacks,
                payKoBounty = config.PayKoBounty,
                tournamentId = TLConverter.PrepareGuid(config.TournamentId)
            };
        }
    }
}
