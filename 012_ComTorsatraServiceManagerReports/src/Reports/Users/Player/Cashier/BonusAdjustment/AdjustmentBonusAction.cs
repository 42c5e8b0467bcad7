#if !EXTERNAL
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment
{
    internal class AdjustmentBonusAction : SingleSelectionAction
    {
        #region Public methods

        public override string GetCaption()
        {
            return "BM adjustment";
        }

        #endregion

        #region Protected methods

        /// <inheritdoc />
        protected override string Permission => "Make BM adjustment (Player Explorer)";

        /// <inheritdoc />
        protected override bool CheckState(BLBase selectedObject)
        {
            var plSelectedObject = (BLPlayerSummaryInfo) selectedObject;
            return UserHelper.IsPlayerRegistered(plSelectedObject);
        }

        protected override void Execute(BLBase selectedObject)
        {
            var plSelectedObject = (BLPlayerSummaryInfo) selectedObject;
            new BonusAdjustmentActionLogic(plSelectedObject.Player, plSelectedObject.Server).Call();
        }

        #endregion
    }
}
#endif
