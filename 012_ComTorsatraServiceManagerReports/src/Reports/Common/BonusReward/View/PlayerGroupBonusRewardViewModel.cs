/*
 * Base view model for group rewards. It copies the group's name and status once at construction,
 * so the reward's PlayerGroupName must already be assigned, as the group reward constructors
 * ensure.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward.View
{
    internal abstract class PlayerGroupBonusRewardViewModel : BonusRewardViewModel
    {
        protected PlayerGroupBonusRewardViewModel(PlayerGroupBonusReward bonusReward) : base(bonusReward)
        {
            BLPlayerGroupName playerGroupName = bonusReward.PlayerGroupName;

            Name = playerGroupName.Name;
            Status = playerGroupName.Status;
        }

        public string Name { get; }
        public PlayerGroupStatus Status { get; }
    }
}
