namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Find tournament settings filter
    /// </summary>
    public class TFindTournamentSettingsFilter : TBaseFilter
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
        ///    Available tournament settings statuses
        /// </summary>
        public TGuid[] statuses;
        /// <summary>
        ///    Tournament settings GUID
        /// </summary>
        public TGuid[] tournamentSettingGuids;
        /// <summary>
        ///    Tournament types
        /// </summary>
        public TGuid[] tourneyTypes;
    }
}
