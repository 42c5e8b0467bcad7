namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Poker Windfall Tournament History filter
    /// </summary>
    public class TPokerWindfallHistoryFilter : TAbstractTournamentHistoryFilter
    {
        /// <summary>
        ///    Total count of hands played
        /// </summary>        
        public long? hand;
        /// <summary>
        ///    Prize pool
        /// </summary>
        public TDecimalRange prizePool;
        /// <summary>
        ///    Tournament jackpot name
        /// </summary>
        public string tournamentJackpotName;
    }
}
