/*
 * Groups found users under the searchMask that matched them, with a single flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TFoundUsersList : TBaseTransportObject
    {
        public string searchMask;
        public bool single;
        public TFoundUser[] users;
    }
}
