/*
 * View model for an exclude-from-group reward, with group name and status supplied by its base.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward.View
{
    internal class ExcludeFromGroupBonusRewardViewModel : PlayerGroupBonusRewardViewModel
    {
        public ExcludeFromGroupBonusRewardViewModel(BLExcludeFromGroupBonusReward bonusReward) : base(bonusReward)
        {
        }
    }
}
