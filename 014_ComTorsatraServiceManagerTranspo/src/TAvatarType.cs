/*
 * Holds integer codes that distinguish custom, standard and system avatars.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAvatarType: TBaseTransportObject
    {
        public int CUSTOM;
        public int STANDARD;
        public int SYSTEM;
    }
}
