/*
 * Edits a percent-of-deposit bonus setting. Init copies the setting's percent, pocket type and max
 * bonus into the editors, and Save writes them back. The max bonus has two modes, chosen by
 * DepositMaxBonusAmountEnabled: either one amount in a fixed currency, or per-currency limits in
 * BonusDepositLimitsControl, which stays disabled until the bean reports that exchange rates have
 * loaded. Init must run before Save and before any selection change, because both use the two
 * fields that Init assigns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BonusDepositLimits;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PercentOfDeposit
{
	internal partial class PercentOfDepositControl : BasePromoBonusControl
    {
		private PercentOfDepositBonusSettingBean percentOfDepositBonusSettingBean;
		private BLPercentOfDepositBonusSetting percentOfDepositBonusSetting;

		private decimal? DepositPercent
		{ 
			get { return (decimal?) depositPercentTextEdit.EditValue; }
			set { depositPercentTextEdit.EditValue = value; }
		}

		/// <summary>
		/// The getter unboxes EditValue directly, which is why the constructor seeds the editor
		/// with zero.
		/// </summary>
		private decimal MaxBonusAmount
        {
			get { return (decimal) maxBonusAmountTextEdit.EditValue; }
			set { maxBonusAmountTextEdit.EditValue = value; }
		}

		private BLBaseGUID SelectedPercentType => walletsComboBoxEdit.GetSelectedKey<BLBaseGUID>();

		public PercentOfDepositControl()
        {
            InitializeComponent();

			InitEdit(walletsComboBoxEdit);
			InitEdit(depositPercentTextEdit);

            ValidityData maskData = LocalValidityMasks.Currency;
            depositPercentTextEdit.SetTextEditMask(maskData, true, true);
            maxBonusAmountTextEdit.SetTextEditMask(maskData);

            // This stays disabled until ExchangeRatesLoaded receives true.
            maxBonusAmountControl.Enabled = false;
            currencyLabelControl.Text = string.Empty;
			MaxBonusAmount = decimal.Zero;
        }

		public override void SetValidationProvider(DXValidationProvider validationProvider)
		{
			base.SetValidationProvider(validationProvider);

			validationProvider.SetValidationRule(depositPercentTextEdit, new RequiredNullValidationRule());
			validationProvider.SetValidationRule(walletsComboBoxEdit, new RequiredValidationRule());
		}

		public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean)
		{
			// Both fields are assigned before the combo is filled, so a selection event raised
			// while filling finds the bean already set.
			percentOfDepositBonusSettingBean = (PercentOfDepositBonusSettingBean)bean;
			percentOfDepositBonusSetting = (BLPercentOfDepositBonusSetting)bean.BonusSetting;

			DepositPercent = percentOfDepositBonusSetting.DepositPercent;

			// When the setting has no pocket type yet, the Cash pocket is preselected.
			ComboHelper.AddComboDictionaryItems(percentOfDepositBonusSettingBean.PromoWalletPocketTypes, percentOfDepositBonusSetting.DepositPercentType 
				?? promoRewardsBean.PromoWalletPocketTypes.Cash, walletsComboBoxEdit);

			if (percentOfDepositBonusSettingBean.DepositMaxBonusAmountEnabled)
            {
				var maxBonus = percentOfDepositBonusSetting.DepositMaxBonus;
				// Only the first max-bonus entry is shown; its currency comes from the bean, not
				// from the entry.
				if (maxBonus != null && maxBonus.Any())
                {
					MaxBonusAmount = maxBonus.First().Value;
				}

				currencyLabelControl.Text = percentOfDepositBonusSettingBean.DepositMaxBonusCurrency;

                ShowDepositMaxBonusControls(true);
            }
			else
            {
				// The bean calls this back later, possibly off the UI thread, once loading
				// finishes.
				percentOfDepositBonusSettingBean.ExchangeRatesLoaded = ExchangeRatesLoaded;

				ShowDepositMaxBonusControls(false);
			}
		}

		/// <summary>
		/// Hides one of the two max-bonus rows and reduces Height by one row height (21 or 20 px),
		/// so each call shrinks the control again.
		/// </summary>
		private void ShowDepositMaxBonusControls(bool show)
        {
			if (show)
            {
				maxBonusAmountControl.Visible = false;
				panelControl.Visible = true;
				Height -= panelControl.Height;
			}
            else
            {
				maxBonusAmountControl.Visible = true;
				panelControl.Visible = false;
				Height -= maxBonusAmountControl.Height;
			}
		}

		private void ExchangeRatesLoaded(bool isLoaded)
        {
			// Invoke moves the work onto the control's UI thread. A false result does nothing, so
			// the limits control stays disabled.
			Invoke((MethodInvoker)delegate 
			{ 
				if (isLoaded)
                {
					CurrenciesBean currenciesBean = percentOfDepositBonusSettingBean.CurrenciesBean;

					maxBonusAmountControl.Enabled = true;
					// The existing per-currency limits are loaded only after rates are available.
					maxBonusAmountControl.Init(currenciesBean, percentOfDepositBonusSetting.DepositMaxBonus, BonusDepositLimitType.MaxBonus);
				}
			});
		}

		public override void Save()
		{
			// These throws repeat the required-value rules set in SetValidationProvider for
			// callers that skip validation.
			if (!DepositPercent.HasValue)
            {
				throw new ArgumentNullException(nameof(DepositPercent));
			}
			if (SelectedPercentType == null)
            {
				throw new ArgumentNullException(nameof(SelectedPercentType));
			}

			percentOfDepositBonusSetting.DepositPercent = DepositPercent.Value;
			percentOfDepositBonusSetting.DepositPercentType = SelectedPercentType;

			if (percentOfDepositBonusSettingBean.DepositMaxBonusAmountEnabled)
            {
				// In fixed mode the saved list is replaced with exactly one amount, in the bean's
				// currency code.
				CurrencyMoney maxBonusAmount = new CurrencyMoney(MaxBonusAmount, percentOfDepositBonusSettingBean.DepositMaxBonusCurrencyCode);
				percentOfDepositBonusSetting.DepositMaxBonus = new[] { maxBonusAmount };
			}
			else
            {
				percentOfDepositBonusSetting.DepositMaxBonus = maxBonusAmountControl.Limits;
			}
		}

		private void walletsComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Forwards the new pocket type to the optional PocketChanged callback; if none is set,
			// nothing happens.
			percentOfDepositBonusSettingBean.PocketChanged?.Invoke(SelectedPercentType);
		}
	}
}
