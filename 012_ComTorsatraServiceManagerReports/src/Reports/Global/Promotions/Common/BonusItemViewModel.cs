using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    /// <summary>
    /// Проекция строки бонуса в таблице работы с бонусами.
    /// </summary>
    internal class BonusItemViewModel : BaseViewModel
    {
        /// <summary>
        /// Row in the bonus grid that pairs a setting with its display description.
        /// </summary>
        private BLBaseBonusSetting bonusSetting;
        private BonusSettingDescriptionViewModel bonusSettingDescription;

        /// <summary>
        /// Инициализирует экземпляр <see cref="BonusItemViewModel"/>.
        /// </summary>
        public BonusItemViewModel(BLBaseBonusSetting bonusSetting,
            BonusSettingDescriptionViewModel bonusSettingDescription)
        {
            BonusSetting = bonusSetting;
            BonusSettingDescription = bonusSettingDescription;
        }

        /// <summary>
        /// Возвращает или задает свойство BonusSetting.
        /// </summary>
        public BLBaseBonusSetting BonusSetting
        {
            get => bonusSetting;
            // Raises a change notification, so replacing the setting after an edit updates the
            // bound row.
            set => SetPropertyValue(ref bonusSetting, value, nameof(BonusSetting));
        }

        /// <summary>
        /// Возвращает или задает свойство BonusSettingDescription.
        /// </summary>
        public BonusSettingDescriptionViewModel BonusSettingDescription
        {
            get => bonusSettingDescription;
            // Raises a change notification, so the description can be rebuilt and replaced
            // alongside the setting.
            set => SetPropertyValue(ref bonusSettingDescription, value, nameof(BonusSettingDescription));
        }
    }
}
