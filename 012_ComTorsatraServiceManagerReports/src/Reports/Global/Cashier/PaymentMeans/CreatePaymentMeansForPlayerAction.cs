/*
 * Player-explorer variant of the create action: the finder searches only players. The preset user
 * is the BLUser already held by the selected player summary.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    class CreatePaymentMeansForPlayerAction : BaseCreatePaymentMeansAction
    {
        protected override string Permission => "Create payment means (Player Explorer)";
        protected override BLBaseGUID[] GetUserTypes(BLUserTypes userTypes)
        {
            return new[] {userTypes.Player};
        }

        protected override BLUser GetUser(BLBase selectedObject)
        {
            // The cast assumes the selection is a BLPlayerSummaryInfoForPlayer.
            var player = (BLPlayerSummaryInfoForPlayer) selectedObject;
            return player.Player;
        }
    }
}
