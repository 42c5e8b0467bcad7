/*
 * Starts loading a transaction's operation as soon as it is built. Name, Parameters and
 * Transactions stay null while the call runs. They are set together only if the result is loaded
 * and stay null otherwise. IsLoading is true only during the repository call.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.Transaction.View
{
    /// <summary>
    /// The operation of one transaction: loaded from the server when the view model is made.
    /// </summary>
    internal class OperationViewModel : BaseLoadingViewModel
    {
        private readonly ServerFormatProvider formatProvider;
        private string name;
        private IReadOnlyList<KeyValuePair<string, string>> parameters;
        private ObservableCollection<TransactionItemViewModel> transactions;

        public OperationViewModel(Transaction transaction, TransactionRepository repository, ServerFormatProvider formatProvider)
        {
            this.formatProvider = formatProvider;
            // The task is discarded, so the constructor returns at once and the window can be
            // shown and bound while the load runs.
            _ = Load(transaction, repository);
        }

        public string Name
        {
            get => name;
            private set => SetPropertyValue(ref name, value);
        }

        public IReadOnlyList<KeyValuePair<string, string>> Parameters
        {
            get => parameters;
            private set => SetPropertyValue(ref parameters, value);
        }

        public ObservableCollection<TransactionItemViewModel> Transactions
        {
            get => transactions;
            private set => SetPropertyValue(ref transactions, value);
        }

        private async Task Load(Transaction transaction, TransactionRepository repository)
        {
            IsLoading = true;
            var callResult = await repository.GetOperation(transaction);
            // IsLoading is cleared before the result is checked, so a not-loaded result also ends
            // the loading state.
            IsLoading = false;
            if (callResult.IsLoaded)
            {
                var operation = callResult.Value;
                Name = operation.Name;
                Parameters = operation.Parameters;
                // A new collection replaces the whole property, so the binding sees one change
                // instead of one per added row. Every row formats its amount with the same format
                // provider.
                Transactions = new ObservableCollection<TransactionItemViewModel>(
                    operation.Transactions.Select(txn => new TransactionItemViewModel(txn, formatProvider)));
            }
        }
    }
}
