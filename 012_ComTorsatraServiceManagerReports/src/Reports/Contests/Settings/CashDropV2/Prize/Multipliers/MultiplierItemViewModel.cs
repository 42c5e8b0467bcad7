/*
 * One row of a stake-range multiplier table: a linked range plus the multiplier applied within it.
 * When built from a ThresholdMultiplier, the threshold becomes the lower bound and the caller
 * supplies the upper bound.
 */
using Com.Torsatra.ServiceManager.BizLogic.LinkedRanges;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers;
using Com.Torsatra.ServiceManager.UIComponents.WPF.LinkedRanges;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Multipliers
{
    internal class MultiplierItemViewModel : LinkedRangeItemViewModel
    {
        private decimal multiplier;

        public MultiplierItemViewModel()
        {
        }

        public MultiplierItemViewModel(ThresholdMultiplier thresholdMultiplier, decimal? rangeTo)
        {
            this.Range = new LinkedRange(thresholdMultiplier.Threshold, rangeTo);
            this.Multiplier = thresholdMultiplier.Multiplier;
        }

        public decimal Multiplier
        {
            get => this.multiplier;
            set => this.SetPropertyValue(ref this.multiplier, value);
        }

        /// <summary>
        /// Only the lower bound is saved, because the upper bound is rebuilt from the next row's
        /// threshold on load.
        /// </summary>
        public ThresholdMultiplier Save()
        {
            return new ThresholdMultiplier(this.Range.From, this.Multiplier);
        }
    }
}
