/*
 * Base for casino missions that also carry an optional minimum bet per round for the internal
 * wallet. The value is null when none is set.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames
{
    internal abstract class MinBetCasinoGamesMission : CasinoGameMission
    {
        protected MinBetCasinoGamesMission(IReadOnlyList<MissionName> names) : base(names)
        {
        }

        public decimal? MinBetPerRoundForInternalWallet { get; set; }
    }
}
