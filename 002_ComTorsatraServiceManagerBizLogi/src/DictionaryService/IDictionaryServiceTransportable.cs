/*
 * Lets request arguments turn themselves into a TEntityItemArgs transport object.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic.DictionaryService
{
    public interface IDictionaryServiceTransportable
    {
        TEntityItemArgs CreateTransport();
    }
}
