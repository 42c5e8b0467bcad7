using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    TournamentShortInfo
    /// </summary>
    public class TTournamentShortInfo : TIdentifiableTransportObject
    {
        /// <summary>
        ///    Caption of a tournament
        /// </summary>
        public TTournamentCaptionData caption;
        /// <summary>
        ///    Finish date of the registration on the tournament
        /// </summary>
        public DateTime? registrationFinishDate;
        /// <summary>
        ///    Starting stack of the tournament
        /// </summary>
        public TDecimal startingStack;
        /// <summary>
        ///    Status
        /// </summary>
        public TGuid status;
    }
}
