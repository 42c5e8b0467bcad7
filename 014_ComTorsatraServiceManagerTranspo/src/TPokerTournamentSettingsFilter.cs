namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Poker tournament settings filter
    /// </summary>
    public class TPokerTournamentSettingsFilter : TTournamentSettingsFilter
    {
        /// <summary>
        ///    GUID of the tournament series
        /// </summary>
        public TGuid seriesId;
        /// <summary>
        ///    Name of the tournament series
        /// </summary>
        public string seriesName;
    }
}
