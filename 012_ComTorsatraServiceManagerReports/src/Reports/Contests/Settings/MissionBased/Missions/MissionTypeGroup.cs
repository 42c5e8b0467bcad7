/*
 * Entity that records the id of a mission type group, set once at construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions
{
    internal class MissionTypeGroup : Entity
    {
        public MissionTypeGroup(BLBaseGUID groupId)
        {
            GroupId = groupId;
        }

        public BLBaseGUID GroupId { get; }
    }
}
