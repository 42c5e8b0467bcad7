/*
 * Mission model for getting a specific card combination at poker tables. The base class receives
 * the names, game type, combinations count and combination GUID. This class fixes MissionType and
 * adds a nullable betting round and two player flags, which together satisfy
 * ICardsCombinationBettingRound.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.BettingRound;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GetSpecificCombination
{
   internal class GetSpecificCombinationMission : PokerTablesCardsCombinationMission, ICardsCombinationBettingRound
   {
      public GetSpecificCombinationMission( IReadOnlyList<Name.MissionName> names, BLBaseGUID gameType, int combinationsNumber, BLBaseGUID combination ) :
         base( names, gameType, combinationsNumber, combination )
      {
      }

      public override MissionType MissionType => MissionType.GetSpecificCombination;

      public int? BettingRound { get; set; }
      public bool PlayerMustGoToShowdown { get; set; }
      public bool PlayerMustWin { get; set; }
   }
}
