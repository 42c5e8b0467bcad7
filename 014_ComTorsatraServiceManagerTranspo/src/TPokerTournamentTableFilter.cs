namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Tournament tables filter
    /// </summary>
    public class TPokerTournamentTableFilter : TBaseFilter
    {
        /// <summary>
        ///    Table creation and finish date filter
        /// </summary>
        public TDateRange datePeriod;
        /// <summary>
        ///    Tournament entry number filter
        /// </summary>
        public int? entryNumber;
        /// <summary>
        ///    Hand number filter
        /// </summary>
        public long? hand;
        /// <summary>
        ///    Player login filter
        /// </summary>
        public TGamerLogin login;
        /// <summary>
        ///    Player nickname filter
        /// </summary>
        public TGamerNickname nickname;
        /// <summary>
        ///    Player ids filer
        /// </summary>
        public TGuid[] playerIds;
        /// <summary>
        ///    Player shortId filter
        /// </summary>
        public TGamerShortId shortId;
        /// <summary>
        ///    Table name
        /// </summary>
        public string tableName;
        /// <summary>
        ///    Tournament guids
        /// </summary>
        public TGuid[] tournamentGuids;
    }
}
