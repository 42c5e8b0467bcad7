// Stand-in for the platform's server: the "connect" service (login, logout, sessionTouch,
// getFeatures). Session ids are checked by JsonRpcHttpServer before these methods run.
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace StandIn.Server
{
    public class ConnectService : IConnectionManagerService
    {
        private readonly ServerData data;
        private readonly Sessions sessions;

        public ConnectService(ServerData data, Sessions sessions)
        {
            this.data = data;
            this.sessions = sessions;
        }

        public Task dummyOp() => Task.CompletedTask;

        public Task<TFeaturesConfig> getFeatures(string sessionId) =>
            Task.FromResult(new TFeaturesConfig { features = data.features });

        public Task<TAdminLogin> login(string loginName, string password, string userAgent)
        {
            var admin = data.admins.FirstOrDefault(a => a.loginName == loginName);
            if (admin == null || admin.password != password)
                throw new ServerLogicException("BAD_LOGIN", "Invalid login name or password");

            return Task.FromResult(new TAdminLogin
            {
                adminId = new TGuid { value = admin.adminId },
                loginName = admin.loginName,
                faces = admin.faces,
                permissions = admin.permissions,
                sessionId = sessions.Open(admin, data.sessionTimeout),
                sessionTimeout = data.sessionTimeout
            });
        }

        public Task logout(string sessionId)
        {
            sessions.Close(sessionId);
            return Task.CompletedTask;
        }

        public Task sessionTouch(string sessionId) => Task.CompletedTask;
    }
}
