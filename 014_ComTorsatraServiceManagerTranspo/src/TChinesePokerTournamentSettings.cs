namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Chinese poker tournament settings
    /// </summary>
    public class TChinesePokerTournamentSettings : TAbstractTournamentSettings
    {
        /// <summary>
        ///    Fantasy timeout
        /// </summary>
        public long fantasyTimeout;
        /// <summary>
        ///    A type of bonus fantasy
        /// </summary>
        public TGuid fantasyType;
        /// <summary>
        ///    Time limit for choosing cards before starting the game after the first phase
        /// </summary>
        public long firstStreetTimeout;
        /// <summary>
        ///    Time limit for choosing one card
        /// </summary>
        public long nextStreetTimeout;
        /// <summary>
        ///    GUID of point structure
        /// </summary>
        public TGuid pointsId;
        /// <summary>
        ///    A type of royalty
        /// </summary>
        public TGuid royaltyType;
        /// <summary>
        ///    A type of structure by which points are transfered to the tournament score
        /// </summary>
        public TGuid scoringType;
    }
}
