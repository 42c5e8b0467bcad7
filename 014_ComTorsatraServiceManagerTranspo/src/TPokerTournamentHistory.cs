using System.Linq;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Poker tournament info stored in history (different from actual one)
    /// </summary>
    public class TPokerTournamentHistory : TAbstractTournamentHistory
    {
        /// <summary>
        ///    Anonymous flag
        /// </summary>
        public bool anonymous;
        /// <summary>
        ///    Level length
        /// </summary>
        public long levelLength;
        /// <summary>
        ///    Seats
        /// </summary>
        public int seats;
        /// <summary>
        ///    Tournament series guid
        /// </summary>
        public TGuid seriesGuid;
        /// <summary>
        ///    Tournament series name
        /// </summary>
        public string seriesName;
    }
}
