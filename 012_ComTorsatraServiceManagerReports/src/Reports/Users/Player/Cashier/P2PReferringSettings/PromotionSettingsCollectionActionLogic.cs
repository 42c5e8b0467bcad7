/*
 * Drives the P2P promotion settings screen as a set. It builds one PromotionSettingsActionLogic
 * per bean, all sharing one BonusSettingsData and one filtered list of bonus types, and binds each
 * promotion in order. It then loads the bonus settings data once, hands it to every logic and
 * reports the outcome through AfterLoadData. Save pushes each bean back into its promotion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.CommManagers;
using IServer = Com.Torsatra.ServiceManager.BizLogic.IServer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    internal class PromotionSettingsCollectionActionLogic
    {
        private readonly IList<PromotionSettingsActionLogic> actionLogics;
        private readonly BonusSettingDataService bonusSettingDataService;
        public Action<bool> AfterLoadData;

        public PromotionSettingsCollectionActionLogic(
            ICollection<PromotionSettingBean> beans,
            IReadOnlyList<BLBaseGUID> promoBonusTypes,
            IServer server)
        {
            // Bonus types are filtered by enabled features once, and the same list is given to
            // every promotion.
            var availablePromoBonusTypes = new AvailablePromoBonusTypesBuilder(server)
                .FilterPromoBonusTypesByFeatures(promoBonusTypes);
            var bonusSettingsData = new BonusSettingsData(server);
            actionLogics = new List<PromotionSettingsActionLogic>(beans.Count);

            foreach (var bean in beans)
            {
                bean.ReferredBonusesSettings.BonusSettingsData = bonusSettingsData;
                bean.ReferrerBonusesSettings.BonusSettingsData = bonusSettingsData;
                actionLogics.Add(
                    new PromotionSettingsActionLogic(
                        bean,
                        availablePromoBonusTypes,
                        server));
            }
            bonusSettingDataService = new BonusSettingDataService(server);
        }

        public async void Call(IReadOnlyList<BLBaseP2PPromotionSetting> promotionSettings)
        {
            var previousPromotionTypes = new List<BLBaseGUID>();
            // Promotions and action logics are paired by position, so promotionSettings may not be
            // longer than the bean collection. Example: the third promotion is given the types of
            // the first two.
            for (var i = 0; i < promotionSettings.Count; i++)
            {
                actionLogics[i].Clear();
                actionLogics[i].Call(promotionSettings[i], previousPromotionTypes);
                previousPromotionTypes.Add(promotionSettings[i].PromoType);
            }

            await LoadBonusSettingData();
        }

        private async Task LoadBonusSettingData()
        {
            CallResult<BonusSettingsData> bonusSettingsData = await bonusSettingDataService.LoadBonusSettingsData();
            // On failure no logic gets LoadingCompleted, so beans keep only what Call set;
            // AfterLoadData still receives false.
            if (bonusSettingsData.IsLoaded)
            {
                foreach (PromotionSettingsActionLogic bean in actionLogics)
                    bean.LoadingCompleted(true, bonusSettingsData.Value);
            }
            AfterLoadData?.Invoke(bonusSettingsData.IsLoaded);
        }

        public void Save()
        {
            // Each logic writes into the promotion it was last bound to by Call.
            foreach (var actionLogic in actionLogics)
            {
                actionLogic.Save();
            }
        }
    }
}
