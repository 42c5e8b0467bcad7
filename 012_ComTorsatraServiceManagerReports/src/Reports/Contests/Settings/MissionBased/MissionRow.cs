/*
 * Pairs a mission with a flag saying whether it may be edited. Both are fixed at construction.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased
{
    internal class MissionRow
    {
        public MissionRow(Mission mission, bool editable)
        {
            Editable = editable;
            Mission = mission;
        }

        public Mission Mission { get; }

        public bool Editable { get; }
    }
}
