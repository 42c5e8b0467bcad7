namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Windfall payout structure
    /// </summary>
    public class TWindfallPayoutStructure : TPayoutStructure
    {
        /// <summary>
        ///    Percents
        /// </summary>
        public TPayoutPercentsRow[] percents;
        /// <summary>
        ///    Prize pool
        /// </summary>
        public TDecimal[] prizePool;
        /// <summary>
        ///    Probability
        /// </summary>
        public TDecimal[] probability;
    }
}
