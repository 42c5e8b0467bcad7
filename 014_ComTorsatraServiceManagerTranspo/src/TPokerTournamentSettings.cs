namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Poker tournament settings
    /// </summary>
    public class TPokerTournamentSettings : TAbstractTournamentSettings
    {
        /// <summary>
        ///    GUID of a blind structure
        /// </summary>
        public TGuid blindId;
        /// <summary>
        ///    Bomb pot settings
        /// </summary>
        public TBombPotSettings bombPotSettings;
        /// <summary>
        ///    Flag 'boostPoker'
        /// </summary>
        public bool boostPoker;
    }
}
