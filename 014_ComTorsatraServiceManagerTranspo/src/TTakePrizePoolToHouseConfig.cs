namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    TakePrizePoolToHouse config
    /// </summary>
    public class TTakePrizePoolToHouseConfig : TBasePrizeDistributionRuleConfig
    {
        /// <summary>
        ///    Whether or not to payout all knockout bounty
        /// </summary>
        public bool payKoBounty;
        /// <summary>
        ///    Whether or not to return back house fee for all player
        /// </summary>
        public bool returnHouseFee;
    }
}
