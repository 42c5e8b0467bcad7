/*
 * Prize editor for a single bonus prize: one bonus setting plus a max-prize count that applies
 * only while IsMaxPrizesEnabled is on. The add and edit commands hand this view model to the
 * settings bean as an IBonusSettingContainer. The view command passes the current setting, and
 * delete just clears it. Assigning BonusSetting recomputes HasBonus and the description, which
 * reads the bean's settings data. Init therefore has to run before any setting is assigned.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Bonus.View
{
	internal class CashDropBonusViewModel : CashDropPrizeViewModel, IBonusSettingContainer
	{
		private BonusSettingsBean bean;
		private BLBaseBonusSetting bonus;
		private bool hasBonus;
		private BaseViewModel bonusSettingDescription;
		private bool isMaxPrizesEnabled;
		private int maxPrizes;

		public CashDropBonusViewModel()
		{
			AddBonusCommand = new DevExpress.Mvvm.DelegateCommand(AddBonus);
			EditBonusCommand = new DevExpress.Mvvm.DelegateCommand(EditBonus);
			ViewBonusCommand = new DevExpress.Mvvm.DelegateCommand(ViewBonus);
			DeleteBonusCommand = new DevExpress.Mvvm.DelegateCommand(DeleteBonus);
			}

		public ICommand AddBonusCommand { get; }

		public ICommand EditBonusCommand { get; }

		public ICommand ViewBonusCommand { get; }

		public ICommand DeleteBonusCommand { get; }

		public BLBaseBonusSetting BonusSetting
		{
			get => bonus;
            set
			{
				bonus = value;
                OnBonusChanged();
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
            private set => SetPropertyValue(ref bonusSettingDescription, value);
        }

		public bool IsMaxPrizesEnabled
		{
			get => isMaxPrizesEnabled;
            set => SetPropertyValue(ref isMaxPrizesEnabled, value);
        }

		public int MaxPrizes
		{
			get => maxPrizes;
            set => SetPropertyValue(ref maxPrizes, value);
        }

		public override void Init(ContestSettingBean bean)
		{
			base.Init(bean);
			SetWalletId(bean.DefaultWalletId);
			this.bean = bean.CashDropPrizeBonusSettingsBean;
		}

		public override void SetDefault(ContestSettingBean bean)
		{
			// Defaults the count to 1; the limit itself stays off until IsMaxPrizesEnabled is set.
			MaxPrizes = 1;
		}

		public override void SetPrize(CashDropPrize prize)
		{
			var bonusPrize = (CashDropBonusPrize)prize;
			BonusSetting = bonusPrize.Prize;
			IsMaxPrizesEnabled = bonusPrize.MaxPrizes.HasValue;
			// A stored limit of 5 gives enabled and 5. A null limit gives disabled and 0, and Save
			// turns that back into null.
			MaxPrizes = bonusPrize.MaxPrizes ?? 0;
		}

		private void AddBonus()
		{
			bean.AddBonus(this);
		}

		private void EditBonus()
		{
			bean.EditBonus(this);
        }

		private void ViewBonus()
		{
			bean.View(BonusSetting, null);
			}

		private void DeleteBonus()
		{
            BonusSetting = null;
        }

		private void OnBonusChanged()
		{
			HasBonus = bonus != null;
            BonusSettingDescription = BonusSettingDescriptionViewModelFactory.GetViewModel(bonus, bean.BonusSettingsData);
        }

		public override CashDropPrize Save()
		{
			return new CashDropBonusPrize
				   {
						   MaxPrizes = IsMaxPrizesEnabled ? MaxPrizes : (int?)null,
						   Prize = bonus
				   };
		}

		protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
		{
			
			// A missing prize is reported when HasBonus is validated, not when BonusSetting is.
			if (propertyName == nameof(HasBonus) && !HasBonus)
			{
				yield return new ValidationError("Prize must be specified", false);
			}
			// Zero counts as an error only while the limit is enabled.
			if (propertyName == nameof(MaxPrizes) && IsMaxPrizesEnabled && MaxPrizes == 0)
			{
				yield return new ValidationError("Value must be positive", false);
			}
		}
	}
}
