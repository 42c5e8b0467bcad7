namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Tournament tickets filter
    /// </summary>
    public class TTournamentTicketFilter : TBaseFilter
    {
        /// <summary>
        ///    Ticket creation date
        /// </summary>
        public TDateRange creationDate;
        /// <summary>
        ///    Player faces
        /// </summary>
        public string[] faces;
        /// <summary>
        ///    Types of game
        /// </summary>
        public TGuid[] gameMetaTypes;
        /// <summary>
        ///    Tournament ticket internal id
        /// </summary>
        public TGuid[] internalId;
        /// <summary>
        ///    Player login
        /// </summary>
        public TGamerLogin login;
        /// <summary>
        ///    Player nickname
        /// </summary>
        public TGamerNickname nickname;
        /// <summary>
        ///    List of playerId
        /// </summary>
        public TGuid[] playerGuids;
        /// <summary>
        ///    Promo code guid
        /// </summary>
        public TGuid promoUsageGuid;
        /// <summary>
        ///    Share type
        /// </summary>
        public TGuid[] shareTypes;
        /// <summary>
        ///    Player shortId
        /// </summary>
        public TGamerShortId shortId;
        /// <summary>
        ///    Triggering source for the ticket issuing
        /// </summary>
        public string sourceTournamentName;
        /// <summary>
        ///    Tournament ticket statuses
        /// </summary>
        public TGuid[] statuses;
        /// <summary>
        ///    Tournament the ticket is valid for
        /// </summary>
        public string targetTournamentSettingsName;
        /// <summary>
        ///    Types of ticket
        /// </summary>
        public TGuid[] ticketSourceTypes;
        /// <summary>
        ///    Tournament ticket utilization or expiration date
        /// </summary>
        public TDateRange utilizationOrExpirationDate;
        /// <summary>
        ///    Wallets for cash pockets
        /// </summary>
        public TGuid[] walletsForCashPockets;
        /// <summary>
        ///    Wallets for TM pockets
        /// </summary>
        public TGuid[] walletsForTmPockets;
    }
}
