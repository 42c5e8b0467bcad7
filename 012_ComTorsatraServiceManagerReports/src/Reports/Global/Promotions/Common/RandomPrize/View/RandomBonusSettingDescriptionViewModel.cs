/*
 * Describes a bonus setting for display. For a random prize setting it also builds one option view
 * model per option, listed by ascending probability.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize.View
{
    internal class RandomBonusSettingDescriptionViewModel : StringBonusSettingDescriptionViewModel
    {
        public ICollection<RandomPrizeOptionViewModel> Options { get; }

        public RandomBonusSettingDescriptionViewModel(BLBaseBonusSetting bonusSetting, BonusSettingsData bonusSettingsData)
            : base(bonusSetting, bonusSettingsData)
        {
            // For any other setting type, Options stays null. Example: options at 70 and 30
            // percent are listed with 30 first.
            if (bonusSetting is BLRandomPrizeBonusSetting randomPrizeBonusSetting)
            {
                Options = randomPrizeBonusSetting.Options
                    .Select(option => CreateViewModel(bonusSettingsData, option))
                    .OrderBy(option => option.ProbabilityPercent)
                    .ToList();
            }
        }
        
        private static RandomPrizeOptionViewModel CreateViewModel(BonusSettingsData bonusSettingsData, BLRandomPrizeOption option)
        {
            // A nested random prize bonus gets the plain string description rather than the
            // factory's view model, so its own options are not expanded. Any other bonus goes
            // through the factory.
            return new RandomPrizeOptionViewModel((option.Bonus is BLRandomPrizeBonusSetting)
                ? new StringBonusSettingDescriptionViewModel(option.Bonus, bonusSettingsData)
                : BonusSettingDescriptionViewModelFactory.GetViewModel(option.Bonus, bonusSettingsData), option.ProbabilityPercent);
        }
    }
}
