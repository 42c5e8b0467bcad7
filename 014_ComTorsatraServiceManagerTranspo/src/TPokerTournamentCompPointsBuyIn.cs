namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Poker tournament comp point buyin description
    /// </summary>
    public class TPokerTournamentCompPointsBuyIn : TBaseTransportObject
    {
        /// <summary>
        ///    Buyin in comp points
        /// </summary>
        public TMoney compPointsBuyIn;
        /// <summary>
        ///    Face
        /// </summary>
        public string face;
        /// <summary>
        ///    Player level name
        /// </summary>
        public TPlayerLevelName playerLevelName;
    }
}
