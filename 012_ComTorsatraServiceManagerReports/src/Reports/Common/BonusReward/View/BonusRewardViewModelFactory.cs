/*
 * Chooses the view model class for a bonus reward by its runtime type, the WPF counterpart to the
 * row formatter selection in BonusRewardFormatter. Only the money view model receives the caller's
 * format provider, for its amount; the others use the date provider set up in their base. Null
 * input throws ArgumentNullException, and a reward class with no branch throws
 * ArgumentOutOfRangeException. Every reward class that BonusRewardTransportConverter creates has a
 * matching case here.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward.View
{
    internal static class BonusRewardViewModelFactory
    {
        public static BonusRewardViewModel Create(BLBonusReward bonusReward, IFormatProvider formatProvider)
        {
            if (bonusReward == null)
            {
                throw new ArgumentNullException("bonusReward");
            }

            // Exclude and include rewards get separate view model classes, although both only
            // expose the group name and status.
            if (bonusReward is BLExcludeFromGroupBonusReward excludeFromGroupBonusReward)
            {
                return new ExcludeFromGroupBonusRewardViewModel(excludeFromGroupBonusReward);
            }

            if (bonusReward is BLIncludeToGroupBonusReward includeToGroupBonusReward)
            {
                return new IncludeToGroupBonusRewardViewModel(includeToGroupBonusReward);
            }

            if (bonusReward is BLMoneyBonusReward moneyBonusReward)
            {
                return new MoneyBonusRewardViewModel(moneyBonusReward, formatProvider);
            }

            if (bonusReward is BLOfflineBonusReward offlineBonusReward)
            {
                return new OfflineBonusRewardViewModel(offlineBonusReward);
            }

            if (bonusReward is BLTicketToSpecificTournamentBonusReward ticketToSpecificTournamentBonusReward)
            {
                return new TicketToSpecificTournamentBonusRewardViewModel(ticketToSpecificTournamentBonusReward);
            }

            if (bonusReward is BLTicketToTournamentSettingsBonusReward ticketToTournamentSettingsBonusReward)
            {
                return new TicketToTournamentSettingsBonusRewardViewModel(ticketToTournamentSettingsBonusReward);
            }

            if (bonusReward is BLUpgradeCpLevelBonusReward upgradeCpLevelBonusReward)
            {
                return new UpgradeCpLevelBonusRewardViewModel(upgradeCpLevelBonusReward);
            }

            if (bonusReward is BLRandomBonusReward randomBonusReward)
            {
                return new RandomBonusRewardViewModel(randomBonusReward);
            }

            throw new ArgumentOutOfRangeException("bonusReward");
        }
    }
}
