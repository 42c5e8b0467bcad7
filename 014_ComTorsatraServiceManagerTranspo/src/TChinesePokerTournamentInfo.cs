namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Chinese poker tournament info
    /// </summary>
    public class TChinesePokerTournamentInfo : TAbstractTournamentInfo
    {
        /// <summary>
        ///    Name of Tournament access rule
        /// </summary>
        public string accessRuleName;
        /// <summary>
        ///    Chinese poker tournament history
        /// </summary>
        public TChinesePokerTournamentHistory history;
        /// <summary>
        ///    Tournament score of the player
        /// </summary>
        public TChips pointScore;
        /// <summary>
        ///    Name of the reconnection access rule
        /// </summary>
        public string reconnectionAccessRuleName;
    }
}
