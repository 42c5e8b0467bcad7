/*
 * Converts a ticket-to-specific-tournament expense row into a money amount plus an optional
 * tournament caption, resolved against the given server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.OverallExpense
{
    internal class TicketToSpecificTournamentOverallExpense : IPromoBonusOverallExpenseRow
    {
        public TicketToSpecificTournamentOverallExpense(TTicketToSpecificTournamentOverallExpense ticketToSpecificTournamentOverallExpense, IServer server)
        {
            // Unlike MoneyOverallExpense, no wallet pocket is passed here, so this calls the
            // GetMoney overload that takes only the amount and the flag.
            Amount = TLConverter.GetMoney(ticketToSpecificTournamentOverallExpense.amount, false);
            // A missing caption leaves TournamentName null, so a view may receive an amount with
            // no tournament.
            if (ticketToSpecificTournamentOverallExpense.caption != null)
                TournamentName = new TournamentCaptionData(ticketToSpecificTournamentOverallExpense.caption, server);
        }

        public Money Amount { get; }
        public TournamentCaptionData TournamentName { get; }
    }
}
