/*
 * Message carrying the bonus setting of an instant prize that changed; unlike InstantPrize, it
 * accepts a null setting.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.InstantPrizes.View
{
    internal class InstantPrizeChangedMessage
    {
        public InstantPrizeChangedMessage(BLBaseBonusSetting bonusSetting)
        {
            BonusSetting = bonusSetting;
        }

        public BLBaseBonusSetting BonusSetting { get; }
    }
}
