/*
 * Deposit page settings for one face: each localized text array or preset list has a matching
 * enabled flag, such as bottomText with bottomTextEnabled, false by default. paymentMethods is
 * typed as the base TBaseDepositPagePaymentMethod, so its entries can be any subclass.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDepositPageSettings : TIdentifiableTransportObject
    {
        public TDepositPageAmountPreset[]? addAmountPresets;
        public bool addAmountPresetsEnabled;
        public TLocalizedString[]? bottomText;
        public bool bottomTextEnabled;
        public TCurrencyMoney[]? defaultAmount;
        public bool defaultAmountEnabled;
        public string? face;
        public TLocalizedString[]? introText;
        public bool introTextEnabled;
        public TBaseDepositPagePaymentMethod[]? paymentMethods;
        public bool promoOffersEnabled;
        public TLocalizedString[]? textAboveDepositButton;
        public bool textAboveDepositButtonEnabled;
    }
}
