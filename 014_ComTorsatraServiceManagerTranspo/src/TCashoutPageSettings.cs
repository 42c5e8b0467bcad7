/*
 * Cashout page settings for one face. Each text block is an array of localized strings paired with
 * an enabled flag, such as introText with introTextEnabled, and those flags are false by default.
 * It also holds the payment methods, two data verification settings and a showComment flag.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCashoutPageSettings : TIdentifiableTransportObject
    {
        public TLocalizedString[]? bottomText;
        public bool bottomTextEnabled;
        public TDataVerification? dataVerification;
        public string? face;
        public TLocalizedString[]? introText;
        public bool introTextEnabled;
        public TLocalizedString[]? openingPopupMessage;
        public bool openingPopupMessageEnabled;
        public TPaymentSystemCashoutPagePaymentMethod[]? paymentMethods;
        public TLocalizedString[]? promptToVerifyData;
        public TDataVerification? regSettingsDataVerification;
        public bool showComment;
        public TLocalizedString[]? textAboveCashoutButton;
        public bool textAboveCashoutButtonEnabled;
    }
}
