/*
 * Sends fraud-check settings updates to the server. The server field comes from BaseRepository,
 * and the call returns a Task that callers can await instead of using a callback.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.IovationSettings
{
    internal class IovationSettingsRepository : BaseRepository
    {
        public IovationSettingsRepository(IServer server) : base(server)
        {
        }

        public Task<AsyncCallEventArgs> UpdateIovationSettings(BLIovationSettingsArgs args)
        {
            // The args are converted to their transport form here, at the moment of the call.
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.UPDATE_IOVATION_SETTINGS,
                 server,
                 new object[] {args.CreateTransport()},
                typeof(BLIovationSettings));
        }
    }
}
