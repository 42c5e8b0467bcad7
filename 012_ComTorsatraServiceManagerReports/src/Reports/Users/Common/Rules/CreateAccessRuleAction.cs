/*
 * Action on the server tree that opens the access rule editor to create a new rule on the chosen
 * server, under the permission name "Create access rule".
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    internal class CreateAccessRuleAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create access rule";
        }

        protected override string Permission
        {
            get { return "Create access rule"; }
        }

        protected override void Execute(IServer server)
        {
            new AccessRuleActionLogic(server).Call();
        }
    }
}
