/*
 * Validates and stores one buy-in cost together with the percentage paid out of it.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty
{
	internal class BountyJackpotPayout
	{
		/// <summary>
		/// Defaults to a cost of 0.01 with 100 percent paid out.
		/// </summary>
		public BountyJackpotPayout() : this(0.01m, 100m)
		{
		}

		public BountyJackpotPayout(decimal buyinCost, decimal payoutPercent)
		{
			if (buyinCost <= 0)
			{
				throw new ArgumentException("buy in cost must be positive", nameof(buyinCost));
			}

			// The percent range is (0, 100]: 100 passes, while 0 or 100.01 throws.
			if (payoutPercent <= 0 || payoutPercent > 100)
			{
				throw new ArgumentException("payout percent must be positive and less than or equal to 100",
					nameof(payoutPercent));
			}

			BuyinCost = buyinCost;
			PayoutPercent = payoutPercent;
		}

		public decimal BuyinCost { get; }

		public decimal PayoutPercent { get; }
	}
}
