/*
 * Turns the transport list of contest payout rows into typed row objects, sorts them and exposes
 * both the rows and their summable values. The constructor looks up the server's session data and
 * builds a money comparer from it. It then converts each transport row through
 * CreateContestTotalPaidRow by its runtime type and sorts the result with CompareRows, so Rows is
 * already ordered when a formatter walks it. Money rows come first, then the rest, ordered by the
 * key of their amount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards {
    internal class ContestTotalPaid : ISummableValuesContainer {
        /// <summary>
        /// Built once from the server's session data and used only by CompareRows, to order rows
        /// that tie on the money-row test.
        /// </summary>
        private readonly MoneyComparer moneyComparer;
        private readonly List<ContestTotalPaidRow> rows;

        public ContestTotalPaid(TContestTotalPaid transport, IServer server) {
            BLSessionData sessionData = SessionDataCache.Instance[server];
            moneyComparer = new MoneyComparer( sessionData );
            // A null transport row list yields an empty list, so Rows and Values are empty rather
            // than failing.
            rows = transport.rows != null
                ? transport.rows.Select( (TContestTotalPaidAbstractRow row) => { return CreateContestTotalPaidRow( row, server ); } ).ToList()
                : new List<ContestTotalPaidRow>();

            rows.Sort( CompareRows );
        }

        /// <summary>
        /// Maps each transport row subtype to its report row. An unknown subtype throws
        /// ArgumentOutOfRangeException, so a new row kind needs a case here and a matching
        /// formatter in ContestTotalPaidFormatter.GetFormatter.
        /// </summary>
        private static ContestTotalPaidRow CreateContestTotalPaidRow(TContestTotalPaidAbstractRow row, IServer server) {
            switch ( row ) {
                case TContestTotalPaidMoneyRow contestTotalPaidMoneyRow:
                    return new ContestTotalPaidMoneyRow( contestTotalPaidMoneyRow, server );
                case TContestTotalPaidTicketToSpecificTournamentRow ticketToSpecificTournament:
                    return new ContestTotalPaidTicketToSpecificTournamentRow( ticketToSpecificTournament, server );
                case TContestTotalPaidTicketToTournamentSettingsRow ticketToTournamentSettings:
                    return new ContestTotalPaidTicketToTournamentSettingsRow( ticketToTournamentSettings, server );
                case TContestTotalPaidOfflinePrizeRow contestTotalPaidOfflinePrizeRow:
                    return new ContestTotalPaidOfflinePrizeRow( contestTotalPaidOfflinePrizeRow );
                case TContestTotalPaidUpgradeCpLevelRow upgradeCpLevelRow:
                    return new ContestTotalPaidUpgradeCpLevelRow( upgradeCpLevelRow );
                case TContestTotalPaidIncludeToGroupRow includeToGroupRow:
                    return new ContestTotalPaidIncludeToGroupRow( includeToGroupRow, server );
                case TContestTotalPaidExcludeFromGroupRow excludeFromGroupRow:
                    return new ContestTotalPaidExcludeFromGroupRow( excludeFromGroupRow, server );
                case TContestTotalPaidRandomPrizeRow contestTotalPaidRandomPrizeRow:
                    return new ContestTotalPaidRandomPrizeRow( contestTotalPaidRandomPrizeRow );
                default:
                    throw new ArgumentOutOfRangeException( nameof( row ) );
            }
        }

        /// <summary>
        /// Builds a fresh list on every read, in the sorted row order.
        /// </summary>
        public IReadOnlyList<ISummableValue> Values {
            get { return rows.Select( (ContestTotalPaidRow row) => { return row.SummableValue; } ).ToList(); }
        }

        /// <summary>
        /// Money rows sort before all others. For a ticket row first and a money row next,
        /// true.CompareTo(false) is 1, so the ticket row moves after the money row.
        /// </summary>
        private int CompareRows(ContestTotalPaidRow first, ContestTotalPaidRow next) {
            bool isFirstMoneyRow = first is ContestTotalPaidMoneyRow;
            bool isNextMoneyRow = next is ContestTotalPaidMoneyRow;
            int isNextMoneyRowCmp = isNextMoneyRow.CompareTo( isFirstMoneyRow );
            if ( isNextMoneyRowCmp != 0 ) {
                return isNextMoneyRowCmp;
            }

            // Group, prize and level rows have a null Amount, so the comparer receives a null key
            // for them; ticket rows pass the key of their ticket amount.
            return moneyComparer.Compare( (first.Amount as ISummableValue)?.Key, (next.Amount as ISummableValue)?.Key );
        }

        public IReadOnlyList<ContestTotalPaidRow> Rows => rows.AsReadOnly();
    }
}
