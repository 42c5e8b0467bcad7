/*
 * Wallet-and-period filter for comp point exchanges by faces, internal ids and type ids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCompPointsExchangeFilter : TWalletsRepPeriodFilter
    {
        public string[] faces;
        public TGuid[] internalId;
        public TGuid[] types;
    }
}
