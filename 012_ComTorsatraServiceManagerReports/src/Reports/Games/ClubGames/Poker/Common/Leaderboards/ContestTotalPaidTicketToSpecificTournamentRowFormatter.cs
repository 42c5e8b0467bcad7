/*
 * Writes a specific-tournament ticket row as the ticket count with thousands separators, then
 * "Ticket to ", then the tournament caption rendered by TournamentCaptionDataFormatter with the
 * server's format provider. The caption text is appended as returned, with no HTML encoding here.
 */
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards {
    internal class ContestTotalPaidTicketToSpecificTournamentRowFormatter : ContestTotalPaidRowFormatter<ContestTotalPaidTicketToSpecificTournamentRow> {
        protected override void Format(ContestTotalPaidTicketToSpecificTournamentRow contestTotalPaidRow, IServer server, StringBuilder builder) {
            BLSessionData sessionData = SessionDataCache.Instance[server];
            builder.Append( string.Format( "{0:N0} Ticket to ", contestTotalPaidRow.TicketsCount ) );
            builder.Append( TournamentCaptionDataFormatter.Format( contestTotalPaidRow.Caption, sessionData.ServerFormatProvider ) );
        }
    }
}
