/*
 * Copies the server-computed counts of regular, sit-and-go and windfall tournaments from a
 * TTourneyCounts transport object into read-only fields at construction; later changes to the
 * transport do not reach them.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    /// <summary>
    /// Посчитанное (в БД) количество турниров, 
    /// которые входят в блокнот турниров или в сессию исторических данных.
    /// </summary>
    internal class BLTourneyCounts
    {
        private readonly int regularTourneyCount;
        private readonly int sitNGoTourneyCount;
        private readonly int windfallCount;

        /// <summary>
        /// Protected, so instances can only be created through derived classes.
        /// </summary>
        protected BLTourneyCounts(TTourneyCounts transport, IServer server)
        {
            regularTourneyCount = transport.regularTourneyCount;
            sitNGoTourneyCount = transport.sitandgoTourneyCount;
            windfallCount = transport.windfallCount;
        }

        public int RegularTourneyCount => regularTourneyCount;

        public int SitNGoTourneyCount => sitNGoTourneyCount;
        
        public int WindfallCount => windfallCount;
    }
}
