/*
 * Identifies a game by string id and type, with a caption and a face.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameClientAppearanceGameId : TBaseTransportObject
    {
        public string caption;
        public string face;
        public string id;
        public TGuid type;
    }
}
