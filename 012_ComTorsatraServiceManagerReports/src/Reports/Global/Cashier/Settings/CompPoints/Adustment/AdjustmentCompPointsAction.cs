/*
 * Report action for making one comp points adjustment across several selected players. It requires
 * the "Make mass CP adjustment" permission and is enabled only when the selected rows are
 * registered players. On execute, it takes the player from each selected summary row and passes
 * the list and the server to CompPointsAdjustmentActionLogic, which shows the adjustment dialog.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Adustment
{
    internal class AdjustmentCompPointsAction : ServiceManager.ReportsBase.MultiSelectionReportAction
    {

        public override string GetCaption()
        {
            return "CP adjustment";
        }

        protected override string Permission => "Make mass CP adjustment";

        /// <summary>
        /// Cast throws if any selected object is not a BLPlayerSummaryInfo. All returns true for an
        /// empty selection.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects) => selectedObjects
                .Cast<BLPlayerSummaryInfo>()
                .All(UserHelper.IsPlayerRegistered);

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            var players = selectedObjects.Cast<BLPlayerSummaryInfo>().Select(info => info.Player).ToList();
            new CompPointsAdjustmentActionLogic(players, server).Call();
        }
    }
}
