/*
 * Converts the eight attribute-group values of a TTournamentAttributeGroups transport into
 * BLBaseGUID ids at construction and exposes them as get-only properties.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using LiveTransport = Com.Torsatra.ServiceManager.TransportLayer.TTournamentAttributeGroups;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class TournamentAttributeGroupIds
    {
        public TournamentAttributeGroupIds(LiveTransport transport)
        {
            // The assignment order differs from the property declaration order, and each property
            // is matched only by name. When adding a group, add an assignment here and a property
            // below, or the new property is never set.
            Contributions = new BLBaseGUID(0, transport.CONTRIBUTIONS);
            Gameplay = new BLBaseGUID(0, transport.GAMEPLAY);
            OfcFantasy = new BLBaseGUID(0, transport.OFC_FANTASY);
            Other = new BLBaseGUID(0, transport.OTHER);
            Seats = new BLBaseGUID(0, transport.SEATS);
            GameType = new BLBaseGUID(0, transport.GAME_TYPE);
            Prizes = new BLBaseGUID(0, transport.PRIZES);
            Satellites = new BLBaseGUID(0, transport.SATELLITES);
        }

        /// <summary>
        /// Get-only, so it is set once by the constructor.
        /// </summary>
        public BLBaseGUID Satellites { get; }

        public BLBaseGUID Prizes { get; }

        public BLBaseGUID GameType { get; }

        public BLBaseGUID Contributions { get; }

        public BLBaseGUID Gameplay { get; }

        public BLBaseGUID Seats { get; }

        public BLBaseGUID Other { get; }

        public BLBaseGUID OfcFantasy { get; }
    }
}
