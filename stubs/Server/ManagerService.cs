// Stand-in for the platform's server: the report service ("manager"). It answers the call the
// client makes after its login, getSessionData, with the session data of the data file.
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace StandIn.Server
{
    public class ManagerService
    {
        private readonly ServerData data;

        public ManagerService(ServerData data)
        {
            this.data = data;
        }

        public Task<TReturnObjects> getSessionData(string sessionId) =>
            Task.FromResult(new TReturnObjects { objectList = new TBaseTransportObject[] { data.sessionData } });
    }
}
