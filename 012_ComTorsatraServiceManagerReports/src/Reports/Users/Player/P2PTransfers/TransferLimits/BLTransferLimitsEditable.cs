/*
 * Holds an editable copy of transfer limits and converts it back into a TTransferLimits transport.
 * The constructor reads a transport object, keeps the wallet GUID privately and exposes only its
 * currency code through Wallet. CreateTransport writes the edited values back together with that
 * kept GUID. Wallet and walletId are read-only, so an edit can change amounts, counts and flags
 * but not the wallet.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.TransferLimits
{
    internal class BLTransferLimitsEditable : ITransportable<TTransferLimits>
    {
        #region Properties

        public int LimitPeriodDays { get; set; }

        public Money MaxSingleTransfer { get; set; }

        public Money TranfersLimitForPeriod { get; set; }

        public int TranfersNumberLimitForPeriod { get; set; }

        /// <summary>
        /// Currency code for display, not the wallet ID; CreateTransport ignores it and sends
        /// walletId instead.
        /// </summary>
        public string Wallet { get; }

        public bool Enabled { get; set; }

        public bool SameWalletOnly { get; set; }

        #endregion

        #region ITransportable methods

        public TTransferLimits CreateTransport()
        {
            return new TTransferLimits
            {
                limitPeriodDays = this.LimitPeriodDays,
                maxSingleTransfer = TLConverter.PrepareMoney(this.MaxSingleTransfer),
                transfersLimitForPeriod = TLConverter.PrepareMoney(this.TranfersLimitForPeriod),
                transfersNumberLimitForPeriod = this.TranfersNumberLimitForPeriod,
                wallet = TLConverter.PrepareGuid(this.walletId),
                enabled = this.Enabled,
                sameWalletOnly = this.SameWalletOnly
            };
        }

        #endregion

        #region Constructors

        protected BLTransferLimitsEditable(TTransferLimits transport, IServer server)
        {
            this.LimitPeriodDays = transport.limitPeriodDays;
            this.MaxSingleTransfer = TLConverter.GetMoney(transport.maxSingleTransfer);
            this.TranfersLimitForPeriod = TLConverter.GetMoney(transport.transfersLimitForPeriod);
            this.TranfersNumberLimitForPeriod = transport.transfersNumberLimitForPeriod;
            this.walletId = transport.wallet.GetBaseGUID();
            this.Wallet = SessionDataCache.Instance[server].GetWalletCurrencyCode(this.walletId);
            this.Enabled = transport.enabled;
            this.SameWalletOnly = transport.sameWalletOnly;
        }

        #endregion

        #region Private

        private readonly BLBaseGUID walletId;

        #endregion
    }
}
