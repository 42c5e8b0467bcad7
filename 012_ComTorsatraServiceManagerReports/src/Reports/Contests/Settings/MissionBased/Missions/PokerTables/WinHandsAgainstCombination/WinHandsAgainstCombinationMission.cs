/*
 * Mission model for winning a number of hands against a card combination at poker tables. It only
 * fixes its MissionType and passes the names, game type, count and combination to the shared base.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.WinHandsAgainstCombination
{
    using System.Collections.Generic;
    using BizLogic;
    using Mission = Missions.Mission;
    using MissionName = Missions.Name.MissionName;

    internal class WinHandsAgainstCombinationMission : PokerTablesCardsCombinationMission
    {
        public WinHandsAgainstCombinationMission(
            IReadOnlyList<MissionName> names,
            BLBaseGUID gameType,
            int combinationsNumber,
            BLBaseGUID combination)
            : base(names, gameType, combinationsNumber, combination)
        {
        }

        public override MissionType MissionType => MissionType.WinHandsAgainstCombination;
    }
}
