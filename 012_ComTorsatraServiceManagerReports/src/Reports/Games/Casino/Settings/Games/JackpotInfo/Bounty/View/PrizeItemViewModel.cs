/*
 * Holds one bounty jackpot prize, its percent and its probability, as editable values that raise
 * change notifications through SetPropertyValue. It validates each value when asked by property
 * name, and both must be above 0 and at most 100.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty.View
{
    internal class PrizeItemViewModel : BaseValidateViewModel
    {
        private decimal prize;
        private decimal probability;

        /// <summary>
        /// The parameterless form copies the values of a newly created prize, and it is what new
        /// rows in a prize list start from.
        /// </summary>
        public PrizeItemViewModel()
            : this(new BountyJackpotPrize())
        {
        }

        public PrizeItemViewModel(BountyJackpotPrize prize)
        {
            this.prize = prize.PrizePercent;
            probability = prize.Probability;
        }

        public decimal Prize
        {
            get => prize;
            set => SetPropertyValue(ref prize,value);
        }

        public decimal Probability
        {
            get => probability;
            set => SetPropertyValue(ref probability,value);
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // The names are compared with nameof, so renaming a property keeps its check attached;
            // an unknown name yields no errors.
            if (propertyName == nameof(Prize))
            {
                // Zero and negative values are rejected here.
                if (Prize <= 0)
                {
                    yield return new ValidationError("The value must be greater than 0", false);
                }

                // The two checks exclude each other, so a value gives at most one error: 100
                // passes, 100.01 fails this check, and 0 fails only the first.
                if (Prize > 100)
                {
                    yield return new ValidationError("The value must be less than or equal to 100", false);
                }

            }
            if (propertyName == nameof(Probability))
            {
                if (Probability <= 0)
                {
                    yield return new ValidationError("The value must be greater than 0", false);
                }

                if (Probability > 100)
                {
                    yield return new ValidationError("The value must be less than or equal to 100", false);
                }

            }
        }
    }
}
