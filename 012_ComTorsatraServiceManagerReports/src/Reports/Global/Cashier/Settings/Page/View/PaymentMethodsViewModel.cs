/*
 * Wraps each payment method in an item view model for a WPF list, keeps that list in step with
 * report rows, and passes edits to the settings service. The list view model builds one item per
 * method. UpdatePaymentMethod copies a row's enabled flag, visibility, logo and name onto the item
 * with the matching id. Items write their IsShown changes back to the wrapped model, so
 * GetPaymentMethods returns the edited models.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Page.View
{
    internal class PaymentMethodListViewModel : BaseViewModel
    {
        public PaymentMethodListViewModel(IEnumerable<PaymentMethod> paymentMethods, PaymentSystemSettingsService service, SessionContext context)
        {
            this.service = service;
            // Items are built in the input order, and each one needs the session context to look
            // up payment system names.
            PaymentMethodList = new ObservableCollection<PaymentMethodItemViewModel>(
                paymentMethods.Select(method => new PaymentMethodItemViewModel(method, context)));
            EditPaymentMethodCommand = new DelegateCommand<PaymentMethodItemViewModel>(EditPaymentMethod);
        }

        public ObservableCollection<PaymentMethodItemViewModel> PaymentMethodList { get; }

        public ICommand<PaymentMethodItemViewModel> EditPaymentMethodCommand { get; }

        public void UpdatePaymentMethod(BLPaymentSystemSettingsRow report, bool isShown)
        {
            // Static Equals accepts an item whose Id is null. SingleOrDefault throws if two items
            // share the row's id, and a row with no matching item is ignored.
            PaymentMethodItemViewModel? paymentMethod =
                PaymentMethodList.SingleOrDefault(pm => Equals(pm.Id, report.PaymentSystemId));
            if (paymentMethod == null)
            {
                return;
            }

            paymentMethod.EnabledOnServer = report.IsEnabled;
            paymentMethod.IsShown = isShown;
            paymentMethod.Logo = report.Icon;
            paymentMethod.Name = report.PaymentSystemName;
        }

        /// <summary>
        /// Returns the wrapped models themselves, so IsShown changes made through the items are
        /// already on them.
        /// </summary>
        public List<PaymentMethod> GetPaymentMethods() =>
            PaymentMethodList.Select(vm => vm.PaymentMethod).ToList();

        private void EditPaymentMethod(PaymentMethodItemViewModel viewModel)
        {
            // Only payment system entries can be edited; the last-used entry, or a null argument,
            // falls through and does nothing.
            if (viewModel.PaymentMethod is PaymentSystemPaymentMethod paymentSystem)
            {
                service.Edit(paymentSystem.Id);
            }
        }

        private readonly PaymentSystemSettingsService service;
    }

    internal class PaymentMethodItemViewModel : BaseViewModel
    {
        public PaymentMethodItemViewModel(PaymentMethod paymentMethod, SessionContext context)
        {
            PaymentMethod = paymentMethod;
            IsShown = paymentMethod.IsShown;

            if (paymentMethod is PaymentSystemPaymentMethod paymentSystem)
            {
                Id = paymentSystem.Id;
                EnabledOnServer = paymentSystem.EnabledOnServer ;
                // The display name comes from session data by id rather than from the method;
                // UpdatePaymentMethod later overwrites it with the report row's name.
                Name = context.SessionData.PaymentSystems[paymentSystem.Id].Name;
                Logo = paymentSystem.Logo;
            }
            else
            {
                // The entry without a payment system stands for the last-used method: it has no Id
                // and starts enabled, so its name gets no suffix.
                IsLastUsed = true;

                EnabledOnServer = true;
                Name = "Last used payment method";
            }
        }

        public PaymentMethod PaymentMethod { get; }

        public bool IsLastUsed { get; }

        public BLBaseGUID? Id { get; }

        public bool EnabledOnServer
        {
            get => enabledOnServer;
            set
            {
                if (SetPropertyValue(ref enabledOnServer, value))
                {
                    // Name property depends on enabled on server value
                    OnPropertyChanged(nameof(Name));
                }
            }
        }

        public bool IsShown
        {
            get => isShown;
            set
            {
                if (SetPropertyValue(ref isShown, value))
                {
                    PaymentMethod.IsShown = value;
                }
            }
        }

        public byte[]? Logo
        {
            get => logo;
            set => SetPropertyValue(ref logo, value);
        }

        public string Name
        {
            // A disabled item shows its name with a suffix, for example "Card" becomes "Card
            // (Disabled on server)". This is why the EnabledOnServer setter also raises a Name
            // change.
            get => EnabledOnServer ? name : name + " (Disabled on server)";
            set => SetPropertyValue(ref name, value);
        }

        private bool enabledOnServer;

        private bool isShown;

        private byte[]? logo;

        private string? name;
    }
}
