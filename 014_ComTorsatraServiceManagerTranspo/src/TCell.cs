/*
 * Base cell holding a content string, which the action, amount, balance, caption and cards cells
 * extend.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCell : TBaseTransportObject
    {
        public string content;
    }
}
