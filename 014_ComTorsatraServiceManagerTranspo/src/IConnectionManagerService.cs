/*
 * Declares asynchronous session operations: login takes credentials and a user agent, while
 * getFeatures, logout and sessionTouch take a session id string.
 */
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public interface IConnectionManagerService
	{
		Task dummyOp();
		Task<TFeaturesConfig> getFeatures(string sessionId);

		Task<TAdminLogin> login(string loginName, string password, string userAgent);

		Task logout(string sessionId);

		Task sessionTouch(string sessionId);
	}
}
