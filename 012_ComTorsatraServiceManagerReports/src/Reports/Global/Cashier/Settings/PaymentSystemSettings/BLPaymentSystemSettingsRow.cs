/*
 * Maps one row of the payment system settings report from its transport form. The properties
 * marked CommonCategory are labelled for display and put in order by GetOrderProperties.
 * PaymentMethodListViewModel.UpdatePaymentMethod reads PaymentSystemId and IsEnabled, together
 * with Icon and PaymentSystemName.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings
{
    [ClassVersion("1.4")]
    internal class BLPaymentSystemSettingsRow : BLReportBase
    {
        protected BLPaymentSystemSettingsRow()
        {
        }

        protected BLPaymentSystemSettingsRow(TPaymentSystemSettingsReportRow transport, IServer server) : base(transport, server)
        {
            this.PaymentSystemId = TLConverterBase.GetBaseGUID(transport.paymentSystemGuid);
            this.Icon = transport.logoData;
            // An empty custom name falls back to the type name.
            this.PaymentSystemName = string.IsNullOrEmpty(transport.customName)
                ? transport.typeName
                : transport.customName;
            this.PaymentSystemTypeName = transport.typeName;
            // Currency codes are reduced to their string values.
            this.Currencies = transport.enabledCurrencies.Create().Select(code => code.Value).ToList();
            // Deposits stays null when deposits are unsupported, while a supported system with no
            // face list gets an empty array, so null and empty mean different things. Cashouts
            // follows the same rule.
            if (transport.depositsAreSupported)
            {
                this.Deposits = transport.depositsEnabledOnFaces ?? System.Array.Empty<string>();
            }


            if (transport.cashoutsAreSupported)
            {
                this.Cashouts = transport.cashoutsEnabledOnFaces ?? System.Array.Empty<string>();
            }

            this.IsEnabled = transport.enabled;
        }

        #region Category="Common"
        [CommonCategory]
        [DisplayText("Icon")]
        public byte[]? Icon { get; }

        [CommonCategory]
        [DisplayText("Payment system")]
        public string? PaymentSystemName { get; }

        [CommonCategory]
        [DisplayText("Currencies")]
        public IReadOnlyList<string>? Currencies { get; }

        [CommonCategory]
        [DisplayText("Deposits")]
        public IReadOnlyList<string>? Deposits { get; }

        [CommonCategory]
        [DisplayText("Cashouts")]
        public IReadOnlyList<string>? Cashouts { get; }
        #endregion

        /// <summary>
        /// Key used to match this row to a payment method item.
        /// </summary>
        public BLBaseGUID PaymentSystemId { get; }

        public string? PaymentSystemTypeName { get; }

        public bool IsEnabled { get; }

        #region Overrides BLBase
        /// <summary>
        /// Fixed caption for the report, independent of row data.
        /// </summary>
        public override string GetCaption()
        {
            return "Payment System Settings";
        }
        #endregion

        /// <summary>
        /// Display order of the labelled properties: icon, name, currencies, deposits, cashouts.
        /// </summary>
        public override string[] GetOrderProperties() => new[]
        {
            nameof(Icon),
            nameof(PaymentSystemName),
            nameof(Currencies),
            nameof(Deposits),
            nameof(Cashouts)
        };
    }
}
