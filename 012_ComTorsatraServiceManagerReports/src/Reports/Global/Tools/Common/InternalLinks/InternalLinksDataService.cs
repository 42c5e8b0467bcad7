/*
 * Loads the tournament and tournament-setting records that a list of internal links points to, so
 * that editors can show those records. GetInternalLinkData collects the distinct ids of tournament
 * links and of tournament-setting links, and ignores every other kind of link. LoadTournamentData
 * then requests each non-empty id list at the same time through the two found-services. It indexes
 * each loaded list by GUID into an InternalLinksData. A kind whose result did not load is left
 * unassigned, and so is a kind with no ids when the other kind has some.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks
{
	/// <summary>
	/// Each instance owns one search service per record kind, and both services are built on the
	/// same server connection.
	/// </summary>
	internal class InternalLinksDataService
	{
		private readonly FoundTournamentsService foundTournamentsService;
		private readonly FoundTournamentSettingsService foundTournamentSettingsService;

		public InternalLinksDataService(IServer server)
		{
			foundTournamentsService = new FoundTournamentsService(server);
			foundTournamentSettingsService = new FoundTournamentSettingsService(server);
		}

		public Task<InternalLinksData> GetInternalLinkData(IReadOnlyList<InternalLink> internalLinks)
		{
			var (tournamentIds, tournamentSettingIds) = GetTournamentIds(internalLinks);
			return LoadTournamentData(tournamentIds, tournamentSettingIds);
		}

		/// <summary>
		/// Duplicates are removed so that each record is requested only once. For example, three
		/// links to tournament A and one setting link to B give ([A], [B]).
		/// </summary>
		private static (IReadOnlyList<BLBaseGUID>, IReadOnlyList<BLBaseGUID>) GetTournamentIds(IReadOnlyList<InternalLink> internalLinks)
		{
			var tournamentIds = new List<BLBaseGUID>();
			var tournamentSettingIds = new List<BLBaseGUID>();

			foreach (var link in internalLinks)
			{
				if (link is TournamentInternalLink tournamentLink)
				{
					tournamentIds.Add(tournamentLink.TournamentId);
				}
				else if (link is TournamentSettingInternalLink settingLink)
				{
					tournamentSettingIds.Add(settingLink.TournamentSettingId);
				}
			}

			tournamentIds = tournamentIds.Distinct().ToList();
			tournamentSettingIds = tournamentSettingIds.Distinct().ToList();

			return (tournamentIds, tournamentSettingIds);
		}

		private async Task<InternalLinksData> LoadTournamentData(IReadOnlyList<BLBaseGUID> tournamentIds, IReadOnlyList<BLBaseGUID> tournamentSettingIds)
		{
			// When there are no ids at all, both results are set to Empty and no server call is
			// made. In the partial case below, a kind that has no ids stays unassigned instead.
			if (!tournamentIds.Any() && !tournamentSettingIds.Any())
			{
				return new InternalLinksData
				{
					Tournaments = CallResult<IReadOnlyDictionary<BLBaseGUID, FoundTournamentRow>>.Empty,
					TournamentSettings = CallResult<IReadOnlyDictionary<BLBaseGUID, FoundTournamentSettingRow>>.Empty
				};
			}

			var tasks = new List<Task>();

			// A null task marks a kind that was not requested, and later steps check for that null
			// before reading the task's result.
			Task<ListCallResult<BLFoundTournament>> tournamentsTask = null;
			if (tournamentIds.Any())
			{
				tournamentsTask = foundTournamentsService.GetFoundTournaments(tournamentIds);
				tasks.Add(tournamentsTask);
			}

			Task<ListCallResult<BLFoundTournamentSetting>> tournamentSettingsTask = null;
			if (tournamentSettingIds.Any())
			{
				tournamentSettingsTask = foundTournamentSettingsService.GetFoundTournamentSettings(tournamentSettingIds);
				tasks.Add(tournamentSettingsTask);
			}

			// Both tasks are awaited before Result is read, so Result below does not block. If
			// either task faults, the await rethrows and no data is returned.
			await Task.WhenAll(tasks);

			var result = new InternalLinksData();

			if (tournamentsTask != null)
			{
				var tournaments = tournamentsTask.Result;
				// A call that did not load leaves Tournaments unassigned rather than raising an
				// error.
				if (tournaments.IsLoaded)
				{
					// ToDictionary throws if two returned tournaments share the same Guid.
					var tableIdToRow = tournaments.Value.ToDictionary(tournament => tournament.Guid, tournament => new FoundTournamentRow(tournament));
					result.Tournaments = new CallResult<IReadOnlyDictionary<BLBaseGUID, FoundTournamentRow>>(tableIdToRow);
				}
			}

			if (tournamentSettingsTask != null)
			{
				var tournamentSettings = tournamentSettingsTask.Result;
				if (tournamentSettings.IsLoaded)
				{
					var tournamentSettingIdtoRow =
						tournamentSettings.Value.ToDictionary(setting => setting.Guid, setting => new FoundTournamentSettingRow(setting));
					result.TournamentSettings = new CallResult<IReadOnlyDictionary<BLBaseGUID, FoundTournamentSettingRow>>(tournamentSettingIdtoRow);
				}
			}

			return result;
		}
	}
}
