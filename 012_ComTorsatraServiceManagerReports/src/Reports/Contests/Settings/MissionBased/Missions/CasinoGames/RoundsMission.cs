/*
 * Base for casino missions with a round count. Rounds is abstract, so each subclass stores it and
 * can apply its own limits.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames
{
    internal abstract class RoundsMission : CasinoGameMission
    {
        public abstract int Rounds { get; set; }

        protected RoundsMission(IReadOnlyList<MissionName> names) : base(names)
        {
        }
    }
}
