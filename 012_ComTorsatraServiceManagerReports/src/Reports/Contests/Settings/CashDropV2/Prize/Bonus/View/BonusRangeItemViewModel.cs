/*
 * View model for one row of a bonus threshold table: a linked range whose lower end is the
 * threshold, an optional bonus setting and an optional max-prize count. Assigning BonusSetting
 * recomputes HasBonus and rebuilds the description view model from the shared settings data. This
 * lets the row be handed to bonus dialogs as an IBonusSettingContainer. Save turns the row back
 * into a tab row and keeps only Range.From. The upper end is rebuilt from the next row's threshold
 * when data is loaded.
 */
using Com.Torsatra.ServiceManager.BizLogic.LinkedRanges;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.LinkedRanges;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Bonus.View
{
	internal class BonusRangeItemViewModel : LinkedRangeItemViewModel,IBonusSettingContainer
	{
		private readonly BonusSettingsData bean;
		private BLBaseBonusSetting bonus;
		private bool hasBonus;
		private BaseViewModel bonusSettingDescription;
		private int? maxPrizes;

		public BonusRangeItemViewModel(BonusSettingsData bean)
		{
			this.bean = bean;
		}

		public BonusRangeItemViewModel(CashDropBonusTabRow row, decimal? rangeTo, BonusSettingsData bean)
			: this(bean)
		{
			// The caller derives rangeTo from the next row; null leaves this range open-ended.
			Range = new LinkedRange(row.Threshold, rangeTo);
			BonusSetting = row.Prize;
			MaxPrizes = row.MaxPrizes;
		}

		public BLBaseBonusSetting BonusSetting
		{
			get => bonus;
            set
			{
				bonus = value;
                OnBonusSettingChanged();
			}
        }

		public bool HasBonus
		{
			get => hasBonus;
            private set => SetPropertyValue(ref hasBonus, value);
        }

		public BaseViewModel BonusSettingDescription
		{
			get => bonusSettingDescription;
            private set =>SetPropertyValue(ref bonusSettingDescription, value);
        }

		public int? MaxPrizes
		{
			get => maxPrizes;
            set => SetPropertyValue(ref maxPrizes, value);
        }

		public CashDropBonusTabRow Save()
		{
			return new CashDropBonusTabRow
				   {
						   MaxPrizes = MaxPrizes,
						   Prize = BonusSetting,
						   Threshold = Range.From
				   };
		}

		private void OnBonusSettingChanged()
		{
			HasBonus = bonus != null;
            BonusSettingDescription = BonusSettingDescriptionViewModelFactory.GetViewModel(bonus, bean);
        }

		protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
		{
			// Only zero is flagged here; a null count passes as an empty field.
			if (propertyName is nameof(MaxPrizes) && MaxPrizes == 0)
			{
				yield return new ValidationError("Value must be positive or empty", false);
			}

			// Range validation from the base class still runs after the row's own check.
			foreach (var validationError in base.ValidateProperty(propertyName))
			{
				yield return validationError;
			}
		}
	}
}
