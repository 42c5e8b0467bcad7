namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Poker tournament history filter
    /// </summary>
    public class TPokerTournamentHistoryFilter : TAbstractTournamentHistoryFilter
    {
        /// <summary>
        ///    Total count of hands played
        /// </summary>
        public long? hand;
        /// <summary>
        ///    Total count of matches played
        /// </summary>
        public long? match;
        /// <summary>
        ///    Overlay amount
        /// </summary>
        public TDecimalRange overlay;
        /// <summary>
        ///    Series id
        /// </summary>
        public TGuid seriesId;
        /// <summary>
        ///    Series name
        /// </summary>
        public string seriesName;
    }
}
