/*
 * Administrator account record: login, first and last names, email, IP address, password string, a
 * faces array and a TGuid status.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAdmin : TIdentifiableTransportObject
    {
        public string email;

        public string[] faces;

        public string firstName;

        public string ipAddress;

        public string lastName;

        public string loginName;

        public string password;

        public TGuid status;
    }
}
