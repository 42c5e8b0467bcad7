/*
 * View model for a random prize reward, adding only its name to the base expiration and lock data.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward.View
{
    internal class RandomBonusRewardViewModel : BonusRewardViewModel
    {
        public RandomBonusRewardViewModel(BLRandomBonusReward bonusReward) : base(bonusReward)
        {
            Name = bonusReward.Name;
        }
        
        public string Name { get; }
    }
}
