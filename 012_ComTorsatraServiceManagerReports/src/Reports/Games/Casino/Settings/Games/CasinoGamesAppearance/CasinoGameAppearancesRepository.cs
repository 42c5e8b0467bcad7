/*
 * Exposes four casino games appearance service calls as async methods. Each one goes through
 * SimplifiedServiceCall with a method id, the server and its arguments; the read calls also pass a
 * converter type that turns the reply into domain objects. IsLoaded decides the outcome: a failed
 * read returns an empty CallResult or ListCallResult, and a failed save returns false. The reads
 * by face return either the list config or the grouped selectable games.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.Transport;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance
{
	internal class CasinoGameAppearancesRepository : BaseRepository
	{
		public CasinoGameAppearancesRepository(IServer server) : base(server)
		{
		}

		public async Task<CallResult<CasinoGameAppearanceListConfig>> GetGameClientAppearanceListConfig(string face)
		{
			AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_GAME_CLIENT_APPEARANCE_GAMES_LIST_CONFIG, server, new object[] { face },
				typeof(CasinoGameClientAppearanceTransportConverter));

			// Single throws unless the reply holds exactly one converter, so a loaded reply must
			// carry one object.
			return result.IsLoaded
				? new CallResult<CasinoGameAppearanceListConfig>(result.Objects.Cast<CasinoGameClientAppearanceTransportConverter>().Single().GameAppearanceListConfig)
				: CallResult<CasinoGameAppearanceListConfig>.Empty;
		}

		public async Task<bool> SetGameClientAppearanceListConfig(CasinoGameAppearanceListConfig gameAppearanceList, string face)
		{
			// The config is converted to transport form together with the face; no converter type
			// is passed because only IsLoaded is used.
			AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_GAME_CLIENT_APPEARANCE_GAMES_LIST_CONFIG, server, new object[] { gameAppearanceList.ConvertToTransport(face, server) });

			return result.IsLoaded;
		}

		public async Task<ListCallResult<GroupedGameClientAppearance>> GetGameClientAppearanceSelectGames(string face)
		{
			AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_GAME_CLIENT_APPEARANCE_SELECT_GAMES, server, new object[] { face },
				typeof(CasinoGameClientAppearanceTransportConverter));

			return result.IsLoaded
				? new ListCallResult<GroupedGameClientAppearance>(result.Objects.Cast<CasinoGameClientAppearanceTransportConverter>().Single().GroupedGameClientAppearances)
				: ListCallResult<GroupedGameClientAppearance>.EmptyList;
		}

		public async Task<ListCallResult<GameClientAppearanceSettings>> GetGameClientAppearanceGame(IReadOnlyList<GameClientAppearanceGameId> gameIds)
		{
			// Unlike the reads above, this reply can hold several converters, and each one
			// contributes one settings object in reply order.
			AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_GAME_CLIENT_APPEARANCE_GAME, server, new object[] { gameIds.ConvertToTransport(server) }, 
				typeof(GameClientAppearanceGameSettingsTransportConverter));

			if (!result.IsLoaded)
				return ListCallResult<GameClientAppearanceSettings>.EmptyList;

			return new ListCallResult<GameClientAppearanceSettings>(result.Objects.Cast<GameClientAppearanceGameSettingsTransportConverter>()
				.Select(converter => converter.GameClientAppearanceSettings).ToList());
		}
	}
}
