/*
 * One news type: a code, its content formats and link types, and a user access area.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TNewsType : TBaseTransportObject
    {
        public TGuid code;
        public TGuid[] contentFormats;
        public TGuid[] linkTypes;
        public TGuid userAccessArea;
    }
}
