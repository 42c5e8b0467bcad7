/*
 * Wraps the active and quit clan member status ids from a TClanMemberStatuses transport object as
 * BLBaseGUID values fixed at construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class ClanMemberStatusIds
    {
        public ClanMemberStatusIds(TClanMemberStatuses transport)
        {
            Active = new BLBaseGUID(0, transport.ACTIVE);
            Quit = new BLBaseGUID(0, transport.QUIT);
        }

        public BLBaseGUID Active { get; }

        public BLBaseGUID Quit { get; }
    }
}
