namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Tournament series view
    /// </summary>
    public class TPokerTournamentSeries : TIdentifiableTransportObject
    {
        /// <summary>
        ///    Links
        /// </summary>
        public TTournamentSeriesLink[] links;
        /// <summary>
        ///    Tournament series name
        /// </summary>
        public string name;
        /// <summary>
        ///    Jackpot share type
        /// </summary>
        public TGuid shareType;
        /// <summary>
        ///    Tournament settings
        /// </summary>
        public TAbstractTournamentSettings[] tournaments;
    }
}
