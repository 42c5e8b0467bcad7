/*
 * Base for casino missions. It adds the id of a games filter and a per-currency list of minimum
 * bets per round to the common mission data. Both are plain settable properties.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.CasinoGames
{
    internal abstract class CasinoGameMission : Mission
    {
        protected CasinoGameMission(IReadOnlyList<MissionName> names) : base(names)
        {
        }

        public BLBaseGUID GamesFilterId { get; set; }

        public IReadOnlyList<CurrencyMoney> MinBetPerRound { get; set; }
    }
}
