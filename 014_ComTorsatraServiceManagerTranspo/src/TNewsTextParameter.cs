/*
 * A text tag paired with its description.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TNewsTextParameter : TIdentifiableTransportObject
    {
        public string description;
        public string tag;
    }
}
