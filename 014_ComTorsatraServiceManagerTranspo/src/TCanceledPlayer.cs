namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Canceled Tournament Player
    /// </summary>
    public class TCanceledPlayer : TIdentifiableTransportObject

    {
        /// <summary>
        ///    Player ban info
        /// </summary>
        public TBanInfo banInfo;
        /// <summary>
        ///    Sum of player's payments for tournament
        /// </summary>
        public TDecimal contribution;
        /// <summary>
        ///    Tournament entry
        /// </summary>
        public int entry;
        /// <summary>
        ///    Flag meaning if the player got back his KO bounty
        /// </summary>
        public bool koBountyPaid;
        /// <summary>
        ///    Player login
        /// </summary>
        public string login;
        /// <summary>
        ///    Player nickname
        /// </summary>
        public string nickname;
        /// <summary>
        ///    Player prize
        /// </summary>
        public TDecimal prize;
        /// <summary>
        ///    Player prize type
        /// </summary>
        public string prizeType;
        /// <summary>
        ///    Starting stack
        /// </summary>
        public TDecimal stack;
        /// <summary>
        ///    Player total fee
        /// </summary>
        public TDecimal totalFee;
        /// <summary>
        ///    Unpaid player's knockout bounty
        /// </summary>
        public TDecimal unpaidKoBounty;
    }
}
