/*
 * Converts a ticket-to-tournament-settings expense row into a money amount plus an optional
 * settings caption, resolved against the given server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.OverallExpense
{
    internal class TicketToTournamentSettingsOverallExpense : IPromoBonusOverallExpenseRow
    {
        public TicketToTournamentSettingsOverallExpense(TTicketToTournamentSettingsOverallExpense ticketToTournamentSettingsOverallExpense, IServer server)
        {
            // No wallet pocket is passed here, unlike MoneyOverallExpense, so this uses the
            // GetMoney overload that takes only the amount and the flag.
            Amount = TLConverter.GetMoney(ticketToTournamentSettingsOverallExpense.amount, false);
            // Without a caption, TournamentName stays null, so a view must handle a row that has
            // an amount but no settings name.
            if (ticketToTournamentSettingsOverallExpense.caption != null)
                TournamentName = new TournamentSettingsCaptionData(ticketToTournamentSettingsOverallExpense.caption, server);
        }

        public Money Amount { get; }
        public TournamentSettingsCaptionData TournamentName { get; }
    }
}
