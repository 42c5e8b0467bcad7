/*
 * Pairs the display view model of one prize option's bonus with that option's probability percent;
 * both are set in the constructor and read-only afterwards.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize.View
{
    internal class RandomPrizeOptionViewModel : BaseViewModel
    {
        public RandomPrizeOptionViewModel(BonusSettingDescriptionViewModel bonus, decimal probabilityPercent)
        {
            Bonus = bonus;
            ProbabilityPercent = probabilityPercent;
        }
        
        public BonusSettingDescriptionViewModel Bonus { get; }
        
        public decimal ProbabilityPercent { get; }
    }
}
