/*
 * Turns a payment system's settings from a transport object into an editable business object and
 * back. The constructor resolves the display name, currencies, face settings, payment means limits
 * and email template info. CreateTransport then sends back the id, logo, face list and editable
 * values. The email template type ids come from the session data cache for the server and key the
 * template dictionary in both directions. The constructor must set them, and the support flags,
 * before it builds that dictionary.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings
{
    internal class BLPaymentSystemSettings : ITransportable<TPaymentSystemSettings>
    {
        protected BLPaymentSystemSettings(TPaymentSystemSettings transport, IServer server)
        {
            PaymentSystemId = TLConverterBase.GetBaseGUID(transport.paymentSystemGuid);
            Logo = transport.logoData;
            // A missing custom name falls back to the type name, for example an empty customName
            // with typeName "Bank transfer" gives "Bank transfer".
            PaymentSystemName = string.IsNullOrEmpty(transport.customName)
                ? transport.typeName
                : transport.customName;
            PaymentSystemTypeName = transport.typeName;
            availableCurrencies = transport.availableCurrencies.Create();
            EnabledCurrencies = transport.enabledCurrencies.Create();
            Enabled = transport.enabled;
            DepositsAreSupported = transport.depositsAreSupported;
            WithdrawalsAreSupported = transport.withdrawalsAreSupported;
            // Capacity matches the transported array, and each face setting is converted with the
            // same server.
            FaceSettingsList = new List<BLPaymentSystemFaceSettings>(transport.faceSettingsList.Length);
            foreach (TPaymentSystemFaceSettings item in transport.faceSettingsList)
            {
                FaceSettingsList.Add(new BLPaymentSystemFaceSettings(item, server));
            }
            // The transport carries the negative flag, so it is inverted here.
            FailedDepositEmailTemplatesAreSupported = !transport.failedDepositEmailTemplatesAreNotSupported;
            BLEmailTemplateTypes types = SessionDataCache.Instance[server].Constants.EmailTemplateTypes;
            playerDepositApprovedTemplateType = types.PlayerDepositApproved;
            playerDepositFailedTemplateType = types.PlayerDepositFailed;
            // Limits stay null when the transport has none, and CreateTransport then leaves them
            // out too.
            if (transport.paymentMeansLimits != null)
            {
                PaymentMeansLimits = new BLPaymentMeansLimits(transport.paymentMeansLimits);
            }

            // Must run after DepositsAreSupported, FailedDepositEmailTemplatesAreSupported and
            // both template type ids are set, because GetPaymentSystemTemplatesInfo reads all of
            // them.
            PaymentSystemTemplatesInfos = GetPaymentSystemTemplatesInfo(transport);
            CashoutRequiresDeposit = transport.cashoutRequiresDeposit;
        }

        public BLBaseGUID PaymentSystemId { get; }

        public byte[] Logo { get; set; }

        public string PaymentSystemName { get; set; }

        public string PaymentSystemTypeName { get; }

        public BLPaymentMeansLimits PaymentMeansLimits { get; set; }

        public bool Enabled { get; set; }

        /// <summary>
        /// Wraps the list in a read-only view on each call, so callers cannot add or remove
        /// available currencies.
        /// </summary>
        public ICollection<CurrencyCode> AvailableCurrencies => availableCurrencies.AsReadOnly();

        public ICollection<CurrencyCode> EnabledCurrencies { get; set; }

        public bool DepositsAreSupported { get; }

        public bool WithdrawalsAreSupported { get; }

        public List<BLPaymentSystemFaceSettings> FaceSettingsList { get; }

        public bool FailedDepositEmailTemplatesAreSupported { get; }

        public IDictionary<BLBaseGUID, BLPaymentSystemTemplatesInfo> PaymentSystemTemplatesInfos { get; }

        public bool CashoutRequiresDeposit { get; set; }

        /// <summary>
        /// Read-only values such as the type name, available currencies and support flags are not
        /// written. PaymentSystemName goes out as customName, so a system that had no custom name
        /// sends its type name here.
        /// </summary>
        public TPaymentSystemSettings CreateTransport()
        {
            TPaymentSystemSettings transport = new TPaymentSystemSettings
            {
                paymentSystemGuid = TLConverter.PrepareGuid(PaymentSystemId),
                logoData = Logo,
                customName = TLConverter.PrepareString(PaymentSystemName),
                enabled = Enabled,
                enabledCurrencies = EnabledCurrencies.ConvertToTransport(),
                faceSettingsList = TLConverter.PrepareBizObjectListToTransportArray<TPaymentSystemFaceSettings, BLPaymentSystemFaceSettings>(FaceSettingsList),
                cashoutRequiresDeposit = CashoutRequiresDeposit
            };

            // Each email template is sent only if its type is in the dictionary. For example, with
            // deposits supported but failed-deposit templates unsupported, only the approved
            // template is set.
            if (!CollectionUtils.IsEmpty(PaymentSystemTemplatesInfos))
            {
                if (PaymentSystemTemplatesInfos.ContainsKey(playerDepositApprovedTemplateType))
                {
                    transport.playerDepositApprovedEmailTemplate = PaymentSystemTemplatesInfos[playerDepositApprovedTemplateType].CreateTransport();
                }

                if (PaymentSystemTemplatesInfos.ContainsKey(playerDepositFailedTemplateType))
                {
                    transport.playerDepositFailedEmailTemplate = PaymentSystemTemplatesInfos[playerDepositFailedTemplateType].CreateTransport();
                }
            }

            if (PaymentMeansLimits != null)
            {
                transport.paymentMeansLimits = PaymentMeansLimits.CreateTransport();
            }

            return transport;
        }


        /// <summary>
        /// Builds the dictionary in steps: it returns empty when deposits are unsupported,
        /// otherwise adds the approved-deposit entry, then adds the failed-deposit entry only when
        /// that is supported.
        /// </summary>
        private IDictionary<BLBaseGUID, BLPaymentSystemTemplatesInfo> GetPaymentSystemTemplatesInfo(TPaymentSystemSettings transport)
        {
            IDictionary<BLBaseGUID, BLPaymentSystemTemplatesInfo> infos =
                new Dictionary<BLBaseGUID, BLPaymentSystemTemplatesInfo>();
            if (!DepositsAreSupported)
            {
                return infos;
            }

            infos.Add(playerDepositApprovedTemplateType, new BLPaymentSystemTemplatesInfo(
                transport.playerDepositApprovedEmailTemplate,
                transport.playerDepositApprovedEmailTemplatesList,
                transport.playerDepositApprovedDefaultEmailTemplate,
                "Player deposit approved")
            );

            if (!FailedDepositEmailTemplatesAreSupported)
            {
                return infos;
            }

            infos.Add(playerDepositFailedTemplateType, new BLPaymentSystemTemplatesInfo(
                transport.playerDepositFailedEmailTemplate,
                transport.playerDepositFailedEmailTemplatesList,
                transport.playerDepositFailedDefaultEmailTemplate,
                "Player deposit failed")
            );

            return infos;
        }

        private readonly BLBaseGUID playerDepositApprovedTemplateType;

        private readonly BLBaseGUID playerDepositFailedTemplateType;

        private readonly List<CurrencyCode> availableCurrencies;
    }
}
