namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Prize distribution rule params
    /// </summary>
    public class TPrizeDistributionRuleParameters : TBaseTransportObject
    {
        /// <summary>
        ///    Memo text with free-form messages
        /// </summary>
        public TTextSource[] memoText;
    }
}
