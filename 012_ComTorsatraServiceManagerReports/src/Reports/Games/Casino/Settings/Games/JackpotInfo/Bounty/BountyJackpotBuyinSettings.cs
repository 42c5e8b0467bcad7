/*
 * Pairs a buy-in wallet with a non-empty, read-only list of payout tiers; the one-argument
 * constructor supplies a single default payout, so the list is never empty.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty
{
	internal class BountyJackpotBuyinSettings
	{
		public BountyJackpotBuyinSettings(BLBaseGUID walletId) : this(walletId, new List<BountyJackpotPayout>() {new BountyJackpotPayout()})
		{
		}

		public BountyJackpotBuyinSettings(BLBaseGUID walletId, IReadOnlyList<BountyJackpotPayout> payouts)
		{
			// A null or empty list throws before the wallet is checked.
			if (payouts == null || payouts.Count == 0)
			{
				throw new ArgumentException("empty payouts collection");
			}

			WalletId = walletId ?? throw new ArgumentNullException(nameof(walletId));
			Payouts = payouts;
		}

		public BLBaseGUID WalletId { get; }

		public IReadOnlyList<BountyJackpotPayout> Payouts { get; }
	}
}
