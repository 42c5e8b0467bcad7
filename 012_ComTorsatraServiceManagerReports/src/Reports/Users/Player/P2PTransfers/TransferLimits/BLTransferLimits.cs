/*
 * Shows one set of peer-to-peer transfer limits as a read-only report row. The constructor copies
 * the counts, money amounts and flags from a TTransferLimits transport. It also looks up the
 * currency code of the transport's wallet in the per-server session cache. All properties are
 * get-only, so they are set once there and cannot change afterwards. The Currency column is tied
 * to the multiple general wallets feature key.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.TransferLimits
{
    [ClassVersion("1.3")]
    internal class BLTransferLimits : BLReportBase
    {
        #region Properties

        [CommonCategory]
        [DisplayText("Limit period, days")]
        public int LimitPeriodDays { get; }

        [CommonCategory]
        [DisplayText("Max single transfer limit")]
        public Money MaxSingleTransfer { get; }

        [CommonCategory]
        [DisplayText("Transfers amount limit")]
        public Money TranfersLimitForPeriod { get; }

        [CommonCategory]
        [DisplayText("Transfers number limit")]
        public int TranfersNumberLimitForPeriod { get; }

        [CommonCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public string Currency { get; }

        [CommonCategory]
        [DisplayText("State")]
        public bool Enabled { get; }

        [CommonCategory]
        [DisplayText("Wallet limit")]
        public bool SameWalletOnly { get; }

        #endregion

        #region Overrides

        public override string GetCaption()
        {
            return "Common P2P Transfer Limits";
        }

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "Currency", "Enabled", "SameWalletOnly", "MaxSingleTransfer", "TranfersNumberLimitForPeriod",
                "TranfersLimitForPeriod", "LimitPeriodDays"
            };
        }

        #endregion

        #region Constructors

        protected BLTransferLimits(TTransferLimits transport, IServer server)
            : base(server)
        {
            this.LimitPeriodDays = transport.limitPeriodDays;
            this.MaxSingleTransfer = TLConverter.GetMoney(transport.maxSingleTransfer);
            this.TranfersLimitForPeriod = TLConverter.GetMoney(transport.transfersLimitForPeriod);
            this.TranfersNumberLimitForPeriod = transport.transfersNumberLimitForPeriod;
            // The wallet GUID is wrapped in a BLBaseGUID and resolved to a currency code through
            // this server's cache; the GUID itself is not kept.
            this.Currency = SessionDataCache.Instance[server].GetWalletCurrencyCode(new BLBaseGUID(transport.wallet));
            this.Enabled = transport.enabled;
            this.SameWalletOnly = transport.sameWalletOnly;
        }

        #endregion

        /// <summary>
        /// Leaves every property at its default value, so counts read zero and flags read false.
        /// </summary>
        protected BLTransferLimits()
        {
        }
    }
}
