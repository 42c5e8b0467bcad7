/*
 * A multi-selection alias action that forwards the whole selection and the server to
 * SetWebmasterAliasActionLogic. That logic shows one dialog and sends one alias for every selected
 * affiliate.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    class SetWebmasterAliasAction : MultiSelectionReportAction
    {
        protected override string Permission
        {
            get { return "Set affiliate alias (Server Explorer)"; }
        }

        public override string GetCaption()
        {
            return "Set alias";
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            new SetWebmasterAliasActionLogic().Call(selectedObjects, server);
        }
    }
}
