/*
 * View model for a money reward. It keeps the Money amount, the description and the format
 * provider passed in by BonusRewardViewModelFactory, so the view can format the amount.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward.View
{
    internal class MoneyBonusRewardViewModel : BonusRewardViewModel
    {
        public MoneyBonusRewardViewModel(BLMoneyBonusReward bonusReward, IFormatProvider formatProvider) : base(bonusReward)
        {
            FormatProvider = formatProvider;
            Amount = bonusReward.Amount;
            Description = bonusReward.Description;
        }
        
        public IFormatProvider FormatProvider { get; }
        public Money Amount { get; }
        public string Description { get; }
    }
}
