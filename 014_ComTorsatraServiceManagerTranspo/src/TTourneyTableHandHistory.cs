using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Base class for tourney table history
    /// </summary>
    public class TTourneyTableHandHistory : TIdentifiableTransportObject
    {
        /// <summary>
        ///    Ante
        /// </summary>
        public TChips ante;
        /// <summary>
        ///    BigBlind
        /// </summary>
        public TChips bigBlind;
        /// <summary>
        ///    End date of game
        /// </summary>
        public DateTime? endDate;
        /// <summary>
        ///    Number of a hand
        /// </summary>
        public long handNumber;
        /// <summary>
        ///    Tournament knockOut level
        /// </summary>
        public long level;
        /// <summary>
        ///    GUID of a MoneyType
        /// </summary>
        public TGuid moneyType;
        /// <summary>
        ///    Name of a table
        /// </summary>
        public string name;
        /// <summary>
        ///    Count of players on a table
        /// </summary>
        public int playersCount;
        /// <summary>
        ///    Pot
        /// </summary>
        public TChips pot;
        /// <summary>
        ///    SmallBlind
        /// </summary>
        public TChips smallBlind;
        /// <summary>
        ///    Start date
        /// </summary>
        public DateTime? startDate;
        /// <summary>
        ///    Tournament chips ratio
        /// </summary>
        public int tournamentChipsRatio;
        /// <summary>
        ///    Tournament GUID
        /// </summary>
        public TGuid tournamentId;
        /// <summary>
        ///    Type of tournament
        /// </summary>
        public TGuid tourneyType;
    }
}
