/*
 * Wraps each kind of promotion overall-expense row in a read-only view model that copies the row's
 * values once, at construction. The abstract OverallExpenseViewModel is the common type that the
 * list view model stores and that OverallExpensesFormatConverter switches on to choose a text
 * layout for each kind. Kinds that carry money also keep the IFormatProvider they were built with.
 * The converter's formatting methods are static, so they read the provider from the item itself.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData;
using Money = Com.Torsatra.ServiceManager.Reports.Common.Money;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
// ReSharper disable CheckNamespace

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.OverallExpense.View
{
    /// <summary>
    /// Common base with no members of its own; it lets rows of different kinds share one collection
    /// and be told apart by their runtime type.
    /// </summary>
    public abstract class OverallExpenseViewModel : BaseViewModel
    {
        protected OverallExpenseViewModel()
        {
        }
    }
    
    public class RandomPrizeOverallExpenseViewModel : OverallExpenseViewModel
    {
        public RandomPrizeOverallExpenseViewModel(RandomPrizeOverallExpense randomPrizeOverallExpense)
        {
            Count = randomPrizeOverallExpense.Count;
            Name = randomPrizeOverallExpense.Name;
        }

        public int Count { get; }
        public string Name { get; }
    }

    internal class TicketToSpecificTournamentOverallExpenseViewModel : OverallExpenseViewModel
    {
        public TicketToSpecificTournamentOverallExpenseViewModel(TicketToSpecificTournamentOverallExpense ticketToSpecificTournamentOverallExpense, IFormatProvider formatProvider)
        {
            // Kept next to Amount so the converter formats both the money and the tournament
            // caption with the provider the list view model was created with.
            FormatProvider = formatProvider;
            Amount = ticketToSpecificTournamentOverallExpense.Amount;
            TournamentName = ticketToSpecificTournamentOverallExpense.TournamentName;
        }
        
        public Money Amount { get; }

        /// <summary>
        /// May be null; the converter then writes only the amount followed by " tickets", with no
        /// tournament name.
        /// </summary>
        public TournamentCaptionData TournamentName { get; }

        public IFormatProvider FormatProvider { get; }
    }

    internal class TicketToTournamentSettingsOverallExpenseViewModel : OverallExpenseViewModel
    {
        public TicketToTournamentSettingsOverallExpenseViewModel(TicketToTournamentSettingsOverallExpense ticketToTournamentSettingsOverallExpense,
            IFormatProvider formatProvider)
        {
            FormatProvider = formatProvider;
            Amount = ticketToTournamentSettingsOverallExpense.Amount;
            TournamentName = ticketToTournamentSettingsOverallExpense.TournamentName;
        }

        public Money Amount { get; }

        /// <summary>
        /// May be null, with the same effect as in the specific-tournament view model: no " to
        /// '...'" part is written.
        /// </summary>
        public TournamentSettingsCaptionData TournamentName { get; }

        public IFormatProvider FormatProvider { get; }
    }

    public class UpgradeCpLevelOverallExpenseViewModel : OverallExpenseViewModel
    {
        public UpgradeCpLevelOverallExpenseViewModel(UpgradeCpLevelOverallExpense upgradeCpLevelOverallExpense)
        {
            Count = upgradeCpLevelOverallExpense.Count;
            LevelName = upgradeCpLevelOverallExpense.LevelName;
        }

        public int Count { get; }
        public string LevelName { get; }
    }
}
