/*
 * Backs a dialog that lists one editable amount row per currency. The view model wraps each
 * incoming amount, the window binds to that list, and the caller reads the edited amounts back
 * with GetAmounts after the dialog closes.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage.View
{
    internal partial class DefaultDepositAmountsWindow : BaseWindow
    {
        public DefaultDepositAmountsWindow(DefaultDepositAmountsViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();
        }
    }

    internal class DefaultDepositAmountsViewModel : DialogViewModel
    {
        public DefaultDepositAmountsViewModel(IEnumerable<CurrencyMoney> amounts, SessionContext context)
        {
            // The list is built once, so edits made to these row objects are the ones GetAmounts
            // later reads.
            AmountViewModelList = amounts.Select(amount => new DefaultAmountViewModel(amount, context)).ToList();
        }

        public IReadOnlyList<DefaultAmountViewModel> AmountViewModelList { get; }

        /// <summary>
        /// Runs lazily and reads each row's current Amount only when the result is enumerated, so
        /// the caller should enumerate after the dialog has closed.
        /// </summary>
        public IEnumerable<CurrencyMoney> GetAmounts() => AmountViewModelList.Select(vm => vm.GetAmount());
    }
}
