/*
 * Drives a transaction search window. The constructor fills the filter inputs with defaults: a
 * date range seeded from the local time one hour before now, a face list, the accountable wallets,
 * one blank account row and a 10000 record cap. FilterCommand checks the inputs, builds a
 * TransactionsFilter from them and awaits the repository. When the result is loaded, it replaces
 * Transactions and sets the amount summary format for the chosen wallet. ShowOperationCommand
 * opens a separate window for one transaction, passing it the same repository and format provider.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

using SMResources = Com.Torsatra.ServiceManager.Reports.Properties.Resources;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.Transaction.View
{
    internal class TransactionsViewModel : BaseLoadingViewModel
    {
        /// <summary>
        /// Shared with every OperationViewModel opened from ShowOperation, so the detail windows
        /// query through the same repository.
        /// </summary>
        private readonly TransactionRepository repository;
        private readonly ServerFormatProvider formatProvider;
        private string face;
        private BLBaseGUID walletId;
        private int maxRecords;
        private ObservableCollection<TransactionItemViewModel> transactions;
        private string amountSummaryFormat;

        public TransactionsViewModel(TransactionRepository repository, SessionContext context)
        {
            this.repository = repository;
            formatProvider = context.ServerFormatProvider;
                        
            // The range view model gets its own Messenger instance rather than the DevExpress
            // default one, so its messages reach only subscribers of that instance.
            DatePeriodViewModel = new DateTimeRangeViewModel(TimeZoneManager.Instance, new Messenger());
            // "G" is the general date/time pattern, so both the date and the time of day can be
            // edited.
            DatePeriodViewModel.SetMask("G");

            var daterange = new BLDateTimeRange();
            daterange.SetRange(TimeZoneManager.Instance.GetLocalNow().AddHours(-1));
            DatePeriodViewModel.SetDateTimeRange(daterange);
            
            // CreateFaceList always puts the "Server" entry first, so First() always finds an item
            // and "Server" is the default face.
            FaceList = CreateFaceList(context.SessionData.FacesDictionary.Keys);
            Face = FaceList.First().Key;

            var wallets = context.SessionData.GetWalletTypes(WalletAttribute.Accountable).Values
                               .ToDictionary(wallet => wallet.Guid, wallet => wallet.ShortName);
            // First() needs at least one accountable wallet; the first one in the list becomes the
            // default selection.
            WalletList = ComboUtils.GetGuidItemViewModels(wallets);
            WalletId = WalletList.First().Key;

            // Starts with one blank row, and DeleteAccount never lets the list drop below one row.
            AccountList = new ObservableCollection<AccountViewModel> { new AccountViewModel() };
            AddAccountCommand = new DelegateCommand(AddAccount);
            DeleteAccountCommand = new DelegateCommand<AccountViewModel>(DeleteAccount);
            
            MaxRecords = 10000;
            FilterCommand = new AsyncCommand(Filter);
            ShowOperationCommand = new DelegateCommand<Transaction>(ShowOperation);
        }

        //properties
        public DateTimeRangeViewModel DatePeriodViewModel { get; }

        public IReadOnlyList<ItemViewModel<string>> FaceList { get; }

        public string Face
        {
            get => face;
            set => SetPropertyValue(ref face, value);
        }

        public ObservableCollection<GuidItemViewModel> WalletList { get; }

        public BLBaseGUID WalletId
        {
            get => walletId;
            set => SetPropertyValue(ref walletId, value);
        }

        public ObservableCollection<AccountViewModel> AccountList { get; }

        public DelegateCommand AddAccountCommand { get; }

        public DelegateCommand<AccountViewModel> DeleteAccountCommand { get; }

        public int MaxRecords
        {
            get => maxRecords;
            set => SetPropertyValue(ref maxRecords, value);
        }

        public AsyncCommand FilterCommand { get; }

        public DelegateCommand<Transaction> ShowOperationCommand { get; }

        public ObservableCollection<TransactionItemViewModel> Transactions
        {
            get => transactions;
            set => SetPropertyValue(ref transactions, value);
        }

        public string AmountSummaryFormat
        {
            get => amountSummaryFormat;
            private set => SetPropertyValue(ref amountSummaryFormat, value);
        }

        //methods
        private static ObservableCollection<ItemViewModel<string>> CreateFaceList(IEnumerable<string> faces)
        {
            // The "Server" entry is added before the faces, so it always heads the combo list.
            var displayedItems = new Dictionary<string, string> { { string.Empty, "Server" } };
            foreach (var face in faces)
            {
                displayedItems.Add(face, face);
            }
            return ComboUtils.GetItemViewModels(displayedItems);
        }

        /// <summary>
        /// Only WalletId is checked; any other property name yields no errors, and a null or empty
        /// wallet yields one.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(WalletId))
            {
                if (WalletId == null || WalletId.IsEmpty)
                {
                    yield return new ValidationError(SMResources.VALUE_CANT_BE_EMPTY, false);
                }
            }
        }

        private void AddAccount()
        {
            AccountList.Add(new AccountViewModel());
        }

        private void DeleteAccount(AccountViewModel accountViewModel)
        {
            // A request to delete the last remaining row is ignored. Removing an item that is not
            // in the list does nothing.
            if (AccountList.Count > 1)
            {
                AccountList.Remove(accountViewModel);
            }
        }

        private async Task Filter()
        {
            // Nothing is sent to the repository unless validation passes.
            if (Validate())
            {
                // Each row is converted with GetAccount, and ToList fixes the filter to the rows
                // present at this moment.
                IEnumerable<Account> accounts = AccountList.Select(account => account.GetAccount());
                var filter = new TransactionsFilter(WalletId, accounts.ToList()) { Period = DatePeriodViewModel.DateTimeRange, 
                    Face = Face, MaxRecords = MaxRecords };
                var callResult = await repository.GetTransactions(filter);
                // On a call that did not load, the previous Transactions and AmountSummaryFormat
                // stay as they were.
                if(callResult.IsLoaded)
                {
                    // The summary format comes from the Cash pocket format of the selected wallet
                    // combined with the currency mask.
                    WalletFormat walletFormat = formatProvider.GetWalletFormat(PocketType.Cash, WalletId);
                    AmountSummaryFormat = MoneyFormatHelper.GetMoneyFormatString(LocalValidityMasks.Currency.RegExpMask, walletFormat);

                    IEnumerable<TransactionItemViewModel> dataToShow = callResult.Value.Select(txn => new TransactionItemViewModel(txn, 
                        formatProvider));
                    // Assigning a new collection raises a single property change instead of one
                    // notification per added item.
                    Transactions = new ObservableCollection<TransactionItemViewModel>(dataToShow);
                }
            }
        }

        private void ShowOperation(Transaction txn)
        {
            // Every call opens a new non-modal window; Show returns at once, so several operation
            // windows can be open together.
            var operationWindow = new OperationWindow(new OperationViewModel(txn, repository, formatProvider));
            operationWindow.Show();
        }
    }
}
