/*
 * Turns a wallet's bounty jackpot payouts into an editable list of linked buy-in ranges, and turns
 * that list back into payouts. The constructor sorts the payouts by buy-in cost, gives each one an
 * upper bound just below the next payout's cost, and adds the items to the base list. GetSettings
 * later rebuilds the payout settings from each item's range start and percent, under the same
 * wallet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.LinkedRanges.MinInfinity;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty.View
{
    internal class PayoutsViewModel : MinInfinityLinkedRangesViewModel<PayoutItemViewModel>
    {
        private readonly BLBaseGUID walletId;

        private const decimal RANGE_MIN_VALUE = 0.01m;
        private const int RANGE_PRECISION = 2;

        public PayoutsViewModel(BountyJackpotBuyinSettings settings, SessionContext context)
            : base(RANGE_MIN_VALUE, RANGE_PRECISION)
        {
            walletId = settings.WalletId;
            WalletName = context.SessionData.GetWalletType(settings.WalletId).ShortName;

            List<PayoutItemViewModel> items = new List<PayoutItemViewModel>();
            // The sort is what makes each upper bound valid: costs 1, 5 and 10 give upper bounds
            // of 4.99, 9.99 and none.
            BountyJackpotPayout[] payouts = settings.Payouts.OrderBy(setting => setting.BuyinCost).ToArray();
            int length = payouts.Length;
            for (int index = 0; index < length; index++)
            {
                BountyJackpotPayout payout = payouts[index];
                decimal? valueOfTo;
                // The last payout gets a null bound, and so does a lone payout; with no payouts
                // the loop does not run and an empty list is added.
                if (index + 1 >= length)
                {
                    valueOfTo = null;
                }
                else
                {
                    valueOfTo = payouts[index + 1].BuyinCost - RANGE_MIN_VALUE;
                }

                items.Add(new PayoutItemViewModel(payout, valueOfTo));
            }

            AddItems(items);
        }

        public string WalletName { get; }

        public BountyJackpotBuyinSettings GetSettings()
        {
            List<BountyJackpotPayout> payouts = Items.Select(item => new BountyJackpotPayout(item.Range.From, item.PercentOfJackpot)).ToList();
            return new BountyJackpotBuyinSettings(walletId, payouts);
        }

        protected override PayoutItemViewModel CreateItem()
        {
            return new PayoutItemViewModel();
        }
    }
}
