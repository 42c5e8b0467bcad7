using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions
{
    /// <summary>
    /// Shows the bonuses of a manual bonus read-only, one reward dialog after another.
    /// </summary>
    internal class ViewManualBonusActionLogic
    {
        private readonly IServer server;

        public ViewManualBonusActionLogic(IServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Async void, so failures are reported here; nothing is shown if the bonus data does not
        /// load.
        /// </summary>
        public async void Call(IReadOnlyList<BLBaseBonusSetting> bonusSettings)
        {
            try
            {
                var result = await new BonusSettingDataService(server).LoadBonusSettingsData();
                if (!result.IsLoaded)
                {
                    return;
                }

                foreach (BLBaseBonusSetting bonusSetting in bonusSettings)
                {
                    new PromoRewardsActionLogic(bonusSetting, result.Value, new[] { bonusSetting.BonusType }, server, OperationType.View).Call(null);
                }
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }
    }
}
