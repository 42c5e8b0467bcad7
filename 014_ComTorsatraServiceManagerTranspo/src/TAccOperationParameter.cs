/*
 * Name and value string pair, one element of TAccOperation.parameters.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccOperationParameter : TBaseTransportObject
    {
        public string name;

        public string value;
    }
}
