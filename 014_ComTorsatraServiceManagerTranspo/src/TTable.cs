/*
 * Table layout made of a header, body rows and a footer.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTable: TBaseTransportObject
    {
        public TRows body;
        public TFooter footer;
        public THeader header;
    }
}
