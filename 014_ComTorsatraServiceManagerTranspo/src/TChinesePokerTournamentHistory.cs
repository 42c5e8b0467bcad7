namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Chinese poker tournament history
    /// </summary>
    public class TChinesePokerTournamentHistory : TPokerTournamentHistory
    {
        /// <summary>
        ///    A type of bonus fantasy
        /// </summary>
        public TGuid fantasyType;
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
