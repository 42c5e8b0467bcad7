namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Calculate prize distribution parameters
    /// </summary>
    public class TCanceledTournamentCalculateRuleParametersArgs : TBaseTransportObject
    {
        /// <summary>
        ///    TBasePrizeDistributionRuleConfig
        /// </summary>
        public TBasePrizeDistributionRuleConfig config;
        /// <summary>
        ///    GUID of the prize distribution rule
        /// </summary>
        public TGuid distributionRule;
        /// <summary>
        ///    Tournament GUID
        /// </summary>
        public TGuid tournamentGuid;
    }
}
