/*
 * Report row for tickets tied to tournament settings. It keeps the settings caption resolved
 * against the server, the ticket amount converted to money and the ticket count. Like the
 * specific-tournament row, its summable value is of type Ticket and counts tickets, so both ticket
 * row kinds share one value type.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards {
    internal class ContestTotalPaidTicketToTournamentSettingsRow : ContestTotalPaidRow {
        public ContestTotalPaidTicketToTournamentSettingsRow(TContestTotalPaidTicketToTournamentSettingsRow transport, IServer server) {
            Amount = TLConverter.GetMoney( transport.amount, false );
            TicketsCount = transport.ticketsCount;
            Caption = new TournamentSettingsCaptionData( transport.tournamentSettingsCaption, server );
            SummableValue = new SummableValue( SummableValueType.Ticket, TicketsCount );
        }

        public override IMoney Amount { get; }
        public int TicketsCount { get; }
        public TournamentSettingsCaptionData Caption { get; }
    }
}
