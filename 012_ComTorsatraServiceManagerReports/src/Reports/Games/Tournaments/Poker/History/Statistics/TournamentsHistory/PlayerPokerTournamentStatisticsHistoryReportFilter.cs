/*
 * Filter for a per-player tournament statistics history report. It fills a
 * TPokerTournamentStatisticsHistoryFilter from the inherited criteria plus the selected player
 * Ids. GetTransport creates the transport and passes it through InitFilter, which sets every field
 * below and then calls the base InitFilter.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common.Statistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory;

[ClassVersion("1.3")]
[Serializable]
[Paging]
internal class PlayerPokerTournamentStatisticsHistoryReportFilter : BasePlayerPokerTournamentStatisticsHistoryReportFilter
{
    protected PlayerPokerTournamentStatisticsHistoryReportFilter()
    {
    }

    protected PlayerPokerTournamentStatisticsHistoryReportFilter(IServer server) : base(server)
    {
    }

    protected PlayerPokerTournamentStatisticsHistoryReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
    {
    }

    protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
    {
        // The cast throws InvalidCastException for any other filter type, so callers must pass a
        // TPokerTournamentStatisticsHistoryFilter, as GetTransport does.
        var transport = (TPokerTournamentStatisticsHistoryFilter) baseFilter;
        transport.startDate = StartDate.PrepareDateRange();
        transport.finishDate = EndDate.PrepareDateRange();
        transport.tournamentTypes = TourneyTypes.PrepareGUIDArray();
        // The selected wallet ids are passed to GetGameNames, so the game names sent depend on
        // both the Games and the Wallets selections.
        transport.gameNames = Games.GetGameNames(Wallets.GetSelectedIds()).ToArray();
        transport.seats = Seats.PrepareInRangeFilter();
        transport.buyInCost = BuyInCost.PrepareDecimalRange();
        transport.tournamentAttributes = TournamentAttributes.States.PrepareAttributeStates();
        transport.handAttributes = HandAttributes.States.PrepareAttributeStates();
        transport.tags = Tags.Tags;
        // The selected Ids are sent as the players GUID array.
        transport.players = Ids.PrepareGUIDArray();
        // The base InitFilter runs last, after all the fields above have been set on the
        // transport.
        return base.InitFilter(transport);
    }

    public override object GetTransport()
    {
        var transport = new TPokerTournamentStatisticsHistoryFilter();
        return InitFilter(transport);
    }
}
