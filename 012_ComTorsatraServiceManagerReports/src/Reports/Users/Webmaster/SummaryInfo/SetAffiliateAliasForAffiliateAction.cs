/*
 * A single-selection alias action that wraps the selected object in a one-element array and reuses
 * SetWebmasterAliasActionLogic. That logic then runs in single-affiliate mode against that
 * object's own server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    class SetAffiliateAliasForAffiliateAction : SingleSelectionAction
    {
        protected override string Permission
        {
            get { return "Set affiliate alias (Affiliate Explorer)"; }
        }

        public override string GetCaption()
        {
            return "Set alias";
        }

        protected override void Execute(BLBase selectedObject)
        {
            new SetWebmasterAliasActionLogic().Call(new[] { selectedObject }, selectedObject.Server);
        }
    }
}
