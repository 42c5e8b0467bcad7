/*
 * Builds the transport arguments for the distribute-prizes request. The rule is mapped to its id
 * through the server's rule constants, the tournament GUID is prepared, and the config is
 * converted with RuleConfigTransportConverter. The hiding delay in minutes and the lobby flag are
 * copied as they are.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.Transport
{
	internal static class DistributePrizesArgsTransportConverter
	{
		public static TCanceledTournamentDistributePrizesArgs CreateTransport(this DistributePrizesArgs args, IServer server)
		{
			var ruleConverter = new PrizesDistributionRuleEnumConverter(SessionDataCache.Instance[server].Constants.PrizesDistributionRules);
			return new TCanceledTournamentDistributePrizesArgs
			{
				distributionRule = TLConverter.PrepareGuid(ruleConverter.CreateId(args.Rule)),
				tournamentGuid = TLConverter.PrepareGuid(args.TournamentId),
				config = RuleConfigTransportConverter.CreateTransport(args.Config),
				minutesBeforeHiding = args.MinutesBeforeHiding,
				showTournamentInLobby = args.ShowTournamentInLobby
			};
		}
	}
}
