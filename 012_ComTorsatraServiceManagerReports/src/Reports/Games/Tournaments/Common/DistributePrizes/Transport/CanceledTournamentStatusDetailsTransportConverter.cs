/*
 * Converts the transport status details of a canceled tournament into the screen's model by
 * checking their runtime type. Ticket-to-all details become TicketToAllStatusDetails carrying the
 * tournament id and tournament type. Any other details become the base type holding only the prize
 * distribution rule, which is resolved from its id through the server's cached rule constants.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TicketToAllRule;
using Com.Torsatra.ServiceManager.TransportLayer;
using TicketToAllStatusDetails = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TicketToAllRule.TicketToAllStatusDetails;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.Transport
{
	internal static class CanceledTournamentStatusDetailsTransportConverter
	{
		public static CanceledTournamentStatusDetails Create(this TBaseCanceledTournamentStatusDetails details, IServer server)
		{
			if (details is TTicketToAllStatusDetails d)
			{
				return new TicketToAllStatusDetails
				{
					TournamentId = TLConverter.GetBaseGUID(d.tournamentId),
					TournamentType = TLConverter.GetBaseGUID(d.tournamentType)
				};
			}

			var ruleConversion = new PrizesDistributionRuleEnumConverter(SessionDataCache.Instance[server].Constants.PrizesDistributionRules);
			return new CanceledTournamentStatusDetails(ruleConversion.CreateEnum(TLConverter.GetBaseGUID(details.prizeDistributionRule)));
		}
	}
}
