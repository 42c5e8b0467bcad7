/*
 * Combines WaitingRandomBonusRepository with bonus settings data for the unseal flow. GetOptions
 * first fetches the random prize setting, then loads settings data and replaces Bean only when
 * that load reports IsLoaded. Until then Bean is a fresh BonusSettingsData for the server. Unseal
 * passes straight through to the repository.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards.Unseal
{
    internal class WaitingRandomBonusService
    {
        private readonly WaitingRandomBonusRepository repository;
        private readonly BonusSettingDataService bonusSettingDataService;

        public WaitingRandomBonusService(IServer server)
        {
            repository = new WaitingRandomBonusRepository(server);
            bonusSettingDataService = new BonusSettingDataService(server);
            Bean = new BonusSettingsData(server);
        }

        public BonusSettingsData Bean { get; private set; }

        public async Task<BLRandomPrizeBonusSetting> GetOptions(BLBaseGUID bonusId)
        {
            AsyncCallEventArgs result = await repository.GetOptions(bonusId);
            // Single throws unless exactly one object comes back, and Cast throws if it is not a
            // BLRandomPrizeBonusSetting.
            var randomPrize = result.Objects.Cast<BLRandomPrizeBonusSetting>().Single();

            CallResult<BonusSettingsData> settingsDataResult = await bonusSettingDataService.LoadBonusSettingsData();

            // On a failed load, Bean keeps its previous value and the options are still returned.
            if(settingsDataResult.IsLoaded)
            {
                Bean = settingsDataResult.Value;
            }

            return randomPrize;
        }

        public Task<AsyncCallEventArgs> Unseal(BLBaseGUID bonusId, int option)
        {
            return repository.Unseal(bonusId, option);
        }
    }
}
