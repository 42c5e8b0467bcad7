/*
 * Wraps one face's deposit page settings for editing. It builds child view models for the three
 * text blocks, the payment method list and the charge amounts. It applies pushed payment system
 * rows to its list. On save it collects every child's state back into the settings object it was
 * built from.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Page;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Page.View;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage.View
{
    internal class FaceDepositPageSettingsViewModel : BaseViewModel
    {
        private readonly DepositPageSettings settings;

        /// <summary>
        /// Placeholder constructor. Settings and all child view models stay null.
        /// </summary>
        public FaceDepositPageSettingsViewModel()
        {
        }

        public FaceDepositPageSettingsViewModel(DepositPageSettings settings, PaymentSystemSettingsService paymentSystemSettingsService, SessionContext context)
        {
            // Kept so GetDepositPageSettings can write edits back into the same object.
            this.settings = settings;

            Face = settings.Face;

            IntroText = new TextBlockViewModel(settings.IntroText, context);
            TextAboveButton = new TextBlockViewModel(settings.TextAboveButton, context);
            BottomText = new TextBlockViewModel(settings.BottomText, context);

            PaymentMethodListViewModel = new PaymentMethodListViewModel(settings.PaymentMethods, paymentSystemSettingsService, context);
            ChargeAmountViewModel = new ChargeAmountViewModel(settings.ChargeAmount, context);

            IsPromoOffersEnabled = settings.IsPromoOffersEnabled;
        }

        public string Face { get; }

        public TextBlockViewModel IntroText { get; }

        public PaymentMethodListViewModel PaymentMethodListViewModel { get; }

        public ChargeAmountViewModel ChargeAmountViewModel { get; }

        private bool isPromoOffersEnabled;

        public bool IsPromoOffersEnabled
        {
            get => isPromoOffersEnabled;
            set => SetPropertyValue(ref isPromoOffersEnabled, value);
        }

        public TextBlockViewModel TextAboveButton { get; }

        public TextBlockViewModel BottomText { get; }

        public void UpdatePaymentMethod(IEnumerable<BLPaymentSystemSettingsRow> reports)
        {
            foreach (var report in reports)
            {
                // A row counts as enabled for this face only when its Deposits list contains the
                // face name. Null Deposits means not enabled.
                PaymentMethodListViewModel.UpdatePaymentMethod(report, report.Deposits != null && report.Deposits.Contains(Face));
            }
        }

        /// <summary>
        /// Mutates and returns the loaded settings object rather than building a new one.
        /// </summary>
        public DepositPageSettings GetDepositPageSettings()
        {
            settings.PaymentMethods = PaymentMethodListViewModel.GetPaymentMethods();
            settings.IntroText = IntroText.GetTextBlock();
            settings.TextAboveButton = TextAboveButton.GetTextBlock();
            settings.BottomText = BottomText.GetTextBlock();
            settings.IsPromoOffersEnabled = IsPromoOffersEnabled;
            settings.ChargeAmount = ChargeAmountViewModel.GetChargeAmount();
            return settings;
        }
    }
}
