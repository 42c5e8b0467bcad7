/*
 * Immutable message wrapping one Mission, which is set in the constructor and exposed read-only.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.View
{
    class MissionSavedMessage
    {
        public Mission Mission { get; }

        public MissionSavedMessage( Mission mission )
        {
            Mission = mission;
        }
    }
}
