/*
 * Adds seat limits and tournament and windfall flags to the common game fields, copying them from
 * the club game transport object.
 */
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    internal abstract class BLBaseClubGame : BLBaseGame
    {
        protected BLBaseClubGame(TAbstractClubGame transport, BLGameMetaTypes gameMetaTypes)
            : base(transport, gameMetaTypes)
        {
            // The properties have no setters, so these values are fixed at construction.
            MinSeats = transport.minSeats;
            MaxSeats = transport.maxSeats;
            Tournament = transport.tournament;
            Windfall = transport.windfall;
        }

        public int MaxSeats { get; }
        public int MinSeats { get; }
        public bool Tournament { get; }
        public bool Windfall { get; }
    }
}
