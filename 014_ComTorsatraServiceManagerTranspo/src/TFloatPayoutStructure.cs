namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Float payout structure
    /// </summary>
    public class TFloatPayoutStructure : TPayoutStructure
    {
        /// <summary>
        ///    Percents
        /// </summary>
        public TPayoutPercentsRow[] percents;
        /// <summary>
        ///    Place ranges
        /// </summary>
        public TIntRange[] placesIndices;
        /// <summary>
        ///    Players count ranges
        /// </summary>
        public TIntRange[] playersCountIndices;
    }
}
