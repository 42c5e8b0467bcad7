/*
 * Edits the level and the ChangeForcibly flag of an upgrade-level bonus. Init fills the combo from
 * the bean's level dictionary and keeps a reference to the setting object. Save later updates that
 * same object in place.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.UpgradeCompPointsLevel
{
	internal partial class UpgradeCompPointsLevelControl : BasePromoBonusControl
	{
		private BLUpgradeCpLevelBonusSetting upgradeCpLevelBonusSetting;

		public UpgradeCompPointsLevelControl()
		{
			InitializeComponent();
			InitEdit(levelsComboBoxEdit);
		}

		/// <summary>
		/// Casts the selected combo item and reads its key, so an item must be selected; the
		/// required rule set on this combo flags an empty one.
		/// </summary>
		private BLBaseGUID SelectedLevel => ((ComboDictionaryItem<BLBaseGUID>)levelsComboBoxEdit.SelectedItem).Key;

		private bool ChangeForcibly
		{
			get => changeForciblyCheckEdit.Checked;
			set => changeForciblyCheckEdit.Checked = value;
		}

		public override void SetValidationProvider(DXValidationProvider validationProvider)
		{
			base.SetValidationProvider(validationProvider);
			validationProvider.SetValidationRule(levelsComboBoxEdit, new RequiredValidationRule());
		}

		public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean)
		{
			// Both casts throw InvalidCastException if Init is given a different kind of bonus
			// bean or setting.
			var upgradeCpLevelBonusSettingBean = (UpgradeCpLevelBonusSettingBean)bean;
			upgradeCpLevelBonusSetting = (BLUpgradeCpLevelBonusSetting)bean.BonusSetting;
			ComboHelper.AddComboDictionaryItems<BLBaseGUID, string>(upgradeCpLevelBonusSettingBean.CompPointLevels, upgradeCpLevelBonusSetting.UpgradeCpLevel, levelsComboBoxEdit);
			ChangeForcibly = upgradeCpLevelBonusSetting.ChangeForcibly;
		}

		public override void Save()
		{
			upgradeCpLevelBonusSetting.UpgradeCpLevel = SelectedLevel;
			upgradeCpLevelBonusSetting.ChangeForcibly = ChangeForcibly;
		}
	}
}
