/*
 * Variant of the transaction fee report row that lists the player first. It reuses the whole
 * transport conversion of BLTransactionFeeFromPlayers and changes only the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    /// <summary>
    /// Adds no data of its own; it only reorders the columns of the base row.
    /// </summary>
    [ClassVersion("1.3")]
    internal class BLTransactionFeeFromPlayersForPlayer : BLTransactionFeeFromPlayers
    {
        protected BLTransactionFeeFromPlayersForPlayer(TTransactionFee transport, IServer server) : base(transport, server)
        {
        }

        protected BLTransactionFeeFromPlayersForPlayer()
        {
        }

        public override string GetCaption()
        {
            return "Transaction Fees from Players";
        }

        /// <summary>
        /// Same column order as the base class, but with Player placed before all the others.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(Player),
                nameof(PaymentSystem),
                nameof(OperationType),
                nameof(CurrencyCode),
                nameof(DepositAmount),
                nameof(FlatFee),
                nameof(PercentFee),
                nameof(MinFee),
                nameof(MaxFee)
            };
        }
    }
}
