/*
 * Adds a multi-selection report action that deletes game bonuses. It is enabled when at least one
 * selected bonus is Active, and when run it passes only the Active ones to
 * DeleteGameBonusActionLogic, which asks for confirmation before calling the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    class DeleteGameBonusAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Delete game bonus";
        }

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo(new[] { "Delete game bonus (Server Explorer)" });
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // The server is taken from the first selected object, so this needs a non-empty
            // selection. Cast fails if any selected item is not a BLGameBonus.
            IServer server = selectedObjects.First().Server;
            BLSessionData data = SessionDataCache.Instance[server];
            BLGameBonusStatuses bonusStatuses = data.Constants.GameBonusStatuses;
            IEnumerable<BLGameBonus> gameBonusList = selectedObjects.Cast<BLGameBonus>();
            // One Active bonus is enough to enable the action, even when other bonuses in the
            // selection are not Active.
            return gameBonusList.Any(obj => obj.Status.Equals(bonusStatuses.Active));
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            BLSessionData data = SessionDataCache.Instance[server];
            BLGameBonusStatuses bonusStatuses = data.Constants.GameBonusStatuses;
            // Bonuses that are not Active are dropped here, so a mixed selection deletes only the
            // Active ones. The filter is lazy and is evaluated when the logic constructor builds
            // its id list.
            IEnumerable<BLGameBonus> gameBonusList = selectedObjects.Cast<BLGameBonus>().Where(obj => obj.Status.Equals(bonusStatuses.Active));
            new DeleteGameBonusActionLogic(new GameBonusRepository(server), gameBonusList).Call();
        }
    }
}
