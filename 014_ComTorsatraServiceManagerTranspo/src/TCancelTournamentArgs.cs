using System.Linq;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Cancel tournament args
    /// </summary>
    public class TCancelTournamentArgs : TBaseTransportObject
    {
        /// <summary>
        ///    Hide tournament immediately
        /// </summary>
        public bool hideImmediately;
        /// <summary>
        ///    Minutes to hide tournament from the lobby
        /// </summary>
        public int? minutesBeforeHiding;
        /// <summary>
        ///    Cancellation reason
        /// </summary>
        public string reason;
        /// <summary>
        ///    Canceled Tournaments
        /// </summary>
        public TGuid[] tournamentHistoryGuids;
    }
}
