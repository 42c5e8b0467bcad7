/*
 * Base filter carrying a single wallet guid, which the suspicious players filter extends.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWalletFilter : TBaseFilter
    {
        public TGuid wallet;
    }
}
