namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Count of tourney on lobby groups
    /// </summary>
    public class TTourneyCounts : TBaseTransportObject
    {
        /// <summary>
        ///    Count of regular tournaments
        /// </summary>
        public int regularTourneyCount;
        /// <summary>
        ///    Count of sitAndGo tournaments
        /// </summary>
        public int sitandgoTourneyCount;
        /// <summary>
        ///    Count of windfall tournaments
        /// </summary>
        public int windfallCount;
    }
}
