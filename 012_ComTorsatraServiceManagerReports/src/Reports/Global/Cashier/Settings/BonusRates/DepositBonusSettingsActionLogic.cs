/*
 * Loads a deposit bonus setting into a DepositBonusSettingsBean and later writes the edited values
 * back into the setting. Call fills the bean with the edited setting and its initial and default
 * reference values. LoadingCompleted builds the bean's bonus rows and notifies listeners through
 * bean.OnLoad. Save then copies the bean's state back into the setting. Bonus-specific work is
 * delegated to a BonusSettingsActionLogic built over the same bean.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates
{
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
	using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
	using System.Collections.Generic;

	internal class DepositBonusSettingsActionLogic
	{
		private BLDepositBonusSettingsEditable depositBonusSetting;
		private readonly BonusSettingsActionLogic actionLogic;
		private readonly DepositBonusSettingsBean bean;

		public DepositBonusSettingsActionLogic(DepositBonusSettingsBean bean, IReadOnlyList<BLBaseGUID> promoBonusTypes, IServer server)
		{
			this.actionLogic = new BonusSettingsActionLogic(bean, promoBonusTypes, server);
			this.bean = bean;
		}

		/// <summary>
		/// Any argument may be null, and a missing setting yields a zero minimum. InitialAmount and
		/// DefaultAmount are only assigned for non-null references, so otherwise the bean keeps
		/// whatever it already held.
		/// </summary>
		public void Call(BLDepositBonusSettingsEditable depositBonusSetting, BLDepositBonusSettingsEditable initialBonusSettings, BLDepositBonusSettingsEditable defaultBonusSettings, CurrencyCode currencyCode)
		{
			this.depositBonusSetting = depositBonusSetting;
			bean.InitialBonusSettings = initialBonusSettings?.BonusSettings;
			bean.DefaultBonusSettings = defaultBonusSettings?.BonusSettings;
			bean.CurrencyCode = currencyCode;
			bean.MinDepositAmount = depositBonusSetting?.MinDepositAmount ?? decimal.Zero;

			if (initialBonusSettings != null)
			{
				bean.InitialAmount = initialBonusSettings.MinDepositAmount;
			}
			if (defaultBonusSettings != null)
			{
				bean.DefaultAmount = defaultBonusSettings.MinDepositAmount;
			}
		}

		public void Clear()
		{
			actionLogic.Clear();
		}

		public void UpdateBonusSettingsData(BonusSettingsData bonusSettingsData)
		{
			bean.BonusSettingsData = bonusSettingsData;
		}

		/// <summary>
		/// Rows are built only on success, from the setting's bonus list, which is null when Call
		/// got no setting. OnLoad fires on both outcomes so the control learns the result.
		/// </summary>
		public void LoadingCompleted(bool isLoaded)
		{
			if (isLoaded)
			{
				IReadOnlyList<BLBaseBonusSetting> existingBonusSettings = depositBonusSetting?.BonusSettings;
				bean.CreateBonusSettings(existingBonusSettings);
			}
			bean.OnLoad?.Invoke(isLoaded);
		}

		/// <summary>
		/// With no setting from Call, a fresh one is created so a new setting can be filled.
		/// </summary>
		public void Save()
		{
			if (depositBonusSetting == null)
			{
				depositBonusSetting = new BLDepositBonusSettingsEditable();
			}
			depositBonusSetting.MinDepositAmount = bean.MinDepositAmount;
			depositBonusSetting.BonusSettings = bean.BonusSettings;
			// A setting counts as the default when neither its amount nor its bonuses differ from
			// the defaults.
			depositBonusSetting.Default = !bean.IsSpecific;
		}
	}
}
