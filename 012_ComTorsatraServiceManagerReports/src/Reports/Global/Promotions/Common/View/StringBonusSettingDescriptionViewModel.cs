/*
 * View model for a bonus setting that adds one read-only text value to what the base description
 * view model holds.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.View
{
    internal class StringBonusSettingDescriptionViewModel : BonusSettingDescriptionViewModel
    {
        public StringBonusSettingDescriptionViewModel(BLBaseBonusSetting bonusSetting, BonusSettingsData bean)
            : base(bonusSetting, bean)
        {
            // Builds a separate BonusSettingDescription from the same arguments passed to the base
            // and keeps only its Bonus text.
            Bonus = new BonusSettingDescription(bonusSetting, bean).Bonus;
        }

        public String Bonus
        {
            get;
        }
    }
}
