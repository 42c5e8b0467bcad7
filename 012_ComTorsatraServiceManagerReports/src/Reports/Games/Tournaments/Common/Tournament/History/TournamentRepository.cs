/*
 * Sends tournament requests to the server this repository was built with. Each method makes one
 * call through the simplified service call helper and returns a task carrying that call's event
 * args. Arguments are converted to their transport form and wrapped in an object array. Where a
 * type is passed, it names the result the response is read as.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Cancel;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BLFoundTournament = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament.BLFoundTournament;
using BLLivePokerTournament = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.BLLivePokerTournament;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History;

internal class TournamentRepository : BaseRepository
{
    public TournamentRepository(IServer? server) : base(server) { }

    /// <summary>
    /// Searches online tournaments with the given filter arguments.
    /// </summary>
    public Task<AsyncCallEventArgs> FindTournament(BLFindTournamentsArgs args)
    {
        return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.FIND_ONLINE_TOURNAMENTS, server, new object[] { args.CreateTransport() }, typeof(BLFoundTournament));
    }

    /// <summary>
    /// Searches all tournaments, not just online ones, by wrapping the id list in find arguments.
    /// </summary>
    public Task<AsyncCallEventArgs> FindTournamentByIds(IReadOnlyList<BLBaseGUID> tournamentIds)
    {
        return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.FIND_ALL_TOURNAMENTS, server, new object[] { new BLFindTournamentsArgs(tournamentIds).CreateTransport() }, typeof(BLFoundTournament));
    }

    public Task<AsyncCallEventArgs> SetTournamentPassword(BLSetTournamentPasswordArgs args)
    {
        return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_TOURNAMENT_PASSWORD, server, new object[] { args.CreateTransport() });
    }

    /// <summary>
    /// Passes both the regular and the live poker tournament types as possible results.
    /// </summary>
    public Task<AsyncCallEventArgs> EnableTournament(Poker.Settings.Common.BLEnableTournamentArgs args)
    {
        return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.ENABLE_TOURNAMENT, server, new object[] { args.CreateTransport() }, new[] { typeof(BLTournament), typeof(BLLivePokerTournament) });
    }

    /// <summary>
    /// The caller chooses the result type. The cancel request goes through a dedicated transport
    /// converter rather than CreateTransport.
    /// </summary>
    public Task<AsyncCallEventArgs> CancelTournament(CancelTournament cancelTournament, Type type)
    {
        return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.CANCEL_TOURNAMENT, server, new object[] { CancelTournamentTransportConverter.Convert(cancelTournament) }, type);
    }

    /// <summary>
    /// Goes through the dictionary service instead, and yields a nullable long timeout value.
    /// </summary>
    public Task<DictionaryServiceResult<long?>> GetShowCanceledTournamentsTimeout()
    {
        return DictionarySimplifiedServiceCall.AsyncCallTask<long?>(DictionaryServiceMethodIdCM.GET_SHOW_CANCELED_TOURNAMENTS_TIMEOUT, server);
    }

    public Task<AsyncCallEventArgs> SendMessageToChat(BLSendMessageToChatOfTournamentArgs args)
    {
        return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SEND_MESSAGE_TO_CHAT_OF_TOURNAMENT, server, new object[] { args.CreateTransport() });
    }
}
