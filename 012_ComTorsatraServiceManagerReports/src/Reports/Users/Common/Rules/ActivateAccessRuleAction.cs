/*
 * Action that activates a selected access rule on its own server. It is enabled only while the
 * rule's selected status equals that server's cached Inactive status constant. Executing it sends
 * the rule id with true to the set-active method asynchronously, and no completion handler is
 * attached here.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    internal class ActivateAccessRuleAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Activate access rule";
        }

        protected override string Permission
        {
            get { return "Activate player access rule"; }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            var rules = (BLAccessRules)selectedObject;
            return rules.Status.Selected.Equals(SessionDataCache.Instance[rules.Server].Constants.UserAccessRuleStatuses.Inactive);
        }

        protected override void Execute(BLBase selectedObject)
        {
            var rules = (BLAccessRules) selectedObject;
            object[] args;
            // The true flag requests activation, and the reply is typed as BLAccessRules.
            args = new object[]
            {
                TLConverter.PrepareGuid(rules.Guid), 
                true
            };
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_USER_ACCESS_RULE_ACTIVE, rules.Server, args, typeof(BLAccessRules));
        }
    }
}
