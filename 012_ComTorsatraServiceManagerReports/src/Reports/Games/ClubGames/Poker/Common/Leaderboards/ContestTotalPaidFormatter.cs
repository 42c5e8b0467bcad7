/*
 * Renders a ContestTotalPaid as one HTML string. It walks the already sorted rows, picks a
 * type-specific row formatter for each, lets that formatter append to a shared StringBuilder and
 * puts <br> between rows. The report path takes the server from the report context; the public
 * one-argument Format uses the server passed to the constructor.
 */
using System.Linq;
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards {
    internal class ContestTotalPaidFormatter : StringValuePropertyFormatter<ContestTotalPaid> {
        private readonly IServer server;

        /// <summary>
        /// Leaves server null, so with this constructor only the report-context overload receives a
        /// server.
        /// </summary>
        public ContestTotalPaidFormatter() { }

        public ContestTotalPaidFormatter(IServer server) {
            this.server = server;
        }

        public override string Format(ContestTotalPaid contestTotalPaid, BLReportBase context) {
            return Format( contestTotalPaid, context.Server );
        }

        private static string Format(ContestTotalPaid contestTotalPaid, IServer server) {
            // Remembered so the loop can skip the separator after the final row. Three rows A, B,
            // C produce A<br>B<br>C, and no rows produce an empty string.
            ContestTotalPaidRow lastRow = contestTotalPaid.Rows.LastOrDefault();
            StringBuilder builder = new StringBuilder();
            foreach ( ContestTotalPaidRow row in contestTotalPaid.Rows ) {
                IContestTotalPaidRowFormatter formatter = GetFormatter( row );
                formatter.Format( row, server, builder );

                // This is a reference comparison, since the row type does not overload ==. Each
                // row is a distinct object, so only the last one matches.
                if ( row != lastRow ) {
                    builder.Append( "<br>" );
                }
            }

            return builder.ToString();
        }

        public string Format(ContestTotalPaid contestTotalPaid) {
            return Format( contestTotalPaid, server );
        }

        /// <summary>
        /// Creates a new formatter per row; an unmatched row type throws
        /// ArgumentOutOfRangeException. Each case must match the type argument of the formatter it
        /// returns, because that formatter casts the row.
        /// </summary>
        private static IContestTotalPaidRowFormatter GetFormatter(ContestTotalPaidRow contestTotalPaid) {
            switch ( contestTotalPaid ) {
                case ContestTotalPaidExcludeFromGroupRow _:
                    return new ContestTotalPaidExcludeFromGroupRowFormatter();
                case ContestTotalPaidIncludeToGroupRow _:
                    return new ContestTotalPaidIncludeToGroupRowFormatter();
                case ContestTotalPaidMoneyRow _:
                    return new ContestTotalPaidMoneyRowFormatter();
                case ContestTotalPaidOfflinePrizeRow _:
                    return new ContestTotalPaidOfflinePrizeRowFormatter();
                case ContestTotalPaidRandomPrizeRow _:
                    return new ContestTotalPaidRandomPrizeRowFormatter();
                case ContestTotalPaidTicketToSpecificTournamentRow _:
                    return new ContestTotalPaidTicketToSpecificTournamentRowFormatter();
                case ContestTotalPaidTicketToTournamentSettingsRow _:
                    return new ContestTotalPaidTicketToTournamentSettingsRowFormatter();
                case ContestTotalPaidUpgradeCpLevelRow _:
                    return new ContestTotalPaidUpgradeCpLevelRowFormatter();
                default:
                    throw new System.ArgumentOutOfRangeException( nameof(contestTotalPaid) );
            }
        }
    }
}
