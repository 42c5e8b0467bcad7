/*
 * Extends the shared bonus settings bean with deposit-specific state: the minimum deposit amount,
 * its initial and default reference values, and flags set by the control. The combined properties
 * merge these deposit flags with the base bonus flags.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates
{
	using DevExpress.Utils;
	using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
	using System;

	internal class DepositBonusSettingsBean : BonusSettingsBean
	{
		private ImageCollection imageList;
		private decimal minDepositAmount;
		private decimal? initialAmount;
		private decimal? defaultAmount;
		private bool isDepositChanged;
		private bool isDepositSpecific;
		/// <summary>
		/// Public delegate field, raised by the control whenever a deposit or bonus flag flips.
		/// </summary>
		public Action DepositBonusSettingsChanged;

		public ImageCollection ImageList { get { return imageList; } set { imageList = value; } }

		public decimal MinDepositAmount { get { return minDepositAmount; } set { minDepositAmount = value; } }

		/// <summary>
		/// Null means there is no reference value, which keeps the matching flag false.
		/// </summary>
		public decimal? InitialAmount { get { return initialAmount; } set { initialAmount = value; } }

		public decimal? DefaultAmount { get { return defaultAmount; } set { defaultAmount = value; } }

		public bool IsDepositChanged { get { return isDepositChanged; } set { isDepositChanged = value; } }

		public bool IsDepositSpecific { get { return isDepositSpecific; } set { isDepositSpecific = value; } }

		/// <summary>
		/// True if either the deposit amount or any bonus differs from its initial value.
		/// </summary>
		public bool IsChanged { get { return isDepositChanged || IsBonusChanged; } }

		public bool IsSpecific { get { return isDepositSpecific || IsBonusSpecific; } }
	}
}
