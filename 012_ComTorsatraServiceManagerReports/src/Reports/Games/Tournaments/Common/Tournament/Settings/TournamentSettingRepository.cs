/*
 * Wraps two asynchronous server calls that search tournament settings. Each call sends the
 * transport form of a search-args object and expects BLFoundTournamentSetting results in the
 * returned call event args.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings
{
	internal class TournamentSettingRepository : BaseRepository
	{
		public TournamentSettingRepository(IServer server) : base(server)
		{
		}

		public Task<AsyncCallEventArgs> FindTournamentSettings(BLFindTournamentSettingsArgs args)
		{
			return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.FIND_ONLINE_TOURNAMENT_SETTINGS, server,
				new object[] { args.CreateTransport() },
				typeof(BLFoundTournamentSetting));
		}

		/// <summary>
		/// Builds the search args from the given GUIDs alone and calls a different method id from
		/// the criteria-based search above.
		/// </summary>
		public Task<AsyncCallEventArgs> FindTournamentSettingsByIds(IReadOnlyList<BLBaseGUID> tournamentSettingGuids)
		{
			return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.FIND_ALL_TOURNAMENT_SETTINGS, server,
				new object[] { new BLFindTournamentSettingsArgs(tournamentSettingGuids).CreateTransport() },
				typeof(BLFoundTournamentSetting));
		}
	}
}
