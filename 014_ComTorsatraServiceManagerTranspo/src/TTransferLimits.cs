/*
 * Holds the transfer limits for one player and wallet: a single-transfer maximum, a total amount
 * and a count per limitPeriodDays, a same-wallet restriction and an enabled flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTransferLimits : TBaseTransportObject
    {
        public bool enabled;
        public int limitPeriodDays;
        public TMoney maxSingleTransfer;
        public TPlayer player;
        public bool sameWalletOnly;
        public TMoney transfersLimitForPeriod;
        public int transfersNumberLimitForPeriod;
        public TGuid wallet;
    }
}
