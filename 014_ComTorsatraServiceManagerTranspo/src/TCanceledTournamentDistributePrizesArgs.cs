namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Canceled tournament distribute prizes args
    /// </summary>
    public class TCanceledTournamentDistributePrizesArgs : TBaseTransportObject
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
        ///    Minutes to hide tournament
        /// </summary>
        public int minutesBeforeHiding;
        /// <summary>
        ///    Show tournament in lobby?
        /// </summary>
        public bool showTournamentInLobby;
        /// <summary>
        ///    Tournament GUID
        /// </summary>
        public TGuid tournamentGuid;
    }
}
