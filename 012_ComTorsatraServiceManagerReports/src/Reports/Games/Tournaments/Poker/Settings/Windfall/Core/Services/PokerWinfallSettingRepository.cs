/*
 * Wraps the server calls that read and save poker windfall settings and register a tournament
 * player. Each call pairs a MethodIdCM id with an argument array and the result type expected
 * back. Arguments go through transport converters before they are sent. The read is the only call
 * that unwraps its reply here. The save and register calls hand back the raw call task, and the
 * registration-info lookup only builds a call descriptor for the caller to run.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.Players;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Transport;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services
{
    /// <summary>
    /// The server used by every call comes from BaseRepository.
    /// </summary>
    internal class PokerWinfallSettingRepository : BaseRepository
    {
        public PokerWinfallSettingRepository(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Turns the reply into a CallResult, or CallResult.Empty when nothing usable came back.
        /// </summary>
        public async Task<CallResult<PokerWindfallSetting>> GetPokerWindfallSettingsByGuids(ICollection<BLBaseGUID> tournamentIds)
        {
            // The GUID list is converted with TLConverter before sending, and the reply objects
            // are expected as PokerWindfallTransportConverter.
            var result = await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_POKER_WINDFALL_SETTINGS_BY_GUIDS, 
                server,
                new object[] { TLConverter.PrepareGUIDList(tournamentIds) }, 
                typeof(PokerWindfallTransportConverter));

            // Cast throws if any reply object has another type; FirstOrDefault gives null on an
            // empty reply, and only the first object is used.
            var convertedResult = result.Objects.Cast<PokerWindfallTransportConverter>().FirstOrDefault();
            // Both a loaded reply and a converted object are needed, so an unloaded call with
            // leftover objects still yields Empty.
            return result.IsLoaded && convertedResult != null
                ? new CallResult<PokerWindfallSetting>(convertedResult.WindfallSetting)
                : CallResult<PokerWindfallSetting>.Empty;
        }

        /// <summary>
        /// Returns the unread call task, so the caller must check the result itself.
        /// </summary>
        public Task<AsyncCallEventArgs> SetPokerWindfallSettings(PokerWindfallSetting windfallSetting)
        {
            // CreateTransport uses the inherited Constants alongside the setting.
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.SET_POKER_WINDFALL_SETTINGS,
                server,
                new object[] { PokerWindfallTransportConverter.CreateTransport(windfallSetting, Constants) },
                typeof(BLPokerWindfallSettingsReport));
        }

        /// <summary>
        /// Nothing is sent here; the returned MethodCallInfo is run by whoever receives it.
        /// </summary>
        public MethodCallInfo GetPokerTournamentRegistrationInfo(BLBaseGUID tournamentSettingId)
        {
            // The first argument slot is deliberately null and the setting id goes second.
            return new MethodCallInfo(
                MethodIdCM.GET_POKER_TOURNAMENT_REGISTRATION_INFO,
                new object[] { null, tournamentSettingId },
                typeof(BLPokerTournamentRegistrationInfo));
        }

        public Task<AsyncCallEventArgs> RegisterTournamentPlayer(BLBaseGUID tournamentSettingId, BLBaseGUID playerId,
            BLBaseGUID registrationType, decimal? ticketStartingStack)
        {
            // The fully qualified name selects the History.Players args type. Registration is
            // keyed by tournament setting, with no tournament id.
            var registerTournamentPlayerArgs = new Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players.RegisterTournamentPlayerArgs
            (
                playerId: playerId,
                registrationType: registrationType,
                ticketStartingStack: ticketStartingStack,
                tournamentId: null,
                tournamentSettingsGuid: tournamentSettingId          
            );

            // The args are sent in their transport form, and the reply is expected as
            // BLPokerWindfallPlayers.
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.REGISTER_TOURNAMENT_PLAYER,
                server,
                new object[] { registerTournamentPlayerArgs.CreateTransport() },
                typeof(BLPokerWindfallPlayers));
        }
    }
}
