/*
 * Fetches and stores bonus reward settings through two service calls. GetBonusSettings calls
 * GET_BONUS_REWARD_SETTINGS with BonusRewardTransportConverter as the result type and then unwraps
 * each converter into its BonusRewardSettings. Save turns the settings into a transport message
 * and sends it with SET_BONUS_REWARD_SETTINGS.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse.Transport;
using static Com.Torsatra.ServiceManager.CommManagers.MethodIdCM;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse {
    internal class BonusAbuseRepository : BaseRepository {
        public BonusAbuseRepository(IServer server) : base(server) {
        }

        public async Task<AsyncCallEventArgs> GetBonusSettings() {
            var result = await SimplifiedServiceCall.AsyncCallTask(GET_BONUS_REWARD_SETTINGS, server, typeof(BonusRewardTransportConverter));
            // A call that did not load is passed back as it is, so callers can still test
            // IsLoaded.
            if (!result.IsLoaded) {
                return result;
            }

            // Replaces the converters with their settings but keeps the changed objects and the
            // total record count of the original result.
            var objects = result.Objects.Cast<BonusRewardTransportConverter>().Select(converter => converter.BonusRewardSettings).ToList();
            return new AsyncCallEventArgs(objects, result.ChangedObjects, result.TotalRecords);
        }

        public async Task<AsyncCallEventArgs> Save(BonusRewardSettings gameSettings) {
            return await SimplifiedServiceCall.AsyncCallTask(SET_BONUS_REWARD_SETTINGS, server, new object[] { BonusRewardTransportConverter.CreateTransport(gameSettings, server) }, typeof(BonusRewardSettings));
        }
    }
}
