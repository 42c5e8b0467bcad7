/*
 * Validates and stores a prize percentage and a probability, both of which must lie in (0, 100].
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty
{
	public class BountyJackpotPrize
	{
		/// <summary>
		/// Defaults to a prize of 0.0001 with probability 0.00001, both inside the accepted range.
		/// </summary>
		public BountyJackpotPrize() : this(0.0001m, 0.00001m)
		{
		}

		public BountyJackpotPrize(decimal prizePercent, decimal probability)
		{
			if (prizePercent <= 0 || prizePercent > 100)
			{
				throw new ArgumentException("must be positive and less than or equal to 100",
					nameof(prizePercent));
			}

			// The probability uses the same bound as the percentage.
			if (probability <= 0 || probability > 100)
			{
				throw new ArgumentException("must be positive and less than or equal to 100",
					nameof(probability));
			}

			PrizePercent = prizePercent;
			Probability = probability;
		}

		public decimal PrizePercent { get; }

		public decimal Probability { get; }
	}
}
