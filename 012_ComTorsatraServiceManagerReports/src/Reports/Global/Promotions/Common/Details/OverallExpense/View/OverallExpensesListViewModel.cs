/*
 * Builds the collection of overall-expense view models that the list view binds to. SetData maps
 * each incoming row to a view model through GetOverallExpenseViewModel, which chooses the view
 * model class by the row's runtime type. It then replaces OverallExpenses with a new collection.
 * The format provider given at construction goes only to the money and ticket kinds, which need it
 * to format text.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.OverallExpense.View
{
    public class OverallExpensesListViewModel : BaseViewModel
    {
        private readonly IFormatProvider formatProvider;
        /// <summary>
        /// Null until SetData is first called.
        /// </summary>
        private ObservableCollection<OverallExpenseViewModel> overallExpenses;

        public OverallExpensesListViewModel(IFormatProvider formatProvider)
        {
            this.formatProvider = formatProvider;
        }

        public ObservableCollection<OverallExpenseViewModel> OverallExpenses
        {
            get => overallExpenses;
            // Private setter: SetData swaps in a whole new collection rather than clearing and
            // refilling the existing one.
            private set => SetPropertyValue(ref overallExpenses, value);
        }

        /// <summary>
        /// Each row kind needs a case here and a matching case in
        /// OverallExpensesFormatConverter.Format; any row of an unlisted kind throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private OverallExpenseViewModel GetOverallExpenseViewModel(IPromoBonusOverallExpenseRow promoBonusOverallExpenseRow)
        {
            switch (promoBonusOverallExpenseRow)
            {
                case ExcludeFromGroupOverallExpense excludeFromGroupOverallExpense:
                    return new ExcludeFromGroupOverallExpenseViewModel(excludeFromGroupOverallExpense);
                
                case IncludeToGroupRowOverallExpense includeToGroupRowOverallExpense:
                    return new IncludeToGroupRowOverallExpenseViewModel(includeToGroupRowOverallExpense);
                
                case MoneyOverallExpense moneyOverallExpense:
                    return new MoneyOverallExpenseViewModel(moneyOverallExpense, formatProvider);
                    
                case OfflinePrizeOverallExpense offlinePrizeOverallExpense:
                    return new OfflinePrizeOverallExpenseViewModel(offlinePrizeOverallExpense);
                    
                case RandomPrizeOverallExpense randomPrizeOverallExpense:
                    return new RandomPrizeOverallExpenseViewModel(randomPrizeOverallExpense);
                    
                case TicketToSpecificTournamentOverallExpense ticketToSpecificTournamentOverallExpense:
                    return new TicketToSpecificTournamentOverallExpenseViewModel(ticketToSpecificTournamentOverallExpense, formatProvider);
                    
                case TicketToTournamentSettingsOverallExpense ticketToTournamentSettingsOverallExpense:
                    return new TicketToTournamentSettingsOverallExpenseViewModel(ticketToTournamentSettingsOverallExpense, formatProvider);
                    
                case UpgradeCpLevelOverallExpense upgradeCpLevelOverallExpense:
                    return new UpgradeCpLevelOverallExpenseViewModel(upgradeCpLevelOverallExpense);
                    
                default:
                    throw new ArgumentOutOfRangeException(nameof(promoBonusOverallExpenseRow));
            }
        }

        public void SetData(IReadOnlyList<IPromoBonusOverallExpenseRow> promoBonusOverallExpenses)
        {
            // The ObservableCollection constructor enumerates the Select at once, so a row of an
            // unknown kind throws here and OverallExpenses keeps its previous value. A null list
            // makes Select throw ArgumentNullException.
            OverallExpenses = new ObservableCollection<OverallExpenseViewModel>(
                promoBonusOverallExpenses.Select(GetOverallExpenseViewModel));
        }
    }
}
