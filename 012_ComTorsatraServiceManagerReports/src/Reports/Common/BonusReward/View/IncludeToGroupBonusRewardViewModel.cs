/*
 * View model for an include-to-group reward, with group name and status supplied by its base.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward.View
{
    internal class IncludeToGroupBonusRewardViewModel : PlayerGroupBonusRewardViewModel
    {
        public IncludeToGroupBonusRewardViewModel(BLIncludeToGroupBonusReward bonusReward) : base(bonusReward)
        {
        }
    }
}
