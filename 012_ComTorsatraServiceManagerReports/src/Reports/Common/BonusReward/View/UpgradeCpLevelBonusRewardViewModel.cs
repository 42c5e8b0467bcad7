/*
 * View model for a level-change reward, exposing only the target level name next to the base
 * expiration and lock data.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward.View
{
    internal class UpgradeCpLevelBonusRewardViewModel : BonusRewardViewModel
    {
        public UpgradeCpLevelBonusRewardViewModel(BLUpgradeCpLevelBonusReward bonusReward) : base(bonusReward)
        {
            LevelName = bonusReward.LevelName;
        }

        public string LevelName { get; }
    }
}
