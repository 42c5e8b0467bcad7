/*
 * Exposes the six opponent-suspicion values of a TTournamentOpponentSuspicions transport as
 * BLBaseGUID ids. Each is created once in the constructor with a leading 0 argument and kept in a
 * get-only property, so an instance cannot change after it is built.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using LiveTransport = Com.Torsatra.ServiceManager.TransportLayer.TTournamentOpponentSuspicions;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class TournamentOpponentSuspicionsIds
    {
        public TournamentOpponentSuspicionsIds(LiveTransport transport)
        {
            // CollectiveRoiImproved and RoiImproved are separate ids read from separate transport
            // fields.
            CollectiveRoiImproved = new BLBaseGUID(0, transport.COLLECTIVE_ROI_IMPROVED);
            RegisteredSimultaneously = new BLBaseGUID(0, transport.REGISTERED_SIMULTANEOUSLY);
            RoiImproved = new BLBaseGUID(0, transport.ROI_IMPROVED);
            RoiPositive = new BLBaseGUID(0, transport.ROI_POSITIVE);
            SameCountry = new BLBaseGUID(0, transport.SAME_COUNTRY);
            SameIp = new BLBaseGUID(0, transport.SAME_IP);
        }

        public BLBaseGUID CollectiveRoiImproved { get; }
        public BLBaseGUID RegisteredSimultaneously { get; }
        public BLBaseGUID RoiImproved { get; }
        public BLBaseGUID RoiPositive { get; }
        public BLBaseGUID SameCountry { get; }
        public BLBaseGUID SameIp { get; }
    }
}
