/*
 * Turns the director, manager and member clan role ids of a TClanMemberRoles transport object into
 * BLBaseGUID values, held in get-only properties that the constructor sets.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class ClanMemberRoleIds
    {
        public ClanMemberRoleIds(TClanMemberRoles transport)
        {
            Director = new BLBaseGUID(0, transport.DIRECTOR);
            Manager = new BLBaseGUID(0, transport.MANAGER);
            Member = new BLBaseGUID(0, transport.MEMBER);
        }

        public BLBaseGUID Director { get; }

        public BLBaseGUID Manager { get; }

        public BLBaseGUID Member { get; }
    }
}
