/*
 * Full settings for one payment system: type name and custom name, logo, enabled flag, available
 * and enabled currencies, per-face settings, payment means limits, and support flags for deposits
 * and withdrawals.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPaymentSystemSettings : TBaseTransportObject
    {
        public TCurrencyCode[]? availableCurrencies;
        public bool cashoutRequiresDeposit;
        public string? customName;
        public bool depositsAreSupported;
        public bool enabled;
        public TCurrencyCode[]? enabledCurrencies;
        public TPaymentSystemFaceSettings[]? faceSettingsList;
        public bool failedDepositEmailTemplatesAreNotSupported;
        public byte[]? logoData;
        public TPaymentMeansLimits? paymentMeansLimits;
        public TGuid? paymentSystemGuid;
        /// <summary>
        /// Approved-deposit and failed-deposit email templates each come as three fields: a chosen
        /// GUID, a default GUID and a list of named templates.
        /// </summary>
        public TGuid? playerDepositApprovedDefaultEmailTemplate;
        public TGuid? playerDepositApprovedEmailTemplate;
        public TNamedEmailTemplate[]? playerDepositApprovedEmailTemplatesList;
        public TGuid? playerDepositFailedDefaultEmailTemplate;
        public TGuid? playerDepositFailedEmailTemplate;
        public TNamedEmailTemplate[]? playerDepositFailedEmailTemplatesList;
        public string? typeName;
        public bool withdrawalsAreSupported;
    }

}
