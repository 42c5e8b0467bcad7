/*
 * Report period filter that also carries a wallet guid array.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWalletsRepPeriodFilter : TRepPeriodFilter
    {
        public TGuid[] wallets;
    }
}
