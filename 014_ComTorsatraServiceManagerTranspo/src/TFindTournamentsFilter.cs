namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Find tournaments filter
    /// </summary>
    public class TFindTournamentsFilter : TBaseFilter
    {
        /// <summary>
        ///    Caption of a tournament
        /// </summary>
        public string caption;
        /// <summary>
        ///    Names of game of a tournament
        /// </summary>
        public string[] gameNames;
        /// <summary>
        ///    Tournament pocket
        /// </summary>
        public TGuid pocket;
        /// <summary>
        ///    Available tournament statuses
        /// </summary>
        public TGuid[] statuses;
        /// <summary>
        ///    Tournament GUID
        /// </summary>
        public TGuid[] tournamentGuids;
        /// <summary>
        ///    Tournament types
        /// </summary>
        public TGuid[] tourneyTypes;
    }
}
