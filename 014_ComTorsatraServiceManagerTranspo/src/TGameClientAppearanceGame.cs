/*
 * Describes one game for client appearance: a string id, name, image, category and type, a
 * nullable enabled flag, a reference id and a remote system name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameClientAppearanceGame : TBaseTransportObject
    {
        public TGuid category;
        public bool? enabled;
        public string id;
        public byte[] image;
        public string name;
        public TGuid referenceId;
        public string remoteSystemName;
        public TGuid type;
    }
}
