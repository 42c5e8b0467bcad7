/*
 * Describes one set of game parameters, each nullable so that an unset value can be told apart
 * from a set one.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
	public class CasinoGameSettingsParameter
	{
		public CasinoAutoplayParameters Autoplay { get; set; }

		public bool? DoubleUp { get; set; }

		public int? MinimumReelSpinTime { get; set; }

		public IReadOnlyList<int> AvailablePayoutPercent { get; set; }

		public int? PayoutPercent { get; set; }

		public BLBaseGUID WalletType { get; set; }

		public string CurrencyCode { get; set; }

		/// <summary>
		/// True when at least one of autoplay, double-up, minimum spin time or payout percent is
		/// set; the payout list, wallet type and currency code are not checked.
		/// </summary>
		public bool HasAnyParams() => Autoplay != null || DoubleUp != null || MinimumReelSpinTime != null || PayoutPercent != null;
	}
}
