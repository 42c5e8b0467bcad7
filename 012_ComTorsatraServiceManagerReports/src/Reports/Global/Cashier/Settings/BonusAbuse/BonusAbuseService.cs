/*
 * Wraps the repository for callers that want typed results. A load gives at most one
 * BonusRewardSettings, and a successful save reloads the current report so that it shows the new
 * values.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse {
    internal class BonusAbuseService {
        private readonly BonusAbuseRepository bonusRepository;

        private readonly IReportContext reportContext;
        

        public BonusAbuseService(IServer server, IReportContext reportContext) {
            this.reportContext = reportContext;
            bonusRepository = new BonusAbuseRepository(server);
        }

        public async Task<CallResult<BonusRewardSettings>> GetBonusSettings() {
            var callResult = await bonusRepository.GetBonusSettings();
            // SingleOrDefault gives null when nothing came back and throws if more than one object
            // did. A call that did not load gives CallResult.Empty.
            return callResult.IsLoaded
                ? new CallResult<BonusRewardSettings>(callResult.Objects.Cast<BonusRewardSettings>().SingleOrDefault())
                : CallResult<BonusRewardSettings>.Empty;
        }

        public async Task<bool> Save(BonusRewardSettings gameSettings) {
            var wasSaved = (await bonusRepository.Save(gameSettings)).IsLoaded;
            if (wasSaved) {
                // With a null context the save still counts, but no report is reloaded.
                reportContext?.ReloadReport();
            }
            return wasSaved;
        }
    }
}
