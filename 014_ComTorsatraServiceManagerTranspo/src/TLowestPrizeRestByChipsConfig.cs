namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Lowest prize rest by chips config
    /// </summary>
    public class TLowestPrizeRestByChipsConfig : TBasePrizeDistributionRuleConfig
    {
        /// <summary>
        ///    Whether or not to payout overlays
        /// </summary>
        public bool payOverlay;
    }
}
