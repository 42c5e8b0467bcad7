using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Half equally half by chips 
    /// </summary>
    public class THalfEquallyHalfByChipsConfig : TBasePrizeDistributionRuleConfig
    {
        /// <summary>
        ///    Whether or not to payout overlays
        /// </summary>
        public bool payOverlay;
    }
}
