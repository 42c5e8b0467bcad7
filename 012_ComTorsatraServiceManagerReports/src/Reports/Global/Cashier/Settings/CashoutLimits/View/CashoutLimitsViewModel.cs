/*
 * Shared base for the cashout limits editor view models. It holds the repository, the session
 * context, an observable list of per-wallet item view models, the selected item and a command that
 * opens a documentation page. Subclasses create items through CreateItem and add them to the list
 * with AddItem.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits.View
{
    using System.Collections.ObjectModel;
    using System.Windows.Input;
    using DevExpress.Mvvm;
    using UIComponents.WPF;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using BizLogic;
    using Helpers;

    internal abstract class CashoutLimitsViewModel<T> : AsyncSaveViewModel where T : CashoutLimitsItemViewModel
    {
        private T? selectedItem;

        protected CashoutLimitsViewModel(
                        CashoutLimitsRepository cashoutLimitsRepository,
                        SessionContext sessionContext)
        {
            CashoutLimitsRepository = cashoutLimitsRepository;
            SessionContext = sessionContext;

            OpenDocCommand = new DelegateCommand(OpenDoc);
            Items = new ObservableCollection<T>();
        }

        protected CashoutLimitsRepository CashoutLimitsRepository { get; }

        protected SessionContext SessionContext { get; }

        public ICommand OpenDocCommand { get; }

        /// <summary>
        /// Starts as null!; CommonCashoutLimitsViewModel assigns it in its constructor.
        /// </summary>
        public ICommand ResetCommand { get; protected set; } = null!;

        public ObservableCollection<T> Items { get; }

        public T? SelectedItem
        {
            get => selectedItem;
            private set => SetPropertyValue(ref selectedItem, value);
        }

        private void OpenDoc()
        {
            WebDocPages.DOCS_URL_TBD_LINK_153250_1.Open(SessionContext.WebDocPageUrl);
        }

        /// <summary>
        /// Creates the item through the subclass's CreateItem, loads the settings into it and
        /// appends it. An item whose wallet type equals selectedWalletType becomes SelectedItem. If
        /// several items match, the last one wins; if none match, the selection stays as it was.
        /// </summary>
        protected T AddItem(CashoutLimits cashoutLimitsSetting, BLBaseGUID selectedWalletType)
        {
            T item = CreateItem();
            item.SetCashoutLimits(cashoutLimitsSetting);
            Items.Add(item);

            if (cashoutLimitsSetting.WalletType.Equals(selectedWalletType))
            {
                SelectedItem = item;
            }

            return item;
        }

        protected abstract T CreateItem();
    }
}
