/*
 * Forwards enable-tournament arguments to a tournament repository bound to one server and hands
 * back the repository's task.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments
{
	internal class EnableTounamentService
	{
		private readonly TournamentRepository repositiry;

		public EnableTounamentService(TournamentRepository repositiry)	
		{
			this.repositiry = repositiry;
		}

		public Task<AsyncCallEventArgs> Save(BLEnableTournamentArgs args)
		{
			// The task is returned without being awaited, so the caller sees both its result and
			// any failure.
			return repositiry.EnableTournament(args);
		}
	}
}
