namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Poker tournament series filter
    /// </summary>
    public class TPokerTournamentSeriesFilter : TBaseFilter
    {
        /// <summary>
        ///    Creation date range
        /// </summary>
        public TDateRange creationDate;
        /// <summary>
        ///    Finish data range
        /// </summary>
        public TDateRange finishDate;
        /// <summary>
        ///    ID of the tournament series (entry for autocompletion)
        /// </summary>
        public TGuid seriesId;
        /// <summary>
        ///    Name of the tournament series (autocompletion entry)
        /// </summary>
        public string seriesName;
        /// <summary>
        ///    Statuses
        /// </summary>
        public TGuid[] status;
        /// <summary>
        ///    Wallets for cash pockets
        /// </summary>
        public TGuid[] walletsForCashPockets;
        /// <summary>
        ///    Wallets for TM pockets
        /// </summary>
        public TGuid[] walletsForTmPockets;
    }
}
