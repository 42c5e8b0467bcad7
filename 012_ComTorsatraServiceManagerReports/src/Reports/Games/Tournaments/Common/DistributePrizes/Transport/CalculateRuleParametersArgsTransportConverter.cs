/*
 * Builds the transport arguments for asking the server to calculate a rule's parameters. The rule
 * value is mapped back to its id through the server's rule constants, the tournament id is
 * prepared as a transport GUID, and the rule config goes through RuleConfigTransportConverter.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using static Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.Transport
{
	internal static class CalculateRuleParametersArgsTransportConverter
	{
		public static TCanceledTournamentCalculateRuleParametersArgs CreateTransport(this CalculateRuleParametersArgs args, IServer server)
		{
			var ruleConverter = new PrizesDistributionRuleEnumConverter(SessionDataCache.Instance[server].Constants.PrizesDistributionRules);
			return new TCanceledTournamentCalculateRuleParametersArgs
			{
				distributionRule = TLConverter.PrepareGuid(ruleConverter.CreateId(args.Rule)),
				tournamentGuid = TLConverter.PrepareGuid(args.TournamentId),
				config = RuleConfigTransportConverter.CreateTransport(args.Config)
			};
		}
	}
}
