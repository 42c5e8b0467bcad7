/*
 * Binds the repository to one player and one report, so callers pass only the limit to remove and
 * the report refreshes after a success.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
	internal class GameRestrictionsService
	{
		private readonly IReportContext report;
		private readonly BLBaseGUID playerId;
		private readonly GameRestrictionsRepository repository;

		public GameRestrictionsService(IServer server, IReportContext report, BLBaseGUID playerId)
		{
			this.report = report;
			this.playerId = playerId;
			repository = new GameRestrictionsRepository(server);
		}

		public async Task<bool> RemoveLimitsOnPokerSessionsRestriction(LimitsOnPokerSessionsRestrictionEditable limit)
		{
			bool result = await repository.RemoveLimitsOnPokerSessionsRestriction(playerId, limit);
			// On failure the report is not reloaded, and false goes back to the caller.
			if (result)
			{
				report.ReloadReport();
			}

			return result;
		}
	}
}
