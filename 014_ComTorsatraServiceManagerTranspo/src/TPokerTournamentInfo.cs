namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Poker tournament info
    /// </summary>
    public class TPokerTournamentInfo : TAbstractTournamentInfo
    {
        /// <summary>
        ///    Name of Tournament access rule
        /// </summary>
        public string accessRuleName;
        /// <summary>
        ///    Ante
        /// </summary>
        public TChips ante;
        /// <summary>
        ///    Big blind
        /// </summary>
        public TChips highStake;
        /// <summary>
        ///    Poker tournament history
        /// </summary>
        public TPokerTournamentHistory history;
        /// <summary>
        ///    Small blind
        /// </summary>
        public TChips lowStake;
        /// <summary>
        ///    Name of the reconnection access rule
        /// </summary>
        public string reconnectionAccessRuleName;
        /// <summary>
        ///    Tournament chips ratio
        /// </summary>
        public int tournamentChipsRatio;
    }
}
