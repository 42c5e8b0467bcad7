/*
 * Report row for tickets to one specific tournament. It keeps the tournament caption resolved
 * against the server, the ticket amount converted to money and the ticket count. The summable
 * value counts tickets, so Values reports ticket numbers rather than their money, while sorting in
 * ContestTotalPaid uses this Amount.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards {
    internal class ContestTotalPaidTicketToSpecificTournamentRow : ContestTotalPaidRow {
        public ContestTotalPaidTicketToSpecificTournamentRow(TContestTotalPaidTicketToSpecificTournamentRow transport, IServer server) {
            Caption = new TournamentCaptionData( transport.tournamentCaption, server );
            Amount = TLConverter.GetMoney( transport.amount, false );
            TicketsCount = transport.ticketsCount;
            SummableValue = new SummableValue( SummableValueType.Ticket, transport.ticketsCount );
        }

        public TournamentCaptionData Caption { get; }
        public override IMoney Amount { get; }
        public int TicketsCount { get; }
    }
}
