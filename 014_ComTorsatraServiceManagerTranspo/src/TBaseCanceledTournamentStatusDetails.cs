namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Canceled tournament details
    /// </summary>
    public class TBaseCanceledTournamentStatusDetails : TBaseTransportObject
    {
        /// <summary>
        ///    GUID of a prize distribution rule
        /// </summary>
        public TGuid prizeDistributionRule;
    }
}
