namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Poker blind structure
    /// </summary>
    public class TPokerBlindStructure : TBaseTransportObject
    {
        /// <summary>
        ///    Ante
        /// </summary>
        public TChips ante;
        /// <summary>
        ///    Big blind
        /// </summary>
        public TChips highStake;
        /// <summary>
        ///    Small blind
        /// </summary>
        public TChips lowStake;
        /// <summary>
        ///    Tournament chips ratio
        /// </summary>
        public int tournamentChipsRatio;
    }
}
