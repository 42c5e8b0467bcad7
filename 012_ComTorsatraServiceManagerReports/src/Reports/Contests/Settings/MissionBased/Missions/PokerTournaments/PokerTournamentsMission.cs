/*
 * Abstract base for tournament missions. On top of the names-based Mission base, it adds only a
 * settable tournaments filter rule GUID.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments
{
    using System.Collections.Generic;
    using BizLogic;
    using MissionName = Missions.Name.MissionName;

    internal abstract class PokerTournamentsMission : Mission
    {
        protected PokerTournamentsMission(IReadOnlyList<MissionName> names)
            : base(names)
        {
        }

        public BLBaseGUID TournamentsFilterRuleId { get; set; }
    }
}
