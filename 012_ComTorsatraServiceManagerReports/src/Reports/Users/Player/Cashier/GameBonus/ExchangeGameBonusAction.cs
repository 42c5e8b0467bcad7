/*
 * Adds a multi-selection action that opens the exchange dialog. It is enabled when any selected
 * bonus is Active, and only the Active bonuses are handed to ExchangeGameBonusActionLogic,
 * together with the server's format provider for showing amounts.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    class ExchangeGameBonusAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Exchange game bonus";
        }

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo(new[] { "Exchange game bonus (Server Explorer)" });
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // The first selected object supplies the server, so an empty selection fails here. Any
            // item that is not a BLGameBonus makes Cast fail.
            IServer server = selectedObjects.First().Server;
            BLSessionData data = SessionDataCache.Instance[server];
            BLGameBonusStatuses bonusStatuses = data.Constants.GameBonusStatuses;
            IEnumerable<BLGameBonus> gameBonusList = selectedObjects.Cast<BLGameBonus>();
            // The action is enabled if at least one selected bonus is Active.
            return gameBonusList.Any(obj => obj.Status.Equals(bonusStatuses.Active));
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            BLSessionData data = SessionDataCache.Instance[server];
            BLGameBonusStatuses bonusStatuses = data.Constants.GameBonusStatuses;
            // Inactive bonuses are filtered out here, so they appear neither in the id list nor in
            // the amount total shown in the dialog.
            IEnumerable<BLGameBonus> gameBonusList = selectedObjects.Cast<BLGameBonus>().Where(obj => obj.Status.Equals(bonusStatuses.Active));
            new ExchangeGameBonusActionLogic(new GameBonusRepository(server), gameBonusList, data.ServerFormatProvider).Call();
        }
    }
}
