/*
 * Decides whether the cancel-tournament action applies to the selected report rows, and opens the
 * cancel window for the rows that qualify. A tournament qualifies unless it is completed,
 * cancelled in any way or already cancelling. Execute passes only qualifying rows to the view
 * model, together with the tournament type dictionary and a repository.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Cancel;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.Common
{
	internal static class CancelTournamentCommand
	{
		public static bool IsEnabled(IList<BLBase> selectedObjects)
		{
			return GetExecutableObjects(selectedObjects).Any();
		}

		public static bool IsEnabled(ITournamentHistory tournament)
		{
			// CanceledNotPaid is included here, so unpaid cancelled tournaments cannot be
			// cancelled again.
			return !new TournamentStatus[5]
			{
				TournamentStatus.Completed,
				TournamentStatus.CanceledNotPaid,
				TournamentStatus.CanceledAfter,
				TournamentStatus.CanceledBeforeStart,
				TournamentStatus.Cancelling
			}.Contains(tournament.Status);
		}

		public static void Execute(IList<BLBase> selectedObjects, IServer server)
		{
			GUIDDictionary tournamentTypes = AllDictionaries.Instance.GetDictionary("DYID_TOURNEY_TYPE", server);
			TournamentRepository repository = new TournamentRepository(server);
			CancelTournamentViewModel viewModel = new CancelTournamentViewModel(GetExecutableObjects(selectedObjects), tournamentTypes, repository);
			new CancelTournamentWindow(viewModel).Show();
		}

		private static IReadOnlyList<ITournamentHistory> GetExecutableObjects(IList<BLBase> objects)
		{
			// Cast throws if any selected object is not an ITournamentHistory. The method group
			// uses the single-tournament overload of IsEnabled.
			return objects.Cast<ITournamentHistory>().Where(IsEnabled).ToList();
		}
	}
}
