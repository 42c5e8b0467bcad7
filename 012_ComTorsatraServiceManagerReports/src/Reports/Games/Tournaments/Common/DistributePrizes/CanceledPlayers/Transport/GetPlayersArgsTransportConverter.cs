/*
 * Builds the server request for the player list of a canceled tournament from a GetPlayersArgs
 * value. The rule enum is mapped back to the rule's server guid using the rule ids held in the
 * session constants of the given server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.CanceledPlayers.Transport
{
    internal static class GetPlayersArgsTransportConverter
    {
        public static TCanceledTournamentGetPlayersArgs CreateTransport(
            this GetPlayersArgs args, IServer server)
        {
            // The mapping needs the rule ids cached for this particular server, so the session
            // data cache must already hold an entry for that server.
            var converter = new PrizesDistributionRuleEnumConverter(
                SessionDataCache.Instance[server].Constants.PrizesDistributionRules);
            return new TCanceledTournamentGetPlayersArgs
            {
                distributionRule = TLConverter.PrepareGuid(converter.CreateId(args.Rule)),
                tournamentGuid = TLConverter.PrepareGuid(args.TournamentId),
                config = RuleConfigTransportConverter.CreateTransport(args.Config)
            };
        }
    }
}
