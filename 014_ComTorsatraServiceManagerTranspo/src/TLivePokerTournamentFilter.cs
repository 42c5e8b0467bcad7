namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Transport object to filter tournament list items
    /// </summary>
    public class TLivePokerTournamentFilter : TWalletsFilter
    {
        /// <summary>
        ///    Game names
        /// </summary>
        public string[] gameNames;
        /// <summary>
        ///    Registered players filter
        /// </summary>
        public TLongRange registeredPlayers;
        /// <summary>
        ///    Series GUID
        /// </summary>
        public TGuid seriesId;
        /// <summary>
        ///    Series name
        /// </summary>
        public string seriesName;
        /// <summary>
        ///     Tournament settings caption
        /// </summary>
        public string settingsCaption;
        /// <summary>
        ///     Tournament settings GUID
        /// </summary>
        public TGuid settingsId;
        /// <summary>
        ///     Tournament settings status
        /// </summary>
        public TGuid settingsStatus;
        /// <summary>
        ///    Tournament start date filter
        /// </summary>
        public TDateRange startDate;
        /// <summary>
        ///    Tournament statuses
        /// </summary>
        public TGuid[] statuses;
        /// <summary>
        ///     Tournament tags names
        /// </summary>
        public string[] tags;
        /// <summary>
        ///    Tournament cost filter
        /// </summary>
        public TDecimalRange totalCost;
    }
}
