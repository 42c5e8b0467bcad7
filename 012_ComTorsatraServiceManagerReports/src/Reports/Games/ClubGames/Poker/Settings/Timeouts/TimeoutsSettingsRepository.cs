/*
 * Reads and writes the common game configuration through the server connection held by
 * BaseRepository. The read asks the service for GET_COMMON_GAME_CONFIG with
 * CommonGameConfigTransportConverter as the expected reply type, then takes the CommonGameConfig
 * out of it. The write turns the model into its transport form and sends it with
 * SET_COMMON_GAME_CONFIG, returning the raw call result.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts.Transport;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
    internal class TimeoutsSettingsRepository : BaseRepository
    {
        public TimeoutsSettingsRepository(IServer server) : base(server)
        {
        }

        public async Task<CallResult<CommonGameConfig>> GetPokerTimeoutSettings()
        {
            var response = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_COMMON_GAME_CONFIG, server, typeof(CommonGameConfigTransportConverter));
            // When the reply is loaded, its objects must be exactly one
            // CommonGameConfigTransportConverter, because Cast throws on any other type and Single
            // throws on zero or several. An unloaded reply gives CallResult.Empty instead.
            return response.IsLoaded
                ? new CallResult<CommonGameConfig>(response.Objects.Cast<CommonGameConfigTransportConverter>().Single().CommonGameConfig)
                : CallResult<CommonGameConfig>.Empty;
        }

        public async Task<AsyncCallEventArgs> SetPokerTimeoutSettings(CommonGameConfig settings)
        {
            return await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_COMMON_GAME_CONFIG, server, new object[] { CommonGameConfigTransportConverter.CovertToTransport(settings) }, typeof(BLPokerTimeoutsSettings));
        }
    }
}
