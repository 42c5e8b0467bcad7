namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Poker tournament registraion info
    /// </summary>
    public class TPokerTournamentRegistrationInfo : TBaseTransportObject
    {
        /// <summary>
        ///    Balance where player should deposit before entering freezout with a balance
        /// </summary>
        public TMoney balanceBuyIn;
        /// <summary>
        ///    Flag whether the balance entry is allowed or forbidden
        /// </summary>
        public bool canUseBalanceRegistration;
        /// <summary>
        ///    Flag whether tournament money entry allowed or forbidden
        /// </summary>
        public bool canUseTournamentMoneyRegistration;
        /// <summary>
        ///    Flag whether tournament ticket entry allowed or forbidden
        /// </summary>
        public bool canUseTournamentTicketRegistration;
        /// <summary>
        ///    Comp points buyIn
        /// </summary>
        public TPokerTournamentCompPointsBuyIn[] compPointsBuyIns;
        /// <summary>
        ///    List of faces which can use comp points for registration
        /// </summary>
        public string[] facesWhichCanUseCompPointsRegistration;
        /// <summary>
        ///    Starting stack
        /// </summary>
        public TDecimal startingStack;
        /// <summary>
        ///    Tournament caption
        /// </summary>
        public string tournamentCaption;
        /// <summary>
        ///    Tournament money buyin
        /// </summary>
        public TMoney tournamentMoneyBuyIn;
    }
}
