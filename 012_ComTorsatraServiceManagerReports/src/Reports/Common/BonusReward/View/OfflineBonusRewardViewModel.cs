/*
 * View model for an offline prize reward, adding only the prize text to the base expiration and
 * lock data.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward.View
{
    internal class OfflineBonusRewardViewModel : BonusRewardViewModel
    {
        public OfflineBonusRewardViewModel(BLOfflineBonusReward bonusReward) : base(bonusReward)
        {
            Prize = bonusReward.Prize;
        }

        public string Prize { get; }
    }
}
