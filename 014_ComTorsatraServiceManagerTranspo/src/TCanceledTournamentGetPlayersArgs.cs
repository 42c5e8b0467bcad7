namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Canceled tournament get players args
    /// </summary>
    public class TCanceledTournamentGetPlayersArgs : TBaseTransportObject
    {
        /// <summary>
        ///    TBasePrizeDistributionRuleConfig
        /// </summary>
        public TBasePrizeDistributionRuleConfig config;
        /// <summary>
        ///    GUID of a prize distribution rule
        /// </summary>
        public TGuid distributionRule;
        /// <summary>
        ///    Tournament GUID
        /// </summary>
        public TGuid tournamentGuid;
    }
}
