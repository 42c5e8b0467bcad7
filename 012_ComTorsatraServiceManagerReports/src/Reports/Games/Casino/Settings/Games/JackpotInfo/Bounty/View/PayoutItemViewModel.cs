/*
 * One payout row in a linked range list. Its range starts at the payout's buy-in cost and ends at
 * the given upper bound. The percent of the jackpot is checked on top of the base range checks.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic.LinkedRanges;
using Com.Torsatra.ServiceManager.UIComponents.WPF.LinkedRanges;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty.View
{
    internal class PayoutItemViewModel : LinkedRangeItemViewModel
    {
        private decimal percentOfJackpot;

        /// <summary>
        /// Starts from a default payout with no upper bound.
        /// </summary>
        public PayoutItemViewModel() : this(new BountyJackpotPayout(), null)
        {
        }

        public PayoutItemViewModel(BountyJackpotPayout payout, decimal? rangeTo)
        {
            Range = new LinkedRange(payout.BuyinCost, rangeTo);
            PercentOfJackpot = payout.PayoutPercent;
        }

        public decimal PercentOfJackpot
        {
            get => percentOfJackpot;
            set => SetPropertyValue(ref percentOfJackpot, value, nameof(PercentOfJackpot));
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Base range errors come first.
            foreach (var error in base.ValidateProperty(propertyName))
            {
                yield return error;
            }

            if (propertyName == nameof(PercentOfJackpot))
            {
                var percentOfJackpot = PercentOfJackpot;
                // Accepted range is (0, 100]: 0 is rejected and 100 is accepted.
                if (percentOfJackpot <= 0M || percentOfJackpot > 100M)
                {
                    yield return new ValidationError("The value must be greater than 0 and less than or equal to 100", false);
                }
            }
        }
    }
}
