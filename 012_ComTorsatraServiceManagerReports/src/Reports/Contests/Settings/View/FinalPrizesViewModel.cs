/*
 * Backs the contest's final-prizes section. It covers automatic prize payment with a paytable
 * template, an optional payout limit in a chosen wallet currency, and a read-only total already
 * paid. Init must run first, because SetDefault, OnLoad and Save all read the stored bean, and
 * OnLoad reads the currency list that Init builds. Through the messenger it listens for paytable
 * selection changes, which switch automatic payment on or off. It also announces its own
 * visibility to listeners. Save writes the state back into the bean's contest setting, clearing
 * the template and limit whenever the section is hidden or automatic payment is off.
 */
using DevExpress.Mvvm;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View
{
    internal class FinalPrizesViewModel : BaseValidateViewModel
    {
        private readonly IMessenger messenger;
        /// <summary>
        /// Set only by Init; until then SetDefault, OnLoad, Save and PaytableTemplatesLoaded
        /// dereference null.
        /// </summary>
        private ContestSettingBean bean;
        private bool isVisible;
        private bool automaticPrizePaymentEnabled;
        private bool payoutLimitEnabled;
        private bool isScl;
        private decimal payoutLimit;
        private ObservableCollection<GuidItemViewModel> currencyCodes;
        private BLBaseGUID payoutCurrencyCode;
        private bool hasTotalPaid;
        private decimal totalPaid;
        private string totalPaidCurrency;
        private bool isEditMode;

        public FinalPrizesViewModel(ContestPaytableTemplateViewModel contestPaytableTemplateViewModel, IMessenger messenger)
        {
            this.messenger = messenger;
            // Every paytable selection change recomputes AutomaticPrizePaymentEnabled from whether
            // a template key is selected, so picking a template turns it on and clearing the
            // selection turns it off.
            this.messenger.Register<ContestPaytableSelectionChangedMessage>(this, OnContestPaytableSelectionChanged);
            this.PaytableTemplateViewModel = contestPaytableTemplateViewModel;
        }

        public ContestPaytableTemplateViewModel PaytableTemplateViewModel { get; }

        public bool IsVisible
        {
            get => this.isVisible;
            set
            {
                // Only a real change reaches here, so listeners hear about visibility once per
                // flip, and the payout limit is revalidated because ValidateProperty reports
                // nothing while hidden.
                if (this.SetPropertyValue(ref this.isVisible, value))
                {
                    this.SendAutomaticPrizePaymentEnabled();
                }
            }
        }

        public bool AutomaticPrizePaymentEnabled
        {
            get => this.automaticPrizePaymentEnabled;
            set => this.SetPropertyValue(ref this.automaticPrizePaymentEnabled, value);
        }

        public bool PayoutLimitEnabled
        {
            get => this.payoutLimitEnabled;
            set
            {
                // Revalidates at once, so a zero limit gains its error when the limit is enabled
                // and loses it when disabled.
                if (this.SetPropertyValue(ref this.payoutLimitEnabled, value))
                {
                    this.ValidatePayoutLimit();
                }
            }
        }

        public bool IsScl
        {
            get => this.isScl;
            set => this.SetPropertyValue(ref this.isScl, value);
        }

        public decimal PayoutLimit
        {
            get => this.payoutLimit;
            set => this.SetPropertyValue(ref this.payoutLimit, value);
        }

        public ObservableCollection<GuidItemViewModel> CurrencyCodes
        {
            get => this.currencyCodes;
            set => this.SetPropertyValue(ref this.currencyCodes, value);
        }

        public BLBaseGUID PayoutCurrencyCode
        {
            get => this.payoutCurrencyCode;
            set => this.SetPropertyValue(ref this.payoutCurrencyCode, value);
        }

        public bool HasTotalPaid
        {
            get => this.hasTotalPaid;
            set => this.SetPropertyValue(ref this.hasTotalPaid, value);
        }

        public decimal TotalPaid
        {
            get => this.totalPaid;
            set => this.SetPropertyValue(ref this.totalPaid, value);
        }

        public string TotalPaidCurrency
        {
            get => this.totalPaidCurrency;
            set => this.SetPropertyValue(ref this.totalPaidCurrency, value);
        }

        public bool IsEditMode
        {
            get => this.isEditMode;
            set => this.SetPropertyValue(ref this.isEditMode, value);
        }

        private void ValidatePayoutLimit()
        {
            this.Validate(nameof(this.PayoutLimit));
        }

        private void SendAutomaticPrizePaymentEnabled()
        {
            this.messenger.Send(new ContestPaytableSelectionEnabledMessage(this.IsVisible));
            this.ValidatePayoutLimit();
        }

        private void OnContestPaytableSelectionChanged(ContestPaytableSelectionChangedMessage message)
        {
            this.AutomaticPrizePaymentEnabled = this.PaytableTemplateViewModel.SelectedKey != null;
        }

        public void Init(ContestSettingBean bean)
        {
            this.bean = bean;
            // Each time the bean raises this event, its current template list is pushed into the
            // template selector.
            bean.OnPaytableTemplatesLoaded += this.PaytableTemplatesLoaded;

            // OnLoad resolves the total-paid currency name from this list by wallet key.
            this.CurrencyCodes = ComboUtils.GetGuidItemViewModels(bean.CashTokenWalletCurrencyCodes);
            this.IsEditMode = bean.OperationType == OperationType.Edit;
        }

        public void SetDefault()
        {
            this.PayoutCurrencyCode = this.bean.DefaultWalletId;
        }

        public void OnLoad()
        {
            var contestSetting = this.bean.ContestSetting;
            this.AutomaticPrizePaymentEnabled = contestSetting.AutomaticPrizePayment;
            this.PaytableTemplateViewModel.SelectedKey = contestSetting.PaytableTemplateId;

            // A null limit means no limit; PayoutLimitEnabled then keeps whatever value it already
            // had.
            if (contestSetting.PayoutLimit != null)
            {
                this.PayoutLimitEnabled = true;
                this.PayoutLimit = contestSetting.PayoutLimit.Value.Value;
                this.PayoutCurrencyCode = contestSetting.PayoutLimit.Value.Wallet;
            }

            // A missing converted total yields a default Money whose amount is 0, so HasTotalPaid
            // becomes false. Example: 250 paid in wallet W gives TotalPaid 250, and the currency
            // is the name of W in CurrencyCodes, or null when W is not listed.
            var paid = contestSetting.ConvertedTotalPaid.GetValueOrDefault();
            this.HasTotalPaid = paid.Value > 0;
            if (this.hasTotalPaid)
            {
                this.TotalPaid = paid.Value;
                this.TotalPaidCurrency = this.CurrencyCodes.FirstOrDefault(code => code.Key.Equals(paid.Wallet))?.Value;
            }
        }

        public void SetReadOnly()
        {
            this.IsReadOnly = true;
            this.PaytableTemplateViewModel.IsReadOnly = true;
        }

        public void Save()
        {
            var contestSetting = this.bean.ContestSetting;
            // All three fields depend on visibility and automatic payment. Example: visible,
            // automatic payment on and limit off keeps the template id but saves a null limit.
            contestSetting.AutomaticPrizePayment = this.IsVisible && this.AutomaticPrizePaymentEnabled;
            contestSetting.PaytableTemplateId = this.IsVisible && this.AutomaticPrizePaymentEnabled ? this.PaytableTemplateViewModel.SelectedKey : null;
            contestSetting.PayoutLimit = (!this.IsVisible || !this.AutomaticPrizePaymentEnabled || !this.PayoutLimitEnabled) ? null : new Money(this.PayoutLimit, this.PayoutCurrencyCode);
        }


        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
            Justification = SuppressMessageJustifications.GeneratedCode)]
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // A hidden section never reports errors, whatever its values.
            if (!(this.IsVisible))
            {
                yield break;
            }

            // Only an exact zero is rejected, and only while both automatic payment and the limit
            // are on.
            if ((propertyName == nameof(PayoutLimit))
                && (this.AutomaticPrizePaymentEnabled && this.PayoutLimitEnabled && (this.PayoutLimit == 0)))
            {
                yield return new ValidationError("Value can't be empty");
            }
        }

        private void PaytableTemplatesLoaded(bool isLoaded)
        {
            this.PaytableTemplateViewModel.SetTemplates(this.bean.PaytableTemplates);
        }
    }
}
