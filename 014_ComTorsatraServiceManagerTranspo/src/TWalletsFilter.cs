/*
 * Base filter carrying a wallet guid array, extended by the poker table, prepaid card and mailing
 * list filters.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWalletsFilter : TBaseFilter
    {
        public TGuid[] wallets;
    }
}
