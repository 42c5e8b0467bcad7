/*
 * Turns a transport record of a poker tournament series into a read-only business object that
 * carries its name and creation date. Identity comes from the base class, which is built from the
 * same transport. The search service casts found objects to this type and wraps each one in a
 * FoundTournamentSeriesRow for display.
 */
using System;
using BLBaseIdentifiableObject = Com.Torsatra.ServiceManager.Reports.Base.BLBaseIdentifiableObject<Com.Torsatra.ServiceManager.TransportLayer.TPokerTournamentSeriesInfo>;
using TPokerTournamentSeriesInfo = Com.Torsatra.ServiceManager.TransportLayer.TPokerTournamentSeriesInfo;
using IServer = Com.Torsatra.ServiceManager.BizLogic.IServer;
using BLBaseGUID = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;
using TLConverterBase = Com.Torsatra.ServiceManager.BizLogic.TLConverterBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries.Search
{
    internal class BLFoundTournamentSeries : BLBaseIdentifiableObject
    {
        private readonly string name;
        private readonly DateTime creationDate;

        /// <summary>
        /// The server argument is accepted but not used here, and only the transport feeds the base
        /// class and the two fields.
        /// </summary>
        protected BLFoundTournamentSeries(TPokerTournamentSeriesInfo transport, IServer server) : base(transport)
        {
            name = transport.name;
            // The transport's date is converted once here and is not adjusted to local time;
            // FoundTournamentSeriesRow does that step.
            creationDate = TLConverterBase.GetDateTime(transport.creationDate);
        }

        public string Name => name;

        public DateTime CreationDate => creationDate;
    }
}
