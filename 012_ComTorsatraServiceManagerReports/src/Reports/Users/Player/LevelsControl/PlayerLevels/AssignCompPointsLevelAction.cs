/*
 * Offers "Assign level" for players selected in the summary report. It is enabled only when every
 * selected player has an allowed status, and it hands the players with their level info to
 * AssignCompPointsLevelActionLogic.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Linq;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels
{
    internal class AssignCompPointsLevelAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Assign level";
        }

        protected override string Permission => "Assign level (Server Explorer)";

        /// <summary>
        /// Each selected object is cast to BLPlayerSummaryInfo, and a different type throws. Each
        /// status must be Active, Locked or Restricted. An empty selection passes, because All is
        /// true on an empty sequence.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            return selectedObjects.Cast<BLPlayerSummaryInfo>().Select(player => player.Status)
                .All(playerStatus => playerStatus == PlayerStatus.Active || playerStatus == PlayerStatus.Locked || playerStatus == PlayerStatus.Restricted);
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Keyed by Player, so two entries with an equal player key make ToDictionary throw.
            new AssignCompPointsLevelActionLogic(selectedObjects.Cast<BLPlayerSummaryInfo>().ToDictionary(playerSummaryInfo => playerSummaryInfo.Player, playerSummaryInfo => playerSummaryInfo.PlayerLevelInfo), server).Call();
        }
    }
}
