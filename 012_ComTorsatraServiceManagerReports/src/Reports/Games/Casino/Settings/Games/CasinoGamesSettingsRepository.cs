/*
 * Reads and writes one casino game's settings through asynchronous server calls, using the server
 * object held by the base repository.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.Transport;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
	public class CasinoGamesSettingsRepository : BaseRepository
	{
		public CasinoGamesSettingsRepository(IServer server) : base(server)
		{
		}

		/// <summary>
		/// The call returns converter objects, and Single requires exactly one of them, or it
		/// throws. If the call did not load, the method returns the empty result rather than
		/// throwing.
		/// </summary>
		public async Task<CallResult<CasinoGameSettings>> GetCasinoGameSettings(BLBaseGUID gameTableId)
		{
			var call = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_CASINO_GAME_SETTINGS, server,
				new object[] { gameTableId },
				typeof(CasinoGameSettingsTransportConverter));

			return call.IsLoaded
				? new CallResult<CasinoGameSettings>(call.Objects.Cast<CasinoGameSettingsTransportConverter>().Single().CasinoGameSettings)
				: CallResult<CasinoGameSettings>.Empty;
		}

		/// <summary>
		/// The settings are converted to their transport form first. The returned boolean only
		/// reports whether the call loaded.
		/// </summary>
		public async Task<bool> SetCasinoGameSettings(CasinoGameSettings settings)
		{
			var result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_CASINO_GAME_SETTINGS, server, new object[] { settings.ConvertToTransport() });
			return result.IsLoaded;
		}
	}
}
