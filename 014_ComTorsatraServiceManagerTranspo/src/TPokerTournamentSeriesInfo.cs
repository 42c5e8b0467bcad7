using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Tournament series overall info
    /// </summary>
    public class TPokerTournamentSeriesInfo : TIdentifiableTransportObject
    {
        /// <summary>
        ///    Creation date
        /// </summary>
        public DateTime? creationDate;
        /// <summary>
        ///    Finish date
        /// </summary>
        public DateTime? finishDate;
        /// <summary>
        ///    Name
        /// </summary>
        public string name;
        /// <summary>
        ///    Pocket
        /// </summary>
        public TGuid pocket;
        /// <summary>
        ///    Settings
        /// </summary>
        public int[] settings;
        /// <summary>
        ///    Started sitngos
        /// </summary>
        public int startedSitngos;
        /// <summary>
        ///    Started tournaments
        /// </summary>
        public int startedTournaments;
        /// <summary>
        ///    Status
        /// </summary>
        public TGuid status;
        /// <summary>
        ///    Wallet
        /// </summary>
        public TGuid wallet;
    }
}
