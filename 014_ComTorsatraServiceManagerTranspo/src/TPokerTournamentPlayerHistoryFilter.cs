namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Poker tournament player history filter
    /// </summary>
    public class TPokerTournamentPlayerHistoryFilter : TPokerTournamentHistoryFilter
    {
        /// <summary>
        ///    Player client
        /// </summary>
        public TGuid[] clients;
        /// <summary>
        ///    Tournament entry number filter
        /// </summary>
        public int? entryNumber;
        /// <summary>
        ///    Player fraud filter
        /// </summary>
        public TFraudFilter fraudFilter;
        /// <summary>
        ///    Flag hud
        /// </summary>
        public bool hud;
        /// <summary>
        ///    Player ip address
        /// </summary>
        public string ipAddress;
        /// <summary>
        ///    Player login device
        /// </summary>
        public TGuid[] loginDeviceIds;
        /// <summary>
        ///    Player operating system
        /// </summary>
        public TGuid[] operatingSystems;
        /// <summary>
        ///    Player ids
        /// </summary>
        public TGuid[] playerIdList;
        /// <summary>
        ///    Tournament player statuses
        /// </summary>
        public TGuid[] playerStatus;
        /// <summary>
        ///    Tournament player registration date
        /// </summary>
        public TDateRange registrationDate;
        /// <summary>
        ///    Player statistics
        /// </summary>
        public string[] statistics;
        /// <summary>
        ///    Tournament player guids
        /// </summary>
        public TGuid[] tournamentPlayerGuids;
    }
}
