/*
 * Carries the mission-based contest settings: a leaderboard flag and a mutable list copied from
 * the given missions, so changes to this list do not affect the caller's list. CloneMissions swaps
 * the missions themselves for clones.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased
{
    internal class MissionBasedContestSettingParameters : ContestSettingParameters
    {
        public MissionBasedContestSettingParameters(bool hideLeaderboard, IReadOnlyList<Mission> missions)
        {
            HideLeaderboard = hideLeaderboard;
            Missions = missions.ToList();
        }

        public bool HideLeaderboard { get; }

        public List<Mission> Missions { get; private set; }

        public void CloneMissions()
        {
            Missions = Missions.Select(mission => mission.Clone()).ToList();
        }
    }
}
